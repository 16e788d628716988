// Stand-in for uLink (networking library): the small value types, enums, settings and log of the library.
using System;
using System.Collections.Generic;
using System.Net;
using UnityEngine;

namespace uLink
{
	public enum NetworkConnectionError { NoError, ConnectionFailed, AlreadyConnectedToServer, CreateSocketOrThreadFailure }
	public enum NetworkDisconnection { Disconnected, LostConnection }
	public enum NetworkStatus { Disconnected, Connecting, Connected }
	public enum NetworkRole { Disconnected, Server, Owner, Proxy }
	public enum RPCMode : byte { Server, Owner, Others, OthersBuffered, OthersExceptOwner, All, AllBuffered }
	/// <summary>
	/// Unreliable state still goes over TCP here, so no update is lost or reordered, unlike uLink,
	/// where unreliable updates may be.
	/// </summary>
	public enum NetworkStateSynchronization { Off, Unreliable }
	public enum NetworkLogFlags { None }
	public enum NetworkLogLevel { Off, Info }

	public struct NetworkViewID
	{
		public readonly int id;
		public NetworkViewID(int id) { this.id = id; }
		public static bool operator ==(NetworkViewID a, NetworkViewID b) { return a.id == b.id; }
		public static bool operator !=(NetworkViewID a, NetworkViewID b) { return a.id != b.id; }
		public override bool Equals(object o) { return o is NetworkViewID v && v.id == id; }
		public override int GetHashCode() { return id; }
		public override string ToString() { return "ViewID " + id; }
	}

	// A peer: 0 is the server, 1.. the clients in the order they joined; -1 is no one.
	public struct NetworkPlayer
	{
		public readonly int id;
		public NetworkPlayer(int id) { this.id = id; }
		public static NetworkPlayer server { get { return new NetworkPlayer(0); } }
		public bool isServer { get { return id == 0; } }
		public bool isClient { get { return id > 0; } }
		public bool isConnected { get { return Network.IsConnected(id); } }
		public IPEndPoint endpoint { get { return Network.EndpointOf(id); } }
		public BitStream loginData { get { return Network.Info(id).loginData; } }
		public object localData { get { return Network.Info(id).localData; } set { Network.Info(id).localData = value; } }
		public static bool operator ==(NetworkPlayer a, NetworkPlayer b) { return a.id == b.id; }
		public static bool operator !=(NetworkPlayer a, NetworkPlayer b) { return a.id != b.id; }
		public override bool Equals(object o) { return o is NetworkPlayer p && p.id == id; }
		public override int GetHashCode() { return id; }
		public override string ToString() { return id == 0 ? "Server" : "Player " + id + " (" + endpoint + ")"; }
	}

	public class NetworkMessageInfo
	{
		public NetworkMessageInfo(NetworkPlayer sender, NetworkView networkView)
		{
			this.sender = sender;
			this.networkView = networkView;
		}
		public NetworkPlayer sender { get; private set; }
		public NetworkView networkView { get; private set; }
	}

	// Given to the server's scripts in uLink_OnPlayerApproval; the player is in once Approve is called.
	public class NetworkPlayerApproval
	{
		internal bool answered;
		internal NetworkPlayerApproval(NetworkPlayer player) { this.player = player; }
		public NetworkPlayer player { get; private set; }
		public BitStream loginData { get { return player.loginData; } }

		public void Approve(params object[] localData)
		{
			if (answered) return;
			answered = true;
			Network.Approve(player, localData == null || localData.Length == 0 ? null : localData.Length == 1 ? localData[0] : localData);
		}

		public void Deny(NetworkConnectionError error)
		{
			if (answered) return;
			answered = true;
			Network.Deny(player, error);
		}
	}

	/// <summary>
	/// Neither value is read here: no pings are sent, and a link ends only when its socket closes
	/// or fails, never by timeout, unlike uLink.
	/// </summary>
	public class NetworkConfig
	{
		public float timeoutDelay { get; set; }
		public float timeBetweenPings { get; set; }
	}

	// Recorded only: the transport is TCP on this machine, it neither drops nor delays.
	public class NetworkEmulation
	{
		public float chanceOfLoss { get; set; }
		public float minLatency { get; set; }
		public float maxLatency { get; set; }
	}

	public static class MasterServer
	{
		public static bool dedicatedServer { get; set; }
	}

	public static class NetworkLog
	{
		private static readonly Dictionary<NetworkLogFlags, NetworkLogLevel> levels = new Dictionary<NetworkLogFlags, NetworkLogLevel>();

		public static void SetLevel(NetworkLogFlags flags, NetworkLogLevel level) { levels[flags] = level; }

		public static void Info(NetworkLogFlags flags, params object[] args)
		{
			if (levels.TryGetValue(flags, out var level) && level >= NetworkLogLevel.Info) Debug.Log(string.Concat(args));
		}
	}
}
