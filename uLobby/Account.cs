/*
 * Account identity and its wire and database forms: Account and AccountID both expose an id and
 * compare by it alone, while AccountBD adds the stored password hash. Each type writes its fields
 * to a bit stream in a fixed order and reads them back in that same order, and the database codecs
 * reuse the network ones. AccountPasswordHash keeps a random 16-byte salt and SHA-256 of salt
 * followed by the hash a peer sends; verifying recomputes that and compares in fixed time.
 */
using System;
using System.Security.Cryptography;

namespace uLobby
{
	/// <summary>
	/// A registered account as peers see it: name, id and the custom data given at registration. Accounts are
	/// equal when their ids are.
	/// </summary>
	public class Account : IAccount
	{
		private readonly string _name;
		private readonly AccountID _id;
		private readonly byte[] _data;

		public Account(string name, AccountID id, byte[] data)
		{
			_name = name;
			_id = id;
			// Missing data becomes an empty array, so data is never null.
			_data = data ?? new byte[0];
		}

		/// <summary>
		/// Copies name, id and data from a record and leaves its password hash behind.
		/// </summary>
		public Account(AccountBD record) : this(record.name, record.id, record.data)
		{
		}

		public string name { get { return _name; } }
		public AccountID id { get { return _id; } }
		public byte[] data { get { return _data; } }

		/// <summary>
		/// Two nulls are equal and a null never equals an instance; otherwise Equals decides.
		/// </summary>
		public static bool operator ==(Account account1, Account account2) { return ReferenceEquals(account1, null) ? ReferenceEquals(account2, null) : account1.Equals(account2); }
		public static bool operator !=(Account account1, Account account2) { return !(account1 == account2); }
		/// <summary>
		/// Only ids are compared, so two Accounts with different names but one id are equal; an
		/// AccountID argument never is, since the cast to Account gives null.
		/// </summary>
		public override bool Equals(object o) { var account = o as Account; return !ReferenceEquals(account, null) && account._id == _id; }
		public override int GetHashCode() { return _id.GetHashCode(); }
		public override string ToString() { return _name + " (" + _id + ")"; }

		internal static object Deserialize(uLink.BitStream stream, params object[] codecOptions)
		{
			// Reads name, id value and data in the order Serialize writes them.
			return new Account(stream.Read<string>(), new AccountID(stream.Read<string>()), stream.Read<byte[]>());
		}

		internal static void Serialize(uLink.BitStream stream, object value, params object[] codecOptions)
		{
			var account = (Account)value;
			stream.Write<string>(account._name);
			stream.Write<string>(account._id.value);
			stream.Write<byte[]>(account._data);
		}

		internal static object DeserializeFromDatabase(uGameDB.BitStream stream, params object[] codecOptions)
		{
			return Deserialize(stream, codecOptions);
		}

		internal static void SerializeToDatabase(uGameDB.BitStream stream, object value, params object[] codecOptions)
		{
			Serialize(stream, value, codecOptions);
		}
	}

	/// <summary>
	/// An account's id: stands for the account wherever only the id is needed. Equal when the values are.
	/// </summary>
	public sealed class AccountID : IAccount
	{
		private readonly string _value;

		public AccountID(string value)
		{
			// Rejecting null here lets Equals and GetHashCode use the value unchecked.
			Check.ArgumentNotNull(value, "value");
			_value = value;
		}

		public string value { get { return _value; } }
		/// <summary>
		/// An id is its own id, so an AccountID can stand wherever an IAccount is taken.
		/// </summary>
		public AccountID id { get { return this; } }

		public static bool operator ==(AccountID id1, AccountID id2) { return ReferenceEquals(id1, null) ? ReferenceEquals(id2, null) : id1.Equals(id2); }
		public static bool operator !=(AccountID id1, AccountID id2) { return !(id1 == id2); }
		/// <summary>
		/// Ordinal comparison of the string values.
		/// </summary>
		public override bool Equals(object o) { var other = o as AccountID; return !ReferenceEquals(other, null) && other._value == _value; }
		public override int GetHashCode() { return _value.GetHashCode(); }
		public override string ToString() { return _value; }

		internal static object Deserialize(uLink.BitStream stream, params object[] codecOptions)
		{
			return new AccountID(stream.Read<string>());
		}

		internal static void Serialize(uLink.BitStream stream, object value, params object[] codecOptions)
		{
			stream.Write<string>(((AccountID)value)._value);
		}

		internal static object DeserializeFromDatabase(uGameDB.BitStream stream, params object[] codecOptions)
		{
			return Deserialize(stream, codecOptions);
		}

		internal static void SerializeToDatabase(uGameDB.BitStream stream, object value, params object[] codecOptions)
		{
			Serialize(stream, value, codecOptions);
		}
	}

	/// <summary>
	/// The database record of an account: what Account holds plus the salted password hash.
	/// </summary>
	public class AccountBD
	{
		public AccountBD(string name, AccountPasswordHash passwordHash, AccountID id, byte[] data)
		{
			this.name = name;
			this.passwordHash = passwordHash;
			this.id = id;
			this.data = data ?? new byte[0];
		}

		public string name { get; private set; }
		public AccountPasswordHash passwordHash { get; private set; }
		public AccountID id { get; private set; }
		public byte[] data { get; private set; }

		internal static object Deserialize(uGameDB.BitStream stream, params object[] codecOptions)
		{
			// Arguments are evaluated left to right, so the order read is name, salt, hash, id
			// value, data, exactly as Serialize writes it.
			return new AccountBD(stream.Read<string>(), new AccountPasswordHash(stream.Read<byte[]>(), stream.Read<byte[]>()), new AccountID(stream.Read<string>()), stream.Read<byte[]>());
		}

		internal static void Serialize(uGameDB.BitStream stream, object value, params object[] codecOptions)
		{
			var record = (AccountBD)value;
			stream.Write<string>(record.name);
			stream.Write<byte[]>(record.passwordHash.salt);
			stream.Write<byte[]>(record.passwordHash.hash);
			stream.Write<string>(record.id.value);
			stream.Write<byte[]>(record.data);
		}
	}

	/// <summary>
	/// Peers send a hash of password and name (ComputeHash); the lobby stores that hash hashed again with a random
	/// salt of its own, so the stored value is not what a peer sends.
	/// </summary>
	public class AccountPasswordHash
	{
		internal readonly byte[] salt;
		internal readonly byte[] hash;

		internal AccountPasswordHash(byte[] salt, byte[] hash)
		{
			this.salt = salt;
			this.hash = hash;
		}

		public static byte[] ComputeHash(string text)
		{
			// UTF-8 bytes through SHA-256, so the result is always 32 bytes.
			return SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(text));
		}

		public static AccountPasswordHash GenerateSaltedHash(byte[] hash)
		{
			// A fresh salt per call, so the same input gives a different stored hash each time.
			byte[] salt = RandomNumberGenerator.GetBytes(16);
			return new AccountPasswordHash(salt, Salt(salt, hash));
		}

		public bool VerifyHash(byte[] hash)
		{
			// A null input gives false rather than throwing; FixedTimeEquals also gives false when
			// the lengths differ.
			return hash != null && CryptographicOperations.FixedTimeEquals(this.hash, Salt(salt, hash));
		}

		private static byte[] Salt(byte[] salt, byte[] hash)
		{
			// Example: a 16-byte salt and a 32-byte hash fill a 48-byte buffer, salt first, which
			// is hashed down to 32 bytes.
			var salted = new byte[salt.Length + hash.Length];
			salt.CopyTo(salted, 0);
			hash.CopyTo(salted, salt.Length);
			return SHA256.HashData(salted);
		}
	}

	public class AccountException : ApplicationException
	{
		/// <summary>
		/// Without an explicit error code the exception reports AccountError.Unknown.
		/// </summary>
		public AccountException(string message) : this(message, AccountError.Unknown)
		{
		}

		public AccountException(string message, AccountError error) : base(message)
		{
			// Kept so callers can act on the failure code instead of parsing the message.
			this.error = error;
		}

		public AccountError error { get; private set; }
	}
}
