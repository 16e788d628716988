// Stand-in for uLink (networking library): BitStream, the binary stream that login data, initial data, RPC arguments
// and state sync travel in, with its codecs (built-in types, enums, arrays, and types added with AddAndMakeArray).
// A type-safe stream writes each value's type name before it, so Read<T> can convert; a plain one writes bare values.
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Loader;
using UnityEngine;

namespace uLink
{
	public enum BitStreamTypeCode { Undefined }

	public delegate object BitStreamCodecDeserializer(BitStream stream, object[] codecOptions);
	public delegate void BitStreamCodecSerializer(BitStream stream, object value, object[] codecOptions);

	public static class BitStreamCodec
	{
		public static void AddAndMakeArray<T>(BitStreamCodecDeserializer deserializer, BitStreamCodecSerializer serializer)
		{
			AddAndMakeArray<T>(deserializer, serializer, BitStreamTypeCode.Undefined, false);
		}

		/// <summary>
		/// The typeCode and isTypeSafe arguments are ignored here: a type-safe stream writes the
		/// type's full name rather than a type code. Arrays of T need no separate registration,
		/// because Codecs.Get builds an array codec from the element codec.
		/// </summary>
		public static void AddAndMakeArray<T>(BitStreamCodecDeserializer deserializer, BitStreamCodecSerializer serializer, BitStreamTypeCode typeCode, bool isTypeSafe)
		{
			Codecs.Network.Add(typeof(T), (s, o) => deserializer(s, o), (s, v, o) => serializer(s, v, o));
		}
	}

	// A codec table: uLink's and uGameDB's each hold their own added types; built-in types are shared.
	internal sealed class Codecs
	{
		internal delegate object Reader(BitStream s, object[] options);
		internal delegate void Writer(BitStream s, object value, object[] options);

		internal static readonly Codecs Network = new Codecs();
		private readonly Dictionary<Type, (Reader read, Writer write)> added = new Dictionary<Type, (Reader, Writer)>();
		private static readonly Dictionary<Type, (Reader read, Writer write)> builtIn = new Dictionary<Type, (Reader, Writer)>();
		private static readonly Dictionary<string, Type> byName = new Dictionary<string, Type>();

		internal void Add(Type t, Reader read, Writer write)
		{
			lock (added) added[t] = (read, write);
			lock (byName) byName[t.FullName] = t;
		}

		private static void B<T>(Func<BitStream, T> read, Action<BitStream, T> write)
		{
			builtIn[typeof(T)] = ((s, o) => read(s), (s, v, o) => write(s, (T)v));
			byName[typeof(T).FullName] = typeof(T);
		}

		static Codecs()
		{
			B(s => s.ReadByte() != 0, (s, v) => s.WriteByte(v ? (byte)1 : (byte)0));
			B(s => s.ReadByte(), (s, v) => s.WriteByte(v));
			B(s => (sbyte)s.ReadByte(), (s, v) => s.WriteByte((byte)v));
			B(s => BitConverter.ToInt16(s.ReadBytes(2)), (s, v) => s.WriteBytes(BitConverter.GetBytes(v)));
			B(s => BitConverter.ToUInt16(s.ReadBytes(2)), (s, v) => s.WriteBytes(BitConverter.GetBytes(v)));
			B(s => (char)BitConverter.ToUInt16(s.ReadBytes(2)), (s, v) => s.WriteBytes(BitConverter.GetBytes((ushort)v)));
			B(s => BitConverter.ToInt32(s.ReadBytes(4)), (s, v) => s.WriteBytes(BitConverter.GetBytes(v)));
			B(s => BitConverter.ToUInt32(s.ReadBytes(4)), (s, v) => s.WriteBytes(BitConverter.GetBytes(v)));
			B(s => BitConverter.ToInt64(s.ReadBytes(8)), (s, v) => s.WriteBytes(BitConverter.GetBytes(v)));
			B(s => BitConverter.ToUInt64(s.ReadBytes(8)), (s, v) => s.WriteBytes(BitConverter.GetBytes(v)));
			B(s => BitConverter.ToSingle(s.ReadBytes(4)), (s, v) => s.WriteBytes(BitConverter.GetBytes(v)));
			B(s => BitConverter.ToDouble(s.ReadBytes(8)), (s, v) => s.WriteBytes(BitConverter.GetBytes(v)));
			B(s => new DateTime(s.Read<long>(), DateTimeKind.Utc), (s, v) => s.Write(v.ToUniversalTime().Ticks));
			B(ReadString, WriteString);
			B(s => new Vector2(s.Read<float>(), s.Read<float>()), (s, v) => { s.Write(v.x); s.Write(v.y); });
			B(s => new Vector3(s.Read<float>(), s.Read<float>(), s.Read<float>()), (s, v) => { s.Write(v.x); s.Write(v.y); s.Write(v.z); });
			B(s => new Quaternion(s.Read<float>(), s.Read<float>(), s.Read<float>(), s.Read<float>()), (s, v) => { s.Write(v.x); s.Write(v.y); s.Write(v.z); s.Write(v.w); });
			B(s => new Color(s.Read<float>(), s.Read<float>(), s.Read<float>(), s.Read<float>()), (s, v) => { s.Write(v.r); s.Write(v.g); s.Write(v.b); s.Write(v.a); });
			B(s => new NetworkViewID(s.Read<int>()), (s, v) => s.Write(v.id));
			B(s => new NetworkPlayer(s.Read<int>()), (s, v) => s.Write(v.id));
			B(s => s.ReadIPEndPoint(), (s, v) => { s.Write(v == null ? null : v.Address.GetAddressBytes()); s.Write(v == null ? 0 : v.Port); });
			B(s => { byte[] d = s.Read<byte[]>(); return d == null ? null : new BitStream(d, false); }, (s, v) => s.Write(v == null ? null : v._data));
		}

		private static string ReadString(BitStream s)
		{
			int n = s.Read<int>();
			return n < 0 ? null : System.Text.Encoding.UTF8.GetString(s.ReadBytes(n));
		}

		private static void WriteString(BitStream s, string v)
		{
			if (v == null) { s.Write(-1); return; }
			byte[] b = System.Text.Encoding.UTF8.GetBytes(v);
			s.Write(b.Length);
			s.WriteBytes(b);
		}

		internal (Reader read, Writer write) Get(Type t)
		{
			lock (added) if (added.TryGetValue(t, out var c)) return c;
			if (builtIn.TryGetValue(t, out var b)) return b;
			if (t.IsEnum)
			{
				var u = Get(Enum.GetUnderlyingType(t));
				return ((s, o) => Enum.ToObject(t, u.read(s, o)), (s, v, o) => u.write(s, Convert.ChangeType(v, Enum.GetUnderlyingType(t)), o));
			}
			if (t.IsArray)
			{
				Type e = t.GetElementType();
				return ((s, o) =>
				{
					int n = s.Read<int>();
					if (n < 0) return null;
					Array a = Array.CreateInstance(e, n);
					for (int i = 0; i < n; i++) a.SetValue(s.ReadValue(e, o), i);
					return a;
				}, (s, v, o) =>
				{
					Array a = (Array)v;
					s.Write(a == null ? -1 : a.Length);
					if (a != null) foreach (object x in a) s.WriteValue(e, x, o);
				});
			}
			throw new NotSupportedException("BitStream: no codec for type " + t);
		}

		// Type names for type-safe streams: known codec types, else looked up in this load context's assemblies.
		internal static Type Resolve(string name)
		{
			lock (byName) if (byName.TryGetValue(name, out Type t)) return t;
			Type found = null;
			if (name.EndsWith("[]")) found = Resolve(name.Substring(0, name.Length - 2))?.MakeArrayType();
			else
			{
				var ctx = AssemblyLoadContext.GetLoadContext(typeof(Codecs).Assembly) ?? AssemblyLoadContext.Default;
				foreach (var asm in ctx.Assemblies) if ((found = asm.GetType(name)) != null) break;
				if (found == null) found = Type.GetType(name);
			}
			if (found == null) throw new NotSupportedException("BitStream: unknown type " + name);
			lock (byName) byName[name] = found;
			return found;
		}
	}

	public class BitStream
	{
		// Exactly the bytes written so far (or the bytes the stream was made from).
		public byte[] _data;
		private byte[] buffer;
		private int length;
		private int readPosition;
		private int depth;
		private int readDepth;
		private readonly bool typeSafe;
		private readonly bool writing;

		public BitStream(bool isTypeSafe)
		{
			_data = new byte[0];
			typeSafe = isTypeSafe;
			writing = true;
		}

		public BitStream(byte[] data, bool isTypeSafe)
		{
			_data = data ?? new byte[0];
			typeSafe = isTypeSafe;
		}

		public bool isWriting { get { return writing; } }
		public bool isTypeSafe { get { return typeSafe; } }
		internal bool hasMore { get { return readPosition < _data.Length; } }
		internal void Rewind() { readPosition = 0; }

		internal virtual Codecs codecs { get { return Codecs.Network; } }

		public T Read<T>(params object[] codecOptions)
		{
			return (T)ReadValue(typeof(T), codecOptions);
		}

		public void Write<T>(T value, params object[] codecOptions)
		{
			WriteValue(typeof(T), value, codecOptions);
		}

		public bool ReadBoolean() { return Read<bool>(); }

		public IPEndPoint ReadIPEndPoint()
		{
			byte[] address = Read<byte[]>();
			int port = Read<int>();
			return address == null ? null : new IPEndPoint(new IPAddress(address), port);
		}

		// A value of a declared type that isn't concrete (object, interface) goes with its type name, so does every
		// top-level value of a type-safe stream; values inside a codec go bare.
		private static bool Open(Type t) { return t == typeof(object) || t.IsInterface || t.IsAbstract; }

		internal object ReadValue(Type t, object[] options)
		{
			bool top = readDepth++ == 0;
			try
			{
				if (Open(t) || (typeSafe && top)) return ConvertTo(ReadTagged(options), t);
				return codecs.Get(t).read(this, options);
			}
			finally { readDepth--; }
		}

		internal void WriteValue(Type t, object value, object[] options)
		{
			bool top = depth++ == 0;
			try
			{
				if (Open(t) || (typeSafe && top)) WriteTagged(value, options);
				else codecs.Get(t).write(this, value, options);
			}
			finally
			{
				if (--depth == 0 && buffer != null) _data = buffer.AsSpan(0, length).ToArray();
			}
		}

		// Type name, then the value by that type's codec; "" stands for null.
		internal object ReadTagged(object[] options)
		{
			string name = (string)codecs.Get(typeof(string)).read(this, options);
			return name.Length == 0 ? null : codecs.Get(Codecs.Resolve(name)).read(this, options);
		}

		internal void WriteTagged(object value, object[] options)
		{
			var s = codecs.Get(typeof(string));
			if (value == null) { s.write(this, "", options); return; }
			Type t = value.GetType();
			s.write(this, t.FullName, options);
			codecs.Get(t).write(this, value, options);
		}

		internal static object ConvertTo(object v, Type t)
		{
			if (v == null || t.IsInstanceOfType(v)) return v;
			if (t.IsEnum) return Enum.ToObject(t, v is Enum ? Convert.ChangeType(v, Enum.GetUnderlyingType(v.GetType())) : v);
			if (v is Enum) v = Convert.ChangeType(v, Enum.GetUnderlyingType(v.GetType()));
			return Convert.ChangeType(v, t);
		}

		internal byte ReadByte()
		{
			if (readPosition >= _data.Length) throw new System.IO.EndOfStreamException("BitStream: read past the end");
			return _data[readPosition++];
		}

		internal byte[] ReadBytes(int n)
		{
			if (n < 0 || readPosition + n > _data.Length) throw new System.IO.EndOfStreamException("BitStream: read past the end");
			byte[] b = new byte[n];
			Buffer.BlockCopy(_data, readPosition, b, 0, n);
			readPosition += n;
			return b;
		}

		internal void WriteByte(byte b) { WriteBytes(new[] { b }); }

		internal void WriteBytes(byte[] b)
		{
			if (buffer == null)
			{
				buffer = new byte[Math.Max(64, _data.Length * 2)];
				Buffer.BlockCopy(_data, 0, buffer, 0, _data.Length);
				length = _data.Length;
			}
			if (length + b.Length > buffer.Length) Array.Resize(ref buffer, Math.Max(buffer.Length * 2, length + b.Length));
			Buffer.BlockCopy(b, 0, buffer, length, b.Length);
			length += b.Length;
			if (depth == 0) _data = buffer.AsSpan(0, length).ToArray();
		}
	}
}
