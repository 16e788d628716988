// The modules name one service interface, the friend record and the checks under other names.
global using ILobbyService = global::IService;
global using IModule = global::IService;
global using FriendListRecord = global::FriendList;
global using Ensure = global::Check;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using UnityEngine;

// In the engine the library builds into one assembly with the code that calls it, which so sees its internals.
[assembly: InternalsVisibleTo("Tests")]
[assembly: InternalsVisibleTo("LobbyServer")]
[assembly: InternalsVisibleTo("LobbyExample")]

namespace uLobby
{
	/// <summary>
	/// One process is the lobby (InitializeLobby), or a server or client connected to it (ConnectAsServer,
	/// ConnectAsClient), over TCP. RPCs go by name to the [RPC] methods of the listeners and, static ones, of the
	/// modules, with a trailing LobbyMessageInfo when the method takes one. Messages are read and handled on the
	/// main thread at the start of every engine frame.
	/// </summary>
	public static class Lobby
	{
		const byte RPCCode = 0; // user messages start with this or a Protocol.ResourceMessageCode

		/// <summary>
		/// Disconnected, then Connecting, then Lobby, Server or Client; the is properties and every
		/// send and receive path branch on it.
		/// </summary>
		static LobbyPeerType role = LobbyPeerType.Disconnected;
		/// <summary>
		/// The role asked for by Connect, sent in the handshake and adopted only when
		/// ConnectResponse arrives.
		/// </summary>
		static LobbyPeerType connectingAs;
		static TcpListener listener;
		/// <summary>
		/// This socket and connectTask exist only while a connect is pending; Update turns a
		/// finished connect into lobbyConnection.
		/// </summary>
		static Socket connectingSocket;
		static Task connectTask;
		static Connection lobbyConnection;
		static LobbyPeer lobbyPeer;
		/// <summary>
		/// Ids for accepted peers start at 1 because 0 is the lobby's own peer; Disconnect does not
		/// reset it, so ids keep rising across restarts.
		/// </summary>
		static int nextPeerId = 1;
		/// <summary>
		/// Accepted connections that have not yet sent Connect; they have no peer, so user messages
		/// from them are rejected.
		/// </summary>
		static readonly List<Connection> handshaking = new List<Connection>();
		/// <summary>
		/// Lobby side only: handshaken peers and their connections. Clearing it makes IsCurrent
		/// false for all of them.
		/// </summary>
		static readonly Dictionary<LobbyPeer, Connection> peers = new Dictionary<LobbyPeer, Connection>();
		static readonly List<MonoBehaviour> listeners = new List<MonoBehaviour>();
		/// <summary>
		/// Started on connecting or starting the lobby and stopped in reverse order; their static
		/// RPC methods also receive RPCs.
		/// </summary>
		static readonly List<IService> managers = new List<IService>();
		/// <summary>
		/// Receivers per type, name and static flag, found once by reflection.
		/// </summary>
		static readonly Dictionary<string, MethodInfo[]> rpcCache = new Dictionary<string, MethodInfo[]>();

		public static event Action<LobbyPeer> OnPeerConnected;
		public static event Action<LobbyPeer> OnPeerDisconnected;

		static Lobby()
		{
			// Registers the LobbyPeer codec so peers can travel as RPC arguments, then the
			// built-in modules in this order.
			uLink.BitStreamCodec.AddAndMakeArray<LobbyPeer>(LobbyPeer.Read, LobbyPeer.Write);
			AddManager(new AccountManager());
			AddManager(new FriendListManager());
			AddManager(new ServerRegistry());
			// ResourceSystem adds itself when its type is first touched.
			RuntimeHelpers.RunClassConstructor(typeof(ResourceSystem).TypeHandle);
		}

		public static bool isLobby { get { return role == LobbyPeerType.Lobby; } }
		public static bool isServer { get { return role == LobbyPeerType.Server; } }
		public static bool isClient { get { return role == LobbyPeerType.Client; } }
		public static bool isConnected { get { return isLobby || isServer || isClient; } }
		/// <summary>The lobby keeps its records in the in-process database.</summary>
		public static bool isConnectedToDatabase { get { return isLobby; } }
		/// <summary>The lobby as a peer (on the lobby itself: its own peer).</summary>
		public static LobbyPeer lobby { get { return lobbyPeer; } }
		/// <summary>The port the lobby listens on (0 when not the lobby).</summary>
		public static int listenPort { get; private set; }

		public static void AddListener(MonoBehaviour listener) { if (!listeners.Contains(listener)) listeners.Add(listener); }
		public static void RemoveListener(MonoBehaviour listener) { listeners.Remove(listener); }

		internal static void AddManager(IService manager)
		{
			// A module added while connected starts at once; otherwise it waits for the next
			// StartManagers.
			managers.Add(manager);
			if (isConnected)
				manager.Start();
		}

		/// <summary>Runs this process as the lobby, listening on host:port (port 0: any free port, see listenPort).</summary>
		public static void InitializeLobby(int port, string host = "127.0.0.1")
		{
			// Throws unless fully disconnected, including while a connect is pending.
			Check.State(role == LobbyPeerType.Disconnected, "Lobby is already running or connected");
			listener = new TcpListener(Resolve(host), port);
			listener.Start();
			// Read back from the bound endpoint so that port 0 yields the real port.
			var endpoint = (IPEndPoint)listener.LocalEndpoint;
			listenPort = endpoint.Port;
			// The lobby's own peer has id 0, as the lobby peer has on connected processes.
			lobbyPeer = new LobbyPeer(0, LobbyPeerType.Lobby, endpoint);
			role = LobbyPeerType.Lobby;
			Hook();
			Log.Info(LogFlags.Lobby, "Lobby listening on ", endpoint);
			StartManagers();
		}

		public static void ConnectAsClient(string host, int port) { Connect(host, port, LobbyPeerType.Client); }
		public static void ConnectAsServer(string host, int port) { Connect(host, port, LobbyPeerType.Server); }

		static void Connect(string host, int port, LobbyPeerType type)
		{
			// Unlike InitializeLobby, a repeated connect is only logged.
			if (role != LobbyPeerType.Disconnected)
			{
				Log.Warning(LogFlags.Network, "Ignoring connect to ", host, ":", port, " since already ", role);
				return;
			}
			Log.Info(LogFlags.Network, "Connecting as ", type, " to lobby ", host, ":", port);
			role = LobbyPeerType.Connecting;
			connectingAs = type;
			try
			{
				connectingSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				connectTask = connectingSocket.ConnectAsync(Resolve(host), port);
			}
			catch (Exception e)
			{
				// A synchronous failure becomes a failed task, so Update reports it on the next
				// frame like any other failed connect.
				connectTask = Task.FromException(e);
			}
			Hook();
		}

		/// <summary>Closes the connection (on the lobby: every peer's and the listener) and stops the modules.</summary>
		public static void Disconnect()
		{
			if (role == LobbyPeerType.Disconnected)
				return;
			// Captured before the role changes: a pending connect started no modules, so none are
			// stopped and no disconnect callback is sent.
			bool wasConnected = isConnected;
			Log.Info(LogFlags.Network, "Disconnecting ", role);
			if (listener != null)
				listener.Stop();
			// Closes every accepted connection, whether or not it finished its handshake.
			foreach (var c in handshaking.Concat(peers.Values).ToList())
				c.Close();
			if (lobbyConnection != null)
				lobbyConnection.Close();
			if (connectingSocket != null)
				connectingSocket.Close();
			listener = null; lobbyConnection = null; connectingSocket = null; connectTask = null;
			handshaking.Clear();
			peers.Clear();
			listenPort = 0;
			role = LobbyPeerType.Disconnected;
			if (wasConnected)
			{
				StopManagers();
				Notify("uLobby_OnDisconnected");
			}
		}

		public static IEnumerable<LobbyPeer> GetPeers()
		{
			// On the lobby a snapshot of all handshaken peers; on a server or client only the
			// lobby; empty otherwise, including while connecting.
			if (isLobby)
				return peers.Keys.ToList();
			return isConnected ? new List<LobbyPeer> { lobbyPeer } : new List<LobbyPeer>();
		}

		public static bool IsPeerConnected(LobbyPeer peer)
		{
			if (peer == null)
				return false;
			return isLobby ? peers.ContainsKey(peer) : isConnected && peer == lobbyPeer;
		}

		public static void RPC(string rpcName, LobbyPeer target, params object[] args)
		{
			RPC(rpcName, new[] { target }, args);
		}

		public static void RPC(string rpcName, IEnumerable<LobbyPeer> targets, params object[] args)
		{
			Check.ArgumentNotNull(rpcName, "rpcName");
			// Built once and the same bytes go to every target: RPCCode, the name, the argument
			// count, then each argument self-describing.
			var stream = new uLink.BitStream(false);
			stream.Write<byte>(RPCCode);
			stream.Write<string>(rpcName);
			WriteArgs(stream, args);
			Log.Debug(LogFlags.RPC, "Sending RPC ", rpcName);
			foreach (var target in targets)
				Send(target, stream._data);
		}

		public static void SendMessage(Protocol.ResourceMessageCode code, LobbyPeer target, params object[] args)
		{
			SendMessage(code, new[] { target }, args);
		}

		/// <summary>
		/// Resource messages carry the resource key and, for synchronizations, its value written self-describing.
		/// </summary>
		public static void SendMessage(Protocol.ResourceMessageCode code, IEnumerable<LobbyPeer> targets, params object[] args)
		{
			var stream = new uLink.BitStream(false);
			stream.Write<byte>((byte)code);
			// args[0] must be the key; a second argument is encoded into its own byte array so the
			// receiver can decode it separately.
			stream.Write<string>((string)args[0]);
			if (args.Length > 1)
			{
				var value = new uLink.BitStream(false);
				ObjectSerializer.Encode(value, args[1]);
				stream.Write<byte[]>(value._data);
			}
			foreach (var target in targets)
				Send(target, stream._data);
		}

		static void WriteArgs(uLink.BitStream stream, object[] args)
		{
			stream.Write<int>(args.Length);
			foreach (var arg in args)
				ObjectSerializer.Encode(stream, arg);
		}

		static void Send(LobbyPeer target, byte[] message)
		{
			// The lobby looks targets up among its peers, other processes can reach only the lobby
			// peer, and anything else is logged and dropped without throwing.
			Connection connection = null;
			if (isLobby)
				peers.TryGetValue(target, out connection);
			else if (isConnected && target == lobbyPeer)
				connection = lobbyConnection;
			if (connection == null)
				Log.Warning(LogFlags.Network, "Ignoring message to ", target, " since it is not connected");
			else
				connection.Send(PacketType.User, message);
		}

		static IPAddress Resolve(string host)
		{
			IPAddress address;
			if (IPAddress.TryParse(host, out address))
				return address;
			// Host names resolve to their first IPv4 address to match the InterNetwork socket;
			// First throws when there is none.
			return Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
		}

		static void Hook()
		{
			// Removing first keeps Update subscribed exactly once however often Hook runs.
			EngineLoop.BeforeFrame -= Update;
			EngineLoop.BeforeFrame += Update;
		}

		static void StartManagers()
		{
			// Walks a snapshot: a module started here may add another, which AddManager starts
			// itself because the role is already set.
			foreach (var manager in managers.ToList())
				Guard(manager.Start);
		}

		static void StopManagers()
		{
			for (int i = managers.Count - 1; i >= 0; i--)
				Guard(managers[i].Stop);
		}

		static void Guard(Action action)
		{
			// A failing module or callback is logged and the rest still run.
			try { action(); }
			catch (Exception e) { UnityEngine.Debug.LogError("uLobby: " + e); }
		}

		// Every frame: finish a pending connect, accept peers, read and handle what arrived.
		static void Update()
		{
			if (connectTask != null && connectTask.IsCompleted)
			{
				var task = connectTask;
				// Cleared before handling, so a finished connect is handled only once.
				connectTask = null;
				// A socket that finished without being connected also counts as a failure.
				if (task.IsFaulted || task.IsCanceled || !connectingSocket.Connected)
				{
					FailConnect();
					return;
				}
				lobbyConnection = new Connection(connectingSocket);
				connectingSocket = null;
				// The first packet names the wanted role; the role changes only when the lobby's
				// ConnectResponse comes back.
				lobbyConnection.Send(PacketType.System, new[] { (byte)ConnectionMessageType.Connect, (byte)connectingAs });
			}
			if (listener != null)
			{
				while (listener != null && listener.Pending())
					handshaking.Add(new Connection(listener.AcceptSocket()));
			}
			if (lobbyConnection != null)
				Process(lobbyConnection);
			// Walks a snapshot, since handling a message can add, remove or close connections.
			foreach (var connection in handshaking.Concat(peers.Values).ToList())
				Process(connection);
		}

		static void FailConnect()
		{
			Log.Warning(LogFlags.Network, "Failed to connect to lobby");
			if (connectingSocket != null)
				connectingSocket.Close();
			if (lobbyConnection != null)
				lobbyConnection.Close();
			connectingSocket = null;
			lobbyConnection = null;
			role = LobbyPeerType.Disconnected;
			Notify("uLobby_OnFailedToConnect", LobbyConnectionError.ConnectionFailed);
		}

		static void Process(Connection connection)
		{
			var messages = new List<KeyValuePair<PacketType, byte[]>>();
			// Messages that arrived before a close are still handled; the result only says whether
			// the connection stays open.
			bool open = connection.Receive(messages);
			foreach (var message in messages)
			{
				// A message may have closed this connection or the whole lobby.
				if (!IsCurrent(connection))
					return;
				try
				{
					if (message.Key == PacketType.System)
						HandleSystem(connection, message.Value);
					else
						HandleUser(connection, message.Value);
				}
				catch (Exception e)
				{
					// A bad or failing message is logged and the following ones are still handled.
					Log.Warning(LogFlags.BadMessage, "Bad message from ", connection.peer, ": ", e);
				}
			}
			// Dropped only if nothing already removed it while handling its messages.
			if (!open && IsCurrent(connection))
				Dropped(connection);
		}

		static bool IsCurrent(Connection connection)
		{
			return connection == lobbyConnection || handshaking.Contains(connection) || (connection.peer != null && peers.ContainsKey(connection.peer));
		}

		static void Dropped(Connection connection)
		{
			connection.Close();
			if (connection == lobbyConnection)
			{
				// A close during the handshake counts as a failed connect, not a disconnect.
				if (role == LobbyPeerType.Connecting)
				{
					FailConnect();
					return;
				}
				Log.Info(LogFlags.Network, "Lost connection to lobby");
				lobbyConnection = null;
				role = LobbyPeerType.Disconnected;
				StopManagers();
				Notify("uLobby_OnDisconnected");
				return;
			}
			// A peer that never finished its handshake just leaves the list, with no event.
			handshaking.Remove(connection);
			if (connection.peer != null && peers.Remove(connection.peer))
			{
				Log.Info(LogFlags.Lobby, "Peer ", connection.peer, " disconnected");
				if (OnPeerDisconnected != null)
					OnPeerDisconnected(connection.peer);
			}
		}

		static void HandleSystem(Connection connection, byte[] message)
		{
			var type = (ConnectionMessageType)message[0];
			// Taken only on the lobby and once per connection, since Remove fails for a connection
			// already promoted.
			if (type == ConnectionMessageType.Connect && isLobby && handshaking.Remove(connection))
			{
				var peerType = (LobbyPeerType)message[1];
				// Any role byte other than server or client throws, and Process logs it.
				Check.Argument(peerType == LobbyPeerType.Server || peerType == LobbyPeerType.Client, "Peers connect as server or client");
				// Example: the first two peers accepted get ids 1 and 2.
				var peer = new LobbyPeer(nextPeerId++, peerType, connection.remoteEndPoint);
				connection.peer = peer;
				peers[peer] = connection;
				connection.Send(PacketType.System, new[] { (byte)ConnectionMessageType.ConnectResponse });
				Log.Info(LogFlags.Lobby, "Peer ", peer, " connected");
				if (OnPeerConnected != null)
					OnPeerConnected(peer);
			}
			else if (type == ConnectionMessageType.ConnectResponse && connection == lobbyConnection && role == LobbyPeerType.Connecting)
			{
				lobbyPeer = new LobbyPeer(0, LobbyPeerType.Lobby, connection.remoteEndPoint);
				connection.peer = lobbyPeer;
				role = connectingAs;
				Log.Info(LogFlags.Network, "Connected to lobby as ", role);
				StartManagers();
				Notify("uLobby_OnConnected");
			}
			else
				Log.Warning(LogFlags.BadMessage, "Ignoring ", type, " message from ", connection.remoteEndPoint);
		}

		static void HandleUser(Connection connection, byte[] message)
		{
			// User messages need a finished handshake; Process logs the throw.
			if (connection.peer == null)
				throw new InvalidOperationException("message before the handshake");
			var stream = new uLink.BitStream(message, false);
			byte code = stream.Read<byte>();
			var info = new LobbyMessageInfo(connection.peer);
			if (code == RPCCode)
			{
				string name = stream.Read<string>();
				// The count comes first, then each argument decoded in turn, mirroring WriteArgs.
				var args = new object[stream.Read<int>()];
				for (int i = 0; i < args.Length; i++)
					args[i] = ObjectSerializer.Decode(stream);
				DispatchRPC(name, args, info);
				return;
			}
			// Every non-RPC message begins with its resource key; ClearResourceValue asks for a
			// complete synchronization of that key.
			string key = stream.Read<string>();
			switch ((Protocol.ResourceMessageCode)code)
			{
				case Protocol.ResourceMessageCode.ResourceRegistration:
					Check.State(isLobby, "Only the lobby takes resource registrations");
					ResourceSystem.HandleRegistration(key, info);
					break;
				case Protocol.ResourceMessageCode.ResourceCompleteSynchronization:
					ResourceSystem.ReceiveCompleteSynchronization(key, new uLink.BitStream(stream.Read<byte[]>(), false));
					break;
				case Protocol.ResourceMessageCode.ResourceDeltaSynchronization:
					ResourceSystem.ReceiveDeltaSynchronization(key, new uLink.BitStream(stream.Read<byte[]>(), false));
					break;
				case Protocol.ResourceMessageCode.ClearResourceValue:
					ResourceSystem.RequestCompleteSynchronization(key);
					break;
				default:
					throw new InvalidOperationException("unknown message code " + code);
			}
		}

		static void DispatchRPC(string name, object[] args, LobbyMessageInfo info)
		{
			Log.Debug(LogFlags.RPC, "Received RPC ", name, " from ", info.sender);
			int receivers = 0;
			foreach (var listener in listeners.ToList())
			{
				if (listener == null)
					continue;
				foreach (var method in FindRPCs(listener.GetType(), name, false))
					receivers += Invoke(method, listener, args, info);
			}
			// Each module type is searched once even if added twice; static receivers get a null
			// target.
			foreach (var type in managers.Select(m => m.GetType()).Distinct())
				foreach (var method in FindRPCs(type, name, true))
					receivers += Invoke(method, null, args, info);
			if (receivers == 0)
				Log.Warning(LogFlags.RPC, "No receiver for RPC ", name, " with ", args.Length, " arguments from ", info.sender);
		}

		static MethodInfo[] FindRPCs(Type type, string name, bool isStatic)
		{
			// Example: the type's qualified name, a dot, the RPC name, then True or False.
			string cacheKey = type.AssemblyQualifiedName + "." + name + isStatic;
			MethodInfo[] found;
			if (rpcCache.TryGetValue(cacheKey, out found))
				return found;
			var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
			var list = new List<MethodInfo>();
			// Walks declared methods up the base chain, stopping at MonoBehaviour, so each
			// inherited receiver is found once; the attribute is matched by type name, so any
			// attribute named RPC counts.
			for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				list.AddRange(t.GetMethods(flags).Where(m => m.Name == name && m.GetCustomAttributes(true).Any(a => a.GetType().Name == "RPC" || a.GetType().Name == "RPCAttribute")));
			return rpcCache[cacheKey] = list.ToArray();
		}

		// Calls one receiver when the arguments fit its parameters; returns 1 if called.
		static int Invoke(MethodInfo method, object target, object[] args, LobbyMessageInfo info)
		{
			var parameters = method.GetParameters();
			// Example: a receiver taking (string, LobbyMessageInfo) sent one argument gets that
			// string and the sender info; sent two, it is skipped.
			bool wantsInfo = parameters.Length > 0 && parameters[parameters.Length - 1].ParameterType == typeof(LobbyMessageInfo);
			int count = parameters.Length - (wantsInfo ? 1 : 0);
			if (count != args.Length)
			{
				Log.Warning(LogFlags.BadMessage, "RPC ", method.Name, " takes ", count, " arguments but got ", args.Length);
				return 0;
			}
			var values = new object[parameters.Length];
			for (int i = 0; i < count; i++)
				values[i] = ConvertTo(args[i], parameters[i].ParameterType);
			if (wantsInfo)
				values[count] = info;
			try
			{
				method.Invoke(target, values);
			}
			catch (TargetInvocationException e)
			{
				UnityEngine.Debug.LogError("uLobby: RPC " + method.Name + " failed: " + e.InnerException);
			}
			// A receiver that throws is logged but still counts as called.
			return 1;
		}

		static object ConvertTo(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value))
				return value;
			// Enums go through their underlying type, so a decoded integer becomes the enum value;
			// other mismatches use Convert.ChangeType, which throws when no conversion exists, and
			// Process logs that.
			if (type.IsEnum)
				return Enum.ToObject(type, Convert.ChangeType(value, Enum.GetUnderlyingType(type)));
			return Convert.ChangeType(value, type);
		}

		// Sends a callback message (uLobby_On...) to the listeners that have it, with the argument if it takes one.
		static void Notify(string message, params object[] args)
		{
			foreach (var listener in listeners.ToList())
			{
				if (listener == null)
					continue;
				for (var t = listener.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					// The first type up the chain that declares the method wins, so a subclass's
					// method hides its base's.
					var method = t.GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
					if (method == null)
						continue;
					// Arguments are passed only when the counts match; otherwise the method is
					// called with none, and a mismatch there is caught by Guard.
					Guard(() => method.Invoke(listener, method.GetParameters().Length == args.Length ? args : new object[0]));
					break;
				}
			}
		}
	}
}
