/*
 * Identifies a connection's far end by id, type and endpoint, with equality and hashing keyed on
 * the id alone. Read and Write form a codec pair and must keep the same field order: id, type,
 * endpoint. LobbyMessageInfo wraps the sender of a received message.
 */
using System.Net;

namespace uLobby
{
	/// <summary>
	/// A connection's far end as the lobby numbers it (the lobby itself is 0). Equal when the number is, so a copy
	/// received in a message finds the one kept here.
	/// </summary>
	public sealed class LobbyPeer
	{
		private readonly int _id;
		private readonly LobbyPeerType _type;
		private readonly IPEndPoint _endpoint;

		internal LobbyPeer(int id, LobbyPeerType type, IPEndPoint endpoint)
		{
			_id = id;
			_type = type;
			_endpoint = endpoint;
		}

		public int id { get { return _id; } }
		public LobbyPeerType type { get { return _type; } }
		public IPEndPoint endpoint { get { return _endpoint; } }

		/// <summary>
		/// Tests null by reference, since a plain == here would call this operator again; two nulls
		/// are equal, and one null is unequal.
		/// </summary>
		public static bool operator ==(LobbyPeer peer1, LobbyPeer peer2) { return ReferenceEquals(peer1, null) ? ReferenceEquals(peer2, null) : peer1.Equals(peer2); }
		public static bool operator !=(LobbyPeer peer1, LobbyPeer peer2) { return !(peer1 == peer2); }
		/// <summary>
		/// Type and endpoint are ignored, so two peers with id 3 and different endpoints compare
		/// equal.
		/// </summary>
		public override bool Equals(object o) { var peer = o as LobbyPeer; return !ReferenceEquals(peer, null) && peer._id == _id; }
		public override int GetHashCode() { return _id; }
		public override string ToString() { return _type + " " + _id + " (" + _endpoint + ")"; }

		internal static object Read(uLink.BitStream stream, object[] codecOptions)
		{
			// C# evaluates arguments left to right, so the reads run in the order Write emits
			// them.
			return new LobbyPeer(stream.Read<int>(), stream.Read<LobbyPeerType>(), stream.ReadIPEndPoint());
		}

		internal static void Write(uLink.BitStream stream, object value, object[] codecOptions)
		{
			var peer = (LobbyPeer)value;
			stream.Write<int>(peer._id);
			stream.Write<LobbyPeerType>(peer._type);
			stream.Write<IPEndPoint>(peer._endpoint);
		}
	}

	public class LobbyMessageInfo
	{
		internal LobbyMessageInfo(LobbyPeer sender)
		{
			this.sender = sender;
		}

		public LobbyPeer sender { get; private set; }
	}
}
