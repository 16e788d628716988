/*
 * Runs an asynchronous operation as a Unity coroutine and records how it ended. A RequestRoutine
 * receives the request it is filling, runs on the request's runner, and reports errors through
 * Fail, SetException or TrySetError. When the routine ends, CompleteRequest marks the request
 * done, raises the done handler, and then raises the success handler if no failure was recorded.
 * Exception handlers fire at the moment of failure, before completion. Callers can wait with
 * WaitUntilDone and rethrow the failure with Check.
 */
using System;
using System.Collections;
using UnityEngine;

namespace uLobby
{
    public class Request
    {
        internal delegate IEnumerator RequestRoutine<TRequest>(TRequest request);

        private MonoBehaviour runner;
        private Coroutine coroutine;
        private Exception failure;
        private bool done;
        private OnDoneHandler doneHandler;
        private OnSuccessfulHandler successHandler;
        private OnExceptionHandler exceptionHandler;

        public delegate void OnDoneHandler(Request request);
        public delegate void OnSuccessfulHandler(Request request);
        public delegate void OnExceptionHandler(Request request, Exception exception);

        /// <summary>
        /// Holds a RequestRoutine&lt;TRequest&gt; as object because this class is not generic;
        /// StartRequest casts it back, so the TRequest used to create the request must match the
        /// one used to start it.
        /// </summary>
        internal object routine;

        public Exception exception { get { return failure; } }
        public bool isDone { get { return done; } }
        public bool isSuccessful { get { return done && failure == null; } }

        /// <summary>
        /// Polls isDone once per frame on the runner, so the returned coroutine ends on the first
        /// frame after completion is seen.
        /// </summary>
        public Coroutine WaitUntilDone()
        {
            return runner.StartCoroutine(CreateWaitEnumerator());
        }

        private IEnumerator CreateWaitEnumerator()
        {
            while (!isDone)
            {
                yield return null;
            }
        }

        public void Check()
        {
            if (failure != null)
                throw failure;
        }

        /// <summary>
        /// Only builds the request; nothing runs until StartRequest is called with it.
        /// </summary>
        internal static TRequest CreateRequest<TRequest>(RequestRoutine<TRequest> routine, MonoBehaviour runner) where TRequest : Request, new()
        {
            var request = new TRequest();
            request.runner = runner;
            request.routine = routine;
            return request;
        }

        internal static TRequest CreateAndStart<TRequest>(RequestRoutine<TRequest> routine) where TRequest : Request, new()
        {
            var request = CreateRequest(routine, InternalHelper.GetHelper());
            InternalHelper.GetHelper().StartCoroutine(CreateRunEnumerator(request));
            return request;
        }

        internal static TRequest Start<TRequest>(RequestRoutine<TRequest> routine) where TRequest : Request, new() { return CreateAndStart(routine); }

        internal static TRequest Create<TRequest>(RequestRoutine<TRequest> routine) where TRequest : Request, new() { return CreateAndStart(routine); }

        /// <summary>
        /// Yielding the routine's coroutine delays CompleteRequest until the routine has finished,
        /// so the done and success handlers see the final failure state.
        /// </summary>
        private static IEnumerator CreateRunEnumerator<TRequest>(TRequest request) where TRequest : Request
        {
            yield return StartRequest(request);
            request.CompleteRequest();
        }

        internal static Coroutine StartRequest<TRequest>(TRequest request) where TRequest : Request
        {
            var routine = (RequestRoutine<TRequest>)request.routine;
            return request.runner.StartCoroutine(routine(request));
        }

        internal static void StartWaitAndCheck<TRequest>(TRequest request) where TRequest : Request
        {
            request.runner.StartCoroutine(CreateWaitAndCheckEnumerator(request));
        }

        /// <summary>
        /// Starts a coroutine that waits for completion and then calls Check, so a recorded failure
        /// is thrown inside that coroutine instead of back to the caller.
        /// </summary>
        internal static void HandleException(Request request) { StartWaitAndCheck(request); }

        private static IEnumerator CreateWaitAndCheckEnumerator<TRequest>(TRequest request) where TRequest : Request
        {
            yield return request.WaitUntilDone();
            request.Check();
        }

        internal void CompleteRequest()
        {
            done = true;
            _RaiseDone();
            if (exception == null)
                _RaiseSuccessful();
        }

        protected virtual void _RaiseDone()
        {
            if (doneHandler != null)
                doneHandler(this);
        }

        protected virtual void _RaiseSuccessful()
        {
            if (successHandler != null)
                successHandler(this);
        }

        /// <summary>
        /// Overwrites any earlier failure and raises the exception handlers immediately,
        /// independent of completion.
        /// </summary>
        internal void Fail(Exception error)
        {
            failure = error;
            _RaiseException(error);
        }

        internal void SetException(Exception error) { Fail(error); }

        /// <summary>
        /// Only the first error counts.
        /// </summary>
        internal void TrySetError(Exception error) { if (failure == null) Fail(error); }

        protected virtual void _RaiseException(Exception exception)
        {
            if (exceptionHandler != null)
                exceptionHandler(this, exception);
        }

        /// <summary>
        /// Copies this request's failure to lastRequest only when this one failed and lastRequest
        /// has not; returns true only when a copy was made.
        /// </summary>
        internal bool PropagateException(Request lastRequest)
        {
            if (failure != null && lastRequest.failure == null)
            {
                lastRequest.Fail(failure);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns whether this request failed, passing its failure on to request unless that already failed.
        /// </summary>
        internal bool TryForwardErrorTo(Request request)
        {
            PropagateException(request);
            return failure != null;
        }
    }
}
