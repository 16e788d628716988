// Stand-in for uLink (networking library): Network, one peer per process (an authoritative server or a client) over
// TCP on this machine. Sockets are read and messages handled on the main thread, in EngineLoop.BeforeFrame.
// Frames: int32 length, then a BitStream: message kind byte and its fields.
// Network.Instantiate sends each client the name of its prefab (owner or proxy); the client takes the prefab of that
// name from the scene's uLinkRegisterPrefabs components, else Resources.Load(name). A host makes a prefab an asset
// (out of the scene) with Resources.Register(name, gameObject).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine;

namespace uLink
{
	public static class Network
	{
		private enum Msg : byte { Hello = 1, Welcome, Refuse, Bye, Instantiate, Rpc, Sync }

		internal sealed class PlayerInfo
		{
			public BitStream loginData = new BitStream(new byte[0], false);
			public object localData;
			public IPEndPoint endpoint;
		}

		private sealed class Link
		{
			public Socket socket;
			public byte[] rx = new byte[8192];
			public int rxLength;
			public int player = -1;
			public bool approved, closed, said, gone;
			public readonly List<byte> tx = new List<byte>();
		}

		// What a late joiner is sent: the objects made with Instantiate and the buffered RPCs, in order.
		private sealed class Buffered
		{
			public Msg kind;
			public int view, owner, sender, group;
			public RPCMode mode;
			public string name, proxyName, ownerName;
			public Vector3 position;
			public Quaternion rotation;
			public byte[] data;
		}

		internal sealed class Spawn
		{
			public int id, owner;
			public NetworkRole role;
			public bool creator, taken;
			public byte[] data;
		}

		private static Socket listener;
		private static Link server; // a client's link to its server
		private static Task connecting;
		private static byte[] hello;
		private static IPEndPoint serverEndpoint;
		private static int maxConnections, myId = -1, nextPlayer = 1, nextView = 1000000;
		private static float lastSync = float.MinValue;
		private static readonly Dictionary<int, Link> clients = new Dictionary<int, Link>();
		private static readonly List<Link> joining = new List<Link>();
		private static readonly Dictionary<int, PlayerInfo> players = new Dictionary<int, PlayerInfo>();
		internal static readonly Dictionary<int, NetworkView> views = new Dictionary<int, NetworkView>();
		private static readonly List<Buffered> buffer = new List<Buffered>();
		private static readonly Queue<(Msg, BitStream)> held = new Queue<(Msg, BitStream)>();
		private static readonly List<Action> later = new List<Action>();
		internal static Spawn spawning;

		public static NetworkStatus status { get; private set; }
		public static bool isServer { get { return listener != null; } }
		public static bool isClient { get { return server != null && status == NetworkStatus.Connected; } }
		/// <summary>
		/// Stored only: nothing here reads it, so the server always acts as the authority whatever
		/// the value, unlike uLink, where this setting changes what clients may do.
		/// </summary>
		public static bool isAuthoritativeServer { get; set; }
		public static bool isMessageQueueRunning { get; set; } = true;
		public static float sendRate { get; set; } = 15f;
		public static int listenPort { get; private set; }
		public static NetworkConfig config { get; } = new NetworkConfig();
		public static NetworkEmulation emulation { get; } = new NetworkEmulation();
		public static NetworkPlayer player { get { return new NetworkPlayer(isServer ? 0 : myId); } }
		public static NetworkView[] networkViews { get { return views.Values.Where(Live).ToArray(); } }

		public static NetworkConnectionError InitializeServer(int maximumConnections, int listenPort)
		{
			if (status != NetworkStatus.Disconnected) return NetworkConnectionError.AlreadyConnectedToServer;
			try
			{
				listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				listener.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
				// Binding to loopback lets only peers on this machine connect, unlike uLink, which
				// also accepts clients from other hosts.
				listener.Bind(new IPEndPoint(IPAddress.Loopback, listenPort));
				listener.Listen(Math.Max(maximumConnections, 1));
				listener.Blocking = false;
			}
			catch (SocketException e)
			{
				Debug.LogError("uLink: can't listen on port " + listenPort + ": " + e.Message);
				listener?.Dispose();
				listener = null;
				return NetworkConnectionError.CreateSocketOrThreadFailure;
			}
			Network.listenPort = ((IPEndPoint)listener.LocalEndPoint).Port;
			maxConnections = maximumConnections;
			myId = 0;
			nextPlayer = 1;
			lastSync = float.MinValue;
			players.Clear();
			players[0] = new PlayerInfo { endpoint = (IPEndPoint)listener.LocalEndPoint };
			status = NetworkStatus.Connected;
			Hook();
			later.Add(() => SendToAll("uLink_OnServerInitialized"));
			return NetworkConnectionError.NoError;
		}

		public static NetworkConnectionError Connect(string host, int remotePort, string password, params object[] loginData)
		{
			if (status != NetworkStatus.Disconnected) return NetworkConnectionError.AlreadyConnectedToServer;
			var s = new BitStream(false);
			s.WriteByte((byte)Msg.Hello);
			s.Write(password);
			var login = new BitStream(false);
			foreach (object v in loginData ?? new object[0]) login.WriteValue(v == null ? typeof(object) : v.GetType(), v, new object[0]);
			s.Write(login._data);
			hello = s._data;
			status = NetworkStatus.Connecting;
			players.Clear();
			Hook();
			try
			{
				IPAddress[] addresses = Dns.GetHostAddresses(host);
				IPAddress address = addresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? addresses[0];
				serverEndpoint = new IPEndPoint(address, remotePort);
				server = new Link { socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp), player = 0 };
				connecting = server.socket.ConnectAsync(serverEndpoint);
			}
			catch (Exception e)
			{
				Debug.LogWarning("uLink: can't connect to " + host + ":" + remotePort + ": " + e.Message);
				later.Add(() => FailConnect(NetworkConnectionError.ConnectionFailed));
			}
			return NetworkConnectionError.NoError;
		}

		public static void Disconnect()
		{
			if (isServer)
			{
				foreach (Link c in clients.Values.Concat(joining).ToList()) { Send(c, Bye()); Close(c); }
				clients.Clear();
				joining.Clear();
				listener.Dispose();
				listener = null;
				buffer.Clear();
				held.Clear();
				status = NetworkStatus.Disconnected;
				myId = -1;
				SendToAll("uLink_OnServerUninitialized");
			}
			else if (server != null)
			{
				bool wasConnected = status == NetworkStatus.Connected;
				Send(server, Bye());
				Close(server);
				server = null;
				connecting = null;
				held.Clear();
				status = NetworkStatus.Disconnected;
				myId = -1;
				if (wasConnected) SendToAll("uLink_OnDisconnectedFromServer", NetworkDisconnection.Disconnected);
			}
		}

		public static void CloseConnection(NetworkPlayer target, bool sendDisconnectionNotification)
		{
			if (!isServer) { if (target.id == 0) Disconnect(); return; }
			if (!clients.TryGetValue(target.id, out Link c)) return;
			if (sendDisconnectionNotification) Send(c, Bye());
			Close(c);
			Dropped(c);
		}

		public static GameObject Instantiate(NetworkPlayer owner, UnityEngine.Object proxyPrefab, UnityEngine.Object ownerPrefab, UnityEngine.Object serverPrefab, Vector3 position, Quaternion rotation, int group, params object[] initialData)
		{
			if (!isServer)
			{
				Debug.LogError("uLink: only the authoritative server instantiates network objects");
				return null;
			}
			var s = new BitStream(false);
			foreach (object v in initialData ?? new object[0]) s.WriteValue(v == null ? typeof(object) : v.GetType(), v, new object[0]);
			var b = new Buffered
			{
				kind = Msg.Instantiate, view = nextView++, owner = owner.id, group = group, position = position, rotation = rotation,
				proxyName = proxyPrefab == null ? null : proxyPrefab.name, ownerName = ownerPrefab == null ? null : ownerPrefab.name,
				data = s._data
			};
			buffer.Add(b);
			foreach (Link c in clients.Values.Where(c => c.approved).ToList()) Send(c, InstantiateMessage(b, c.player));
			return SpawnCopy(serverPrefab, b, NetworkRole.Server, true);
		}

		// ---- the engine-loop side: accept, read, dispatch, sync ----

		private static void Hook()
		{
			EngineLoop.BeforeFrame -= Poll;
			EngineLoop.BeforeFrame += Poll;
		}

		private static void Poll()
		{
			if (later.Count > 0)
			{
				var now = later.ToList();
				later.Clear();
				foreach (Action a in now) a();
			}
			if (connecting != null && connecting.IsCompleted && server != null)
			{
				Task t = connecting;
				connecting = null;
				if (t.IsFaulted || t.IsCanceled) { FailConnect(NetworkConnectionError.ConnectionFailed); return; }
				server.socket.NoDelay = true;
				server.socket.Blocking = false;
				Send(server, hello);
			}
			if (listener != null)
			{
				while (listener != null && listener.Poll(0, SelectMode.SelectRead))
				{
					Socket s;
					try { s = listener.Accept(); } catch (SocketException) { break; }
					s.Blocking = false;
					s.NoDelay = true;
					joining.Add(new Link { socket = s });
				}
				foreach (Link c in clients.Values.Concat(joining).ToList()) Receive(c);
			}
			else if (server != null && connecting == null) Receive(server);
			foreach (Link c in clients.Values.Concat(joining).Append(server).Where(c => c != null).ToList()) Flush(c);
			while (isMessageQueueRunning && held.Count > 0)
			{
				var (kind, s) = held.Dequeue();
				Handle(kind, s, null);
			}
			SyncOut();
		}

		private static void Receive(Link c)
		{
			if (c.gone) return;
			if (!c.closed)
			{
				try
				{
					while (c.socket.Available > 0)
					{
						if (c.rxLength == c.rx.Length) Array.Resize(ref c.rx, c.rx.Length * 2);
						c.rxLength += c.socket.Receive(c.rx, c.rxLength, c.rx.Length - c.rxLength, SocketFlags.None);
					}
					if (c.socket.Poll(0, SelectMode.SelectRead) && c.socket.Available == 0) c.closed = true;
				}
				catch (Exception) { c.closed = true; }
			}
			int at = 0;
			while (c.rxLength - at >= 4)
			{
				int n = BitConverter.ToInt32(c.rx, at);
				if (c.rxLength - at - 4 < n) break;
				var s = new BitStream(c.rx.AsSpan(at + 4, n).ToArray(), false);
				at += 4 + n;
				Msg kind = (Msg)s.ReadByte();
				if (kind == Msg.Instantiate || kind == Msg.Rpc || kind == Msg.Sync)
				{
					if (isMessageQueueRunning && held.Count == 0) Handle(kind, s, c);
					else held.Enqueue((kind, s));
				}
				else Handle(kind, s, c);
				if (c.said || c.gone) break;
			}
			Buffer.BlockCopy(c.rx, at, c.rx, 0, c.rxLength - at);
			c.rxLength -= at;
			if ((c.closed || c.said) && (c == server || clients.ContainsValue(c) || joining.Contains(c))) Dropped(c);
		}

		private static void Handle(Msg kind, BitStream s, Link from)
		{
			switch (kind)
			{
				case Msg.Hello when isServer && from != null && from.player < 0:
					// The password is read but never compared, so any client reaches approval,
					// unlike uLink, which refuses a client whose password differs from the
					// server's incoming password.
					Hello(from, s.Read<string>(), s.Read<byte[]>());
					break;
				case Msg.Welcome when server != null:
					myId = s.Read<int>();
					Info(myId).localData = s.Read<object>();
					Info(myId).endpoint = (IPEndPoint)server.socket.LocalEndPoint;
					status = NetworkStatus.Connected;
					SendToAll("uLink_OnConnectedToServer", serverEndpoint);
					break;
				case Msg.Refuse when server != null:
					server.said = true;
					Close(server);
					FailConnect((NetworkConnectionError)s.Read<int>());
					break;
				case Msg.Bye:
					if (from != null) from.said = true;
					break;
				case Msg.Instantiate when !isServer:
				{
					var b = new Buffered { view = s.Read<int>(), owner = s.Read<int>(), ownerName = s.Read<string>(), position = s.Read<Vector3>(), rotation = s.Read<Quaternion>(), group = s.Read<int>(), data = s.Read<byte[]>() };
					GameObject prefab = FindPrefab(b.ownerName);
					if (prefab == null) Debug.LogError("uLink: no registered prefab named " + b.ownerName);
					else SpawnCopy(prefab, b, b.owner == myId ? NetworkRole.Owner : NetworkRole.Proxy, false);
					break;
				}
				case Msg.Rpc:
				{
					int view = s.Read<int>(), sender = s.Read<int>();
					var mode = (RPCMode)s.Read<byte>();
					string name = s.Read<string>();
					byte[] args = s.Read<byte[]>();
					if (isServer) sender = from?.player ?? sender;
					Route(view, sender, mode, name, args);
					break;
				}
				case Msg.Sync when !isServer:
				{
					NetworkView view = FindView(s.Read<int>());
					bool own = s.Read<bool>();
					byte[] data = s.Read<byte[]>();
					if (view == null) break;
					var info = new NetworkMessageInfo(NetworkPlayer.server, view);
					var stream = new BitStream(data, false);
					foreach (UnityEngine.MonoBehaviour mb in view.GetComponents<UnityEngine.MonoBehaviour>())
						Call(mb, own ? "uLink_OnSerializeNetworkViewOwner" : "uLink_OnSerializeNetworkView", stream, info);
					break;
				}
			}
		}

		private static void Hello(Link c, string password, byte[] login)
		{
			joining.Remove(c);
			if (clients.Count >= maxConnections)
			{
				Send(c, Frame(Msg.Refuse, s => s.Write((int)NetworkConnectionError.ConnectionFailed)));
				Close(c);
				return;
			}
			c.player = nextPlayer++;
			clients[c.player] = c;
			players[c.player] = new PlayerInfo { loginData = new BitStream(login, false), endpoint = (IPEndPoint)c.socket.RemoteEndPoint };
			var approval = new NetworkPlayerApproval(new NetworkPlayer(c.player));
			if (!SendToAll("uLink_OnPlayerApproval", approval)) approval.Approve();
		}

		internal static void Approve(NetworkPlayer p, object localData)
		{
			if (!clients.TryGetValue(p.id, out Link c) || c.approved) return;
			c.approved = true;
			Info(p.id).localData = localData;
			Send(c, Frame(Msg.Welcome, s => { s.Write(p.id); s.Write<object>(localData); }));
			foreach (Buffered b in buffer.ToList())
			{
				if (b.kind == Msg.Instantiate) Send(c, InstantiateMessage(b, p.id));
				else if (Targets(b.mode, b.sender, OwnerOf(b.view), p.id)) Send(c, RpcMessage(b.view, b.sender, b.mode, b.name, b.data));
			}
			Info(p.id).loginData.Rewind();
			SendToAll("uLink_OnPlayerConnected", p);
		}

		internal static void Deny(NetworkPlayer p, NetworkConnectionError error)
		{
			if (!clients.TryGetValue(p.id, out Link c)) return;
			Send(c, Frame(Msg.Refuse, s => s.Write((int)error)));
			Close(c);
			clients.Remove(p.id);
			players.Remove(p.id);
		}

		private static void Dropped(Link c)
		{
			Close(c);
			if (c == server)
			{
				bool wasConnected = status == NetworkStatus.Connected;
				server = null;
				held.Clear();
				status = NetworkStatus.Disconnected;
				if (wasConnected) SendToAll("uLink_OnDisconnectedFromServer", c.said ? NetworkDisconnection.Disconnected : NetworkDisconnection.LostConnection);
				else SendToAll("uLink_OnFailedToConnect", NetworkConnectionError.ConnectionFailed);
				myId = -1;
				return;
			}
			joining.Remove(c);
			if (c.player < 0 || !clients.Remove(c.player)) return;
			if (c.approved) SendToAll("uLink_OnPlayerDisconnected", new NetworkPlayer(c.player));
			players.Remove(c.player);
		}

		private static void FailConnect(NetworkConnectionError error)
		{
			if (server != null) Close(server);
			server = null;
			connecting = null;
			status = NetworkStatus.Disconnected;
			myId = -1;
			SendToAll("uLink_OnFailedToConnect", error);
		}

		// ---- RPCs ----

		internal static void RPC(NetworkView view, string name, RPCMode mode, object[] args)
		{
			if (status != NetworkStatus.Connected)
			{
				Debug.LogWarning("uLink: RPC " + name + " while not connected");
				return;
			}
			var s = new BitStream(true);
			foreach (object a in args ?? new object[] { null }) s.Write<object>(a);
			Route(view.viewID.id, player.id, mode, name, s._data);
		}

		// p is reached by an RPC sent in mode by sender to a view owned by owner.
		private static bool Targets(RPCMode mode, int sender, int owner, int p)
		{
			switch (mode)
			{
				case RPCMode.Server: return p == 0;
				case RPCMode.Owner: return p == owner;
				case RPCMode.Others: case RPCMode.OthersBuffered: return p != sender;
				case RPCMode.OthersExceptOwner: return p != sender && p != owner;
				default: return true;
			}
		}

		private static int OwnerOf(int view) { NetworkView v = FindView(view); return v != null ? v.owner.id : 0; }

		private static void Route(int view, int sender, RPCMode mode, string name, byte[] args)
		{
			int owner = OwnerOf(view);
			if (isServer)
			{
				if (mode == RPCMode.AllBuffered || mode == RPCMode.OthersBuffered)
					buffer.Add(new Buffered { kind = Msg.Rpc, view = view, sender = sender, mode = mode, name = name, data = args });
				foreach (Link c in clients.Values.Where(c => c.approved && c.player != sender && Targets(mode, sender, owner, c.player)).ToList())
					Send(c, RpcMessage(view, sender, mode, name, args));
				if (Targets(mode, sender, owner, 0)) Invoke(view, name, sender, args);
			}
			else if (sender != myId) Invoke(view, name, sender, args);
			else
			{
				if (Targets(mode, sender, owner, myId)) Invoke(view, name, sender, args);
				if (!(mode == RPCMode.Owner && owner == myId)) Send(server, RpcMessage(view, sender, mode, name, args));
			}
		}

		private static void Invoke(int viewId, string name, int sender, byte[] args)
		{
			NetworkView view = FindView(viewId);
			if (view == null)
			{
				Debug.LogWarning("uLink: RPC " + name + " for unknown view " + viewId);
				return;
			}
			var s = new BitStream(args, true);
			var values = new List<object>();
			while (s.hasMore) values.Add(s.Read<object>());
			var info = new NetworkMessageInfo(new NetworkPlayer(sender), view);
			bool found = false;
			foreach (UnityEngine.MonoBehaviour mb in view.GetComponents<UnityEngine.MonoBehaviour>())
			{
				foreach (MethodInfo m in RpcMethods(mb.GetType(), name))
				{
					ParameterInfo[] ps = m.GetParameters();
					bool withInfo = ps.Length == values.Count + 1 && ps[ps.Length - 1].ParameterType == typeof(NetworkMessageInfo);
					if (ps.Length != values.Count && !withInfo) continue;
					var call = new object[ps.Length];
					for (int i = 0; i < values.Count; i++) call[i] = BitStream.ConvertTo(values[i], ps[i].ParameterType);
					if (withInfo) call[ps.Length - 1] = info;
					found = true;
					Run(m, m.IsStatic ? null : mb, call);
					break;
				}
			}
			if (!found) Debug.LogError("uLink: no [RPC] method " + name + " taking " + values.Count + " arguments on " + view.gameObject.name);
		}

		private static readonly Dictionary<(Type, string), MethodInfo[]> rpcMethods = new Dictionary<(Type, string), MethodInfo[]>();

		private static MethodInfo[] RpcMethods(Type type, string name)
		{
			if (rpcMethods.TryGetValue((type, name), out var found)) return found;
			var list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(UnityEngine.MonoBehaviour); t = t.BaseType)
				list.AddRange(t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.Name == name && m.GetCustomAttributes(true).Any(a => a.GetType().Name == "RPC" || a.GetType().Name == "RPCAttribute")));
			return rpcMethods[(type, name)] = list.ToArray();
		}

		// ---- network instantiation ----

		private static BitStream InstantiateMessage(Buffered b, int to)
		{
			return Frame(Msg.Instantiate, s =>
			{
				s.Write(b.view); s.Write(b.owner); s.Write(to == b.owner ? b.ownerName : b.proxyName);
				s.Write(b.position); s.Write(b.rotation); s.Write(b.group); s.Write(b.data);
			});
		}

		private static GameObject SpawnCopy(UnityEngine.Object prefab, Buffered b, NetworkRole role, bool creator)
		{
			if (prefab == null) return null;
			var spawn = new Spawn { id = b.view, owner = b.owner, role = role, creator = creator, data = b.data };
			GameObject go;
			spawning = spawn;
			try { go = (GameObject)UnityEngine.Object.Instantiate(prefab, b.position, b.rotation); }
			finally { spawning = null; }
			NetworkView view = go.GetComponent<NetworkView>() ?? go.AddComponent<uLinkNetworkView>();
			view.Spawned(spawn);
			var info = new NetworkMessageInfo(NetworkPlayer.server, view);
			foreach (UnityEngine.MonoBehaviour mb in go.GetComponents<UnityEngine.MonoBehaviour>())
			{
				view.initialData.Rewind();
				Call(mb, "uLink_OnNetworkInstantiate", info);
			}
			return go;
		}

		private static GameObject FindPrefab(string name)
		{
			if (name == null) return null;
			foreach (uLinkRegisterPrefabs r in UnityEngine.Object.FindObjectsOfType(typeof(uLinkRegisterPrefabs)))
				if (r.prefabs != null)
					foreach (GameObject p in r.prefabs)
						if (p != null && p.name == name) return p;
			return Resources.Load(name) as GameObject;
		}

		internal static void Register(NetworkView view, int id)
		{
			if (views.TryGetValue(view.viewID.id, out var old) && old == view) views.Remove(view.viewID.id);
			if (id != 0) views[id] = view;
		}

		internal static void Unregister(NetworkView view)
		{
			int id = view.viewID.id;
			if (!views.TryGetValue(id, out var v) || v != view) return;
			views.Remove(id);
			if (isServer) buffer.RemoveAll(b => b.view == id);
		}

		internal static NetworkView FindView(int id) { return views.TryGetValue(id, out var v) && Live(v) ? v : null; }

		// A view of a prefab (an asset, out of the scene) or of a destroyed object doesn't count.
		private static bool Live(NetworkView v) { return v != null && v.gameObject.inScene; }

		// ---- state sync: the server writes its views at sendRate, each client reads them ----

		private static void SyncOut()
		{
			if (!isServer || sendRate <= 0 || (Time.time >= lastSync && Time.time - lastSync < 1f / sendRate - 1e-4f)) return;
			lastSync = Time.time;
			var to = clients.Values.Where(c => c.approved).ToList();
			if (to.Count == 0) return;
			foreach (NetworkView view in networkViews)
			{
				if (view.stateSynchronization == NetworkStateSynchronization.Off) continue;
				byte[] proxy = null, own = null;
				foreach (Link c in to)
				{
					bool toOwner = c.player == view.owner.id && Write(view, "uLink_OnSerializeNetworkViewOwner", ref own);
					if (!toOwner && !Write(view, "uLink_OnSerializeNetworkView", ref proxy)) continue;
					byte[] data = toOwner ? own : proxy;
					Send(c, Frame(Msg.Sync, s => { s.Write(view.viewID.id); s.Write(toOwner); s.Write(data); }));
				}
			}
		}

		private static bool Write(NetworkView view, string method, ref byte[] data)
		{
			if (data != null) return data.Length > 0;
			var s = new BitStream(false);
			var info = new NetworkMessageInfo(NetworkPlayer.server, view);
			bool any = false;
			foreach (UnityEngine.MonoBehaviour mb in view.GetComponents<UnityEngine.MonoBehaviour>()) any |= Call(mb, method, s, info);
			data = any ? s._data : new byte[0];
			return any;
		}

		// ---- players ----

		internal static PlayerInfo Info(int id)
		{
			if (!players.TryGetValue(id, out PlayerInfo p)) players[id] = p = new PlayerInfo();
			return p;
		}

		internal static bool IsConnected(int id)
		{
			if (isServer) return id == 0 || (clients.TryGetValue(id, out Link c) && c.approved && !c.closed);
			return isClient && (id == 0 || id == myId);
		}

		internal static IPEndPoint EndpointOf(int id)
		{
			if (id == 0) return isServer ? (IPEndPoint)listener.LocalEndPoint : serverEndpoint;
			return players.TryGetValue(id, out PlayerInfo p) ? p.endpoint : null;
		}

		// ---- messages to scripts ----

		// Calls the method of that name on every script in the scene; true when some script has it.
		internal static bool SendToAll(string name, params object[] args)
		{
			bool any = false;
			foreach (UnityEngine.MonoBehaviour mb in UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.MonoBehaviour)))
				if (mb != null) any |= Call(mb, name, args);
			return any;
		}

		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		internal static bool Call(UnityEngine.MonoBehaviour target, string name, params object[] args)
		{
			Type type = target.GetType();
			if (!messages.TryGetValue((type, name), out MethodInfo m))
			{
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= args.Length);
				messages[(type, name)] = m;
			}
			if (m == null) return false;
			Run(m, target, args.Take(m.GetParameters().Length).ToArray());
			return true;
		}

		private static void Run(MethodInfo m, object target, object[] args)
		{
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException.ToString()); }
		}

		// ---- sending ----

		private static BitStream Frame(Msg kind, Action<BitStream> body)
		{
			var s = new BitStream(false);
			s.WriteByte((byte)kind);
			body(s);
			return s;
		}

		private static BitStream Bye() { return Frame(Msg.Bye, s => { }); }

		private static BitStream RpcMessage(int view, int sender, RPCMode mode, string name, byte[] args)
		{
			return Frame(Msg.Rpc, s => { s.Write(view); s.Write(sender); s.Write((byte)mode); s.Write(name); s.Write(args); });
		}

		private static void Send(Link c, BitStream s) { Send(c, s._data); }

		// Sockets don't block: what the peer can't take yet waits in the link and goes out at the next frames.
		private static void Send(Link c, byte[] data)
		{
			if (c == null || c.closed) return;
			var frame = new byte[data.Length + 4];
			BitConverter.GetBytes(data.Length).CopyTo(frame, 0);
			data.CopyTo(frame, 4);
			c.tx.AddRange(frame);
			Flush(c);
		}

		private static void Flush(Link c)
		{
			if (c.closed || c.tx.Count == 0 || (c == server && connecting != null)) return;
			try
			{
				byte[] pending = c.tx.ToArray();
				int sent = c.socket.Send(pending, 0, pending.Length, SocketFlags.None, out SocketError error);
				if (error != SocketError.Success && error != SocketError.WouldBlock) { c.closed = true; return; }
				c.tx.RemoveRange(0, Math.Max(sent, 0));
			}
			catch (Exception) { c.closed = true; }
		}

		private static void Close(Link c)
		{
			c.closed = c.gone = true;
			try { c.socket.Shutdown(SocketShutdown.Both); } catch (Exception) { }
			c.socket.Dispose();
		}
	}
}
