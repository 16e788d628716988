// Stand-in for uGameDB (database client): buckets kept in this process's memory. A value is stored as the bytes its
// uGameDB codec writes and read back through the codec, so a stored value is a copy. A request is carried out when
// made; it reports done, and its callbacks run, at the next engine frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace uGameDB
{
	public enum Encoding { Utf8, RTON }
	public enum RequestError { None, NotFound }

	public delegate object BitStreamCodecDeserializer(BitStream stream, object[] codecOptions);
	public delegate void BitStreamCodecSerializer(BitStream stream, object value, object[] codecOptions);

	public class BitStream : uLink.BitStream
	{
		internal static readonly uLink.Codecs Database = new uLink.Codecs();

		public BitStream(bool isTypeSafe) : base(isTypeSafe) { }
		public BitStream(byte[] data, bool isTypeSafe) : base(data, isTypeSafe) { }

		internal override uLink.Codecs codecs { get { return Database; } }
	}

	public static class BitStreamCodec
	{
		public static void AddAndMakeArray<T>(BitStreamCodecDeserializer deserializer, BitStreamCodecSerializer serializer)
		{
			AddAndMakeArray<T>(deserializer, serializer, uLink.BitStreamTypeCode.Undefined, false);
		}

		/// <summary>
		/// The typeCode and isTypeSafe arguments are ignored here, and arrays of T come from the
		/// generic array codec in Codecs.Get.
		/// </summary>
		public static void AddAndMakeArray<T>(BitStreamCodecDeserializer deserializer, BitStreamCodecSerializer serializer, uLink.BitStreamTypeCode typeCode, bool isTypeSafe)
		{
			BitStream.Database.Add(typeof(T), (s, o) => deserializer((BitStream)s, o), (s, v, o) => serializer((BitStream)s, v, o));
		}
	}

	// Requests done, their callbacks to run at the next frame.
	internal static class Pending
	{
		private static readonly List<Action> done = new List<Action>();

		internal static void Add(Action finish)
		{
			done.Add(finish);
			EngineLoop.BeforeFrame -= Complete;
			EngineLoop.BeforeFrame += Complete;
		}

		private static void Complete()
		{
			var now = done.ToArray();
			done.Clear();
			foreach (Action a in now) a();
		}
	}

	public class GetRequest
	{
		public delegate void CompleteCallback(GetRequest request);
		private readonly byte[] value;
		private readonly RequestError error;

		internal GetRequest(string key, byte[] value, CompleteCallback onComplete, CompleteCallback onError)
		{
			this.key = key;
			this.value = value;
			error = value == null ? RequestError.NotFound : RequestError.None;
			Pending.Add(() =>
			{
				isDone = true;
				CompleteCallback c = isSuccessful ? onComplete : onError;
				if (c != null) c(this);
			});
		}

		public object key { get; private set; }
		public bool isDone { get; private set; }
		public bool isSuccessful { get { return isDone && error == RequestError.None; } }
		public RequestError GetError() { return error; }
		public string GetErrorString() { return error == RequestError.None ? "" : error + ": " + key; }
		// Yields a frame; the request is done at the start of the next one.
		public Coroutine WaitUntilDone() { return null; }

		public T GetValue<T>()
		{
			if (!isSuccessful) throw new InvalidOperationException("uGameDB: no value for " + key + " (" + (isDone ? error.ToString() : "not done") + ")");
			return new BitStream(value, false).Read<T>();
		}
	}

	public class SetRequest<T>
	{
		public delegate void CompleteCallback(SetRequest<T> request);

		internal SetRequest(string key, CompleteCallback onComplete)
		{
			this.key = key;
			Pending.Add(() =>
			{
				isDone = true;
				if (onComplete != null) onComplete(this);
			});
		}

		public object key { get; private set; }
		public bool isDone { get; private set; }
		public bool isSuccessful { get { return isDone; } }
		public string GetErrorString() { return ""; }
		public Coroutine WaitUntilDone() { return null; }
	}

	public class Bucket
	{
		private static readonly Dictionary<string, Dictionary<string, byte[]>> store = new Dictionary<string, Dictionary<string, byte[]>>();
		private readonly Dictionary<string, byte[]> values;

		public Bucket(string name)
		{
			lock (store)
				if (!store.TryGetValue(name, out values)) store[name] = values = new Dictionary<string, byte[]>();
		}

		public GetRequest Get(string key) { return Get(key, null, null); }

		public GetRequest Get(string key, GetRequest.CompleteCallback onComplete, GetRequest.CompleteCallback onError)
		{
			byte[] value;
			lock (values) values.TryGetValue(key, out value);
			return new GetRequest(key, value, onComplete, onError);
		}

		public SetRequest<T> Set<T>(string key, T value) { return Set(key, value, Encoding.RTON, null, null); }
		public SetRequest<T> Set<T>(string key, T value, Encoding encoding) { return Set(key, value, encoding, null, null); }

		/// <summary>
		/// The encoding and onError arguments are unused: every value is stored as codec bytes
		/// whatever encoding is asked for, and a set always succeeds, so onError never runs.
		/// </summary>
		public SetRequest<T> Set<T>(string key, T value, Encoding encoding, SetRequest<T>.CompleteCallback onComplete, SetRequest<T>.CompleteCallback onError)
		{
			var s = new BitStream(false);
			s.Write(value);
			lock (values) values[key] = s._data;
			return new SetRequest<T>(key, onComplete);
		}
	}
}
