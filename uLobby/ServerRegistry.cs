/*
 * Keeps the list of game servers known to the lobby and mirrors it on connected peers. A server
 * process calls AddServer, RemoveServer or UpdateServerData, which send RPCs to the lobby. The
 * lobby's RPC handlers pass these to Master, which checks the request, changes its own list and
 * broadcasts _RPCOnServerAdded, _RPCOnServerRemoved or _RPCOnServerDataUpdated, so each peer
 * updates its copy and raises the matching static event. When a peer connects, the lobby sends it
 * the whole list, and when a registered server's peer disconnects, the lobby removes that server.
 * All state lives in the static _container.
 */
using System.Collections.Generic;
using System.Net;
using UnityEngine;
using uLink;

namespace uLobby
{
    public class ServerRegistry : IService
    {
        public delegate void OnServerAddedHandler(ServerInfo server);
        public static event OnServerAddedHandler OnServerAdded;

        public delegate void OnServerRemovedHandler(ServerInfo server);
        public static event OnServerRemovedHandler OnServerRemoved;

        public delegate void OnServerDataUpdatedHandler(ServerInfo server);
        public static event OnServerDataUpdatedHandler OnServerDataUpdated;

        /// <summary>
        /// A single static list shared by every instance and by Master; on the lobby it is the
        /// authoritative list, and elsewhere it is a copy kept in step by the broadcast RPCs.
        /// </summary>
        private static ServerList _container = new ServerList();

        /// <summary>
        /// Registers the ServerInfo codec before any RPC can carry a ServerInfo or the ServerInfo[]
        /// sent in _RPCOnServerListUpdated.
        /// </summary>
        static ServerRegistry()
        {
            BitStreamCodec.AddAndMakeArray<ServerInfo>(ServerInfo.ReadServerInfo, ServerInfo.WriteServerInfo);
        }

        void IService.Start()
        {
            _StartServerRegistry();
        }

        void IService.Stop()
        {
            _StopServerRegistry();
        }

        private static void _StartServerRegistry()
        {
            Log.Debug(LogFlags.ServerRegistry, "Starting server registry");

            Lobby.OnPeerConnected += _HandleOnPeerConnected;
            Lobby.OnPeerDisconnected += _HandleOnPeerDisconnected;
        }

        /// <summary>
        /// Replaces the list with a new empty one rather than clearing it, so a list previously
        /// returned by GetServers keeps its old entries.
        /// </summary>
        private static void _StopServerRegistry()
        {
            Log.Debug(LogFlags.ServerRegistry, "Stopping server registry");

            _container = new ServerList();
        }

        public static void AddServer(string ipAddress, int port, params object[] data)
        {
            Check.State(Lobby.isServer, "Must be connected as a server to add server to the server registry");
            Check.NotNull(ipAddress, "ipAddress");

            _AddServer(ipAddress, port, data);
        }

        public static void AddServer(int port, params object[] data)
        {
            Check.State(Lobby.isServer, "Must be connected as a server to add server to the server registry");

            _AddServer(null, port, data);
        }

        /// <summary>
        /// A null or empty data array is sent as a zero-length byte array instead of being
        /// serialized. A null ipAddress selects the RPC in which the lobby uses the sender's own
        /// endpoint address.
        /// </summary>
        private static void _AddServer(string ipAddress, int port, object[] data)
        {
            var dataBytes = data != null && data.Length > 0 ? Utilities.SerializeToBytes(data) : new byte[0];

            if (ipAddress != null)
                Lobby.RPC("_RPCServerRegistryAddServer", Lobby.lobby, ipAddress, port, dataBytes);
            else
                Lobby.RPC("_RPCServerRegistryAddServerDefaultAddress", Lobby.lobby, port, dataBytes);
        }

        public static void RemoveServer()
        {
            Check.State(Lobby.isServer, "Must be connected as a server to remove a server from the server registry");
            Lobby.RPC("_RPCServerRegistryRemoveServer", Lobby.lobby);
        }

        public static void UpdateServerData(params object[] data)
        {
            Check.State(Lobby.isServer, "Must be connected as a server to update data");
            Check.Argument(data != null && data.Length > 0, "Data cannot be null or empty");

            Lobby.RPC("_RPCServerRegistryUpdateServerData", Lobby.lobby, Utilities.SerializeToBytes(data));
        }

        /// <summary>
        /// Returns the live list itself rather than a copy, so later RPCs change what a caller is
        /// enumerating.
        /// </summary>
        public static IEnumerable<ServerInfo> GetServers()
        {
            Check.State(Lobby.isConnected, "Must be connected to lobby to get servers");

            return _container.Items != null ? _container.Items : new List<ServerInfo>();
        }

        [RPC]
        protected static void _RPCServerRegistryAddServer(string ipAddress, int port, byte[] data, LobbyMessageInfo info)
        {
            Log.Debug(LogFlags.ServerRegistry, "Handling request from ", info.sender, " to add server with explicit address ", ipAddress, " and port ", port);

            Master.AddServer(info.sender, ipAddress, port, data);
        }

        [RPC]
        protected static void _RPCServerRegistryAddServerDefaultAddress(int port, byte[] data, LobbyMessageInfo info)
        {
            Log.Debug(LogFlags.ServerRegistry, "Handling request from ", info.sender, " to add server with default address ", info.sender.endpoint.Address, " and port ", port);

            Master.AddServer(info.sender, info.sender.endpoint.Address.ToString(), port, data);
        }

        [RPC]
        protected static void _RPCOnServerAdded(ServerInfo server)
        {
            Log.Info(LogFlags.ServerRegistry, "Server ", server.peer, " added to server registry");

            _container.Items.Add(server);

            if (OnServerAdded != null)
                OnServerAdded(server);
        }

        [RPC]
        protected static void _RPCServerRegistryRemoveServer(LobbyMessageInfo messageInfo)
        {
            Master.RemoveServer(messageInfo.sender);
        }

        [RPC]
        protected static void _RPCOnServerRemoved(ServerInfo server)
        {
            Log.Info(LogFlags.ServerRegistry, "Server ", server.peer, " removed from server registry");

            _container.Items.Remove(server);

            if (OnServerRemoved != null)
                OnServerRemoved(server);
        }

        [RPC]
        protected static void _RPCServerRegistryUpdateServerData(byte[] data, LobbyMessageInfo info)
        {
            Master.UpdateServerData(info.sender, data);
        }

        /// <summary>
        /// serverIndex is a position in the lobby's list and is used directly on this copy, so both
        /// lists must be in the same order. For example, with the lobby list [A, B, C], updating B
        /// sends 1 and this sets Items[1].data. Adds append on both sides and removals delete the
        /// matching entry on both sides, which keeps the order aligned.
        /// </summary>
        [RPC]
        protected static void _RPCOnServerDataUpdated(int serverIndex, byte[] data)
        {
            var server = _container.Items[serverIndex];

            Log.Debug(LogFlags.ServerRegistry, "Data for server ", server, " updated");

            server.data = data;

            if (OnServerDataUpdated != null)
                OnServerDataUpdated(server);
        }

        /// <summary>
        /// Sends the whole current list to the newly connected peer, which replaces its copy in
        /// _RPCOnServerListUpdated.
        /// </summary>
        private static void _HandleOnPeerConnected(LobbyPeer peer)
        {
            Lobby.RPC("_RPCOnServerListUpdated", peer, _container.Items.ToArray(), false);
        }

        [RPC]
        protected static void _RPCOnServerListUpdated(ServerInfo[] servers, bool dummy)
        {
            Log.Debug(LogFlags.ServerRegistry, "Server list updated with ", Utilities.FormatCount(servers.Length, "server"));

            _container.Items = new List<ServerInfo>(servers);
        }

        /// <summary>
        /// Only peers that registered a server trigger removal, and the removal goes through Master
        /// so that it is broadcast.
        /// </summary>
        private static void _HandleOnPeerDisconnected(LobbyPeer peer)
        {
            var server = _container.Items.Find(s => s.peer == peer);

            if (server != null)
            {
                Log.Info(LogFlags.ServerRegistry, "Server ", peer, " disconnected, removing from server registry");

                Master.RemoveServer(peer);
            }
        }

        /// <summary>
        /// Both checks throw through Check.State; actionName only appears in the message for the
        /// role check.
        /// </summary>
        private static void _AssertIsConnected(string actionName)
        {
            Check.State(Lobby.isConnected, "Server registry not yet connected to lobby");
            Check.State(Lobby.isLobby, "Must be connected as lobby to " + actionName);
        }

        private sealed class ServerList
        {
            public List<ServerInfo> Items = new List<ServerInfo>();
        }

        public static class Master
        {
            public static void AddServer(LobbyPeer peer, string ipAddress, int port, byte[] data)
            {
                _AssertIsConnected("use this method");
                Check.NotNull(peer, "peer");
                Check.NotNull(ipAddress, "ipAddress");
                Check.Argument(peer.type == LobbyPeerType.Server, "Only server peers can be added to the server registry");
                Check.Argument(Lobby.IsPeerConnected(peer), "Peer must be connected to lobby to add it to the server registry");
                // Each peer can hold one entry, so a second add from the same peer is ignored with
                // a warning rather than replacing the endpoint or data.
                if (_container.Items.Exists(s => s.peer == peer))
                {
                    Log.Warning(LogFlags.ServerRegistry, "Ignoring request to add server ", peer, " since it is already in the server registry");
                    return;
                }

                Log.Debug(LogFlags.ServerRegistry, "Adding server ", peer, " to server registry");

                // IPAddress.Parse throws on a string that is not a valid IP address, so a bad
                // address aborts the add before the list changes.
                var serverInfo = new ServerInfo(peer, new IPEndPoint(IPAddress.Parse(ipAddress), port), data);

                _container.Items.Add(serverInfo);

                // The list is changed before broadcasting, so peers' copies get the entry appended
                // in the same position as here.
                Lobby.RPC("_RPCOnServerAdded", Lobby.GetPeers(), serverInfo);
            }

            public static void RemoveServer(LobbyPeer peer)
            {
                _AssertIsConnected("use this method");
                Check.NotNull(peer, "peer");

                var serverInfo = _container.Items.Find(s => s.peer == peer);

                if (serverInfo == null)
                {
                    Log.Warning(LogFlags.ServerRegistry, "Ignoring request to remove server ", peer, " since it is not in the server registry");
                    return;
                }

                Log.Info(LogFlags.ServerRegistry, "Removing server ", serverInfo, " from server registry");

                _container.Items.Remove(serverInfo);

                // Broadcasts the removed entry itself; receivers remove their copy by value, which
                // matches on peer.
                Lobby.RPC("_RPCOnServerRemoved", Lobby.GetPeers(), serverInfo);
            }

            public static void UpdateServerData(LobbyPeer peer, byte[] data)
            {
                _AssertIsConnected("use this method");
                Check.NotNull(peer, "peer");
                Check.NotNull(data, "data");

                var index = _container.Items.FindIndex(s => s.peer == peer);

                if (index != -1)
                {
                    Log.Debug(LogFlags.ServerRegistry, "Updating data for server ", _container.Items[index], " in server registry");

                    _container.Items[index].data = data;

                    // Sends only the index and the new data, not the ServerInfo, so receivers rely
                    // on their list having the same order.
                    Lobby.RPC("_RPCOnServerDataUpdated", Lobby.GetPeers(), index, data);
                }
                else
                    Log.Warning(LogFlags.ServerRegistry, "Ignoring data update for unregistered server ", peer);
            }
        }
    }
}
