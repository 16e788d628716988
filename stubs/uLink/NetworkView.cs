// Stand-in for uLink (networking library): NetworkView, uLink.MonoBehaviour, and the global-namespace uLinkNetworkView
// component, uLinkExtensions and uLinkRegisterPrefabs.
// A view made by Network.Instantiate gets its id, owner and role from the server. A view placed in a scene gets an
// id from its GameObject's name (the same name on server and client pairs them; equal names are told apart by the
// order they wake in), or the one the scene builder gives with SetManualViewID; it is owned by the server.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace uLink
{
	public class NetworkView : UnityEngine.MonoBehaviour
	{
		private NetworkViewID id;
		private NetworkPlayer ownerPlayer = NetworkPlayer.server;
		private NetworkRole spawnRole;
		private bool spawned, creator;
		private BitStream initial;

		public NetworkStateSynchronization stateSynchronization = NetworkStateSynchronization.Unreliable;

		public NetworkViewID viewID { get { return id; } }
		public NetworkPlayer owner { get { return ownerPlayer; } }
		public NetworkRole role
		{
			get
			{
				if (spawned) return spawnRole;
				return Network.isServer ? NetworkRole.Server : Network.isClient ? NetworkRole.Proxy : NetworkRole.Disconnected;
			}
		}
		public bool isMine { get { return ownerPlayer == Network.player; } }
		public bool isCreator { get { return spawned ? creator : Network.isServer; } }
		public BitStream initialData { get { return initial ?? (initial = new BitStream(new byte[0], false)); } }

		public void RPC(string rpcName, RPCMode mode, params object[] args) { Network.RPC(this, rpcName, mode, args); }
		public void RPC<T>(string rpcName, RPCMode mode, T arg) { Network.RPC(this, rpcName, mode, new object[] { arg }); }

		public static NetworkView Find(NetworkViewID viewID) { return Network.FindView(viewID.id); }
		public static NetworkView[] FindByOwner(NetworkPlayer owner) { return Network.networkViews.Where(v => v.owner == owner && v.spawned).ToArray(); }

		public void SetManualViewID(int manualID)
		{
			spawned = false;
			ownerPlayer = NetworkPlayer.server;
			Network.Register(this, manualID);
			id = new NetworkViewID(manualID);
		}

		internal void Spawned(Network.Spawn s)
		{
			s.taken = true;
			Network.Register(this, s.id);
			id = new NetworkViewID(s.id);
			ownerPlayer = new NetworkPlayer(s.owner);
			spawnRole = s.role;
			creator = s.creator;
			spawned = true;
			initial = new BitStream(s.data, false);
		}

		protected void Awake()
		{
			if (Network.spawning != null && !Network.spawning.taken) { Spawned(Network.spawning); return; }
			if (Network.spawning != null) return;
			uint h = 2166136261;
			foreach (char c in gameObject.name) h = (h ^ c) * 16777619;
			int n = (int)(h % 999999) + 1;
			while (Network.FindView(n) != null) n = n % 999999 + 1;
			SetManualViewID(n);
		}

		protected void OnDestroy() { Network.Unregister(this); }
	}

	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		public new NetworkView networkView { get { return GetComponent<NetworkView>(); } }
	}
}

public class uLinkNetworkView : uLink.NetworkView
{
}

public static class uLinkExtensions
{
	public static uLinkNetworkView uLinkNetworkView(this Component component) { return component.GetComponent<uLinkNetworkView>(); }
	public static uLinkNetworkView uLinkNetworkView(this GameObject go) { return go.GetComponent<uLinkNetworkView>(); }
}

// Put on a scene object: the prefabs that Network.Instantiate messages name, looked up by their name.
public class uLinkRegisterPrefabs : UnityEngine.MonoBehaviour
{
	public List<GameObject> prefabs = new List<GameObject>();
}
