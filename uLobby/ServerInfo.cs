/*
 * Describes one registered game server: the LobbyPeer that registered it, the endpoint players
 * connect to, and its serialized custom data. ServerRegistry creates and holds these objects and
 * sends them over the network with the read and write functions here.
 */
using System.Net;
using uLink;

namespace uLobby
{
    public class ServerInfo
    {
        private LobbyPeer _peer;
        private IPEndPoint _endpoint;
        internal byte[] data;

        internal ServerInfo(LobbyPeer peer, IPEndPoint endpoint, byte[] data)
        {
            _SetPeer(peer);
            _SetEndpoint(endpoint);
            this.data = data;
        }

        public LobbyPeer peer { get { return _peer; } }

        private void _SetPeer(LobbyPeer peer)
        {
            _peer = peer;
        }

        public IPEndPoint endpoint { get { return _endpoint; } }

        private void _SetEndpoint(IPEndPoint endpoint)
        {
            _endpoint = endpoint;
        }

        /// <summary>
        /// Reading must take the fields in the order WriteServerInfo writes them: peer, then
        /// endpoint, then data.
        /// </summary>
        internal static object ReadServerInfo(BitStream stream, object[] codecOptions) { return new ServerInfo(stream.Read<LobbyPeer>(), stream.ReadIPEndPoint(), stream.Read<byte[]>()); }
        internal static void WriteServerInfo(BitStream stream, object value, object[] codecOptions) { var serverInfo = (ServerInfo)value; stream.Write(serverInfo.peer); stream.Write(serverInfo.endpoint); stream.Write(serverInfo.data); }
        public static bool operator ==(ServerInfo server1, ServerInfo server2) { if (ReferenceEquals(server1, null)) return ReferenceEquals(server2, null); return server1.Equals(server2); }
        public static bool operator !=(ServerInfo server1, ServerInfo server2) { return !(server1 == server2); }
        #region Overrides
        /// <summary>
        /// Identity is the peer alone, so two infos with the same peer are equal even when their
        /// endpoints or data differ. This is what lets ServerRegistry remove an entry received over
        /// the network by value.
        /// </summary>
        public override bool Equals(object o) { if (ReferenceEquals(o, null) || o.GetType() != GetType()) return false; return peer == ((ServerInfo)o).peer; }
        public override int GetHashCode() { return peer.GetHashCode(); }

        public override string ToString()
        {
            return "Peer: " + peer
                 + ", endpoint: " + endpoint
                 + ", data: " + Utilities.DescribeBytes(data);
        }
        #endregion
    }
}
