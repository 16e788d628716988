/*
 * Adds a typed result and typed handler delegates to Request. Each _Raise override calls the base
 * first, so untyped handlers fire before typed ones for the same event.
 */
using System;

namespace uLobby
{
    public class Request<T> : Request
    {
        private T resultValue;
        private OnDoneHandler typedDoneHandler;
        private OnSuccessfulHandler typedSuccessHandler;
        private OnExceptionHandler typedExceptionHandler;

        public delegate void OnDoneHandler(Request<T> request);
        public delegate void OnSuccessfulHandler(Request<T> request);
        public delegate void OnExceptionHandler(Request<T> request, Exception exception);

        /// <summary>
        /// Reading result throws if the request is not done yet and rethrows any recorded failure,
        /// so a value is only returned from a request that succeeded.
        /// </summary>
        public T result
        {
            get
            {
                global::Check.State(isDone, "Request must be done before getting the result");
                Check();
                return resultValue;
            }
        }

        internal void SetResult(T result)
        {
            resultValue = result;
        }

        /// <summary>
        /// Only stores the value; marking the request done still happens through CompleteRequest.
        /// </summary>
        internal void TrySetDone(T result) { SetResult(result); }

        protected override void _RaiseDone()
        {
            base._RaiseDone();
            if (typedDoneHandler != null)
                typedDoneHandler(this);
        }

        protected override void _RaiseSuccessful()
        {
            base._RaiseSuccessful();
            if (typedSuccessHandler != null)
                typedSuccessHandler(this);
        }

        protected override void _RaiseException(Exception exception)
        {
            base._RaiseException(exception);
            if (typedExceptionHandler != null)
                typedExceptionHandler(this, exception);
        }
    }
}
