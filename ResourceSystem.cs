using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using uGameDB;
using uLink;
using uLobby;
using BitStream = uLink.BitStream;

/// <summary>
/// Keeps the shared resources. The lobby loads and saves them in the database and pushes their
/// values to registered peers. Servers and clients only ask the lobby to register them.
/// </summary>
internal sealed class ResourceSystem : IService
{
    /// <summary>
    /// Runs once, before the type is first used. It registers the codec, hooks peer disconnects and
    /// adds the single manager instance to the lobby.
    /// </summary>
    static ResourceSystem()
    {
        // Make Bitstream codec available for resource synchronization values.
        uGameDB.BitStreamCodec.AddAndMakeArray<BitStream>(Deserialize, Serialize);

        // Drops a disconnected peer from every resource so later synchronizations are not sent to
        // it.
        Lobby.OnPeerDisconnected += DeregisterPeerResources;

        Lobby.AddManager(new ResourceSystem());
    }

    /// <summary>
    /// All mutable state lives in one object so Stop can replace it with a single assignment.
    /// </summary>
    private sealed class ResourceState
    {
        public Dictionary<string, ISynchronizedResource> Resources = new Dictionary<string, ISynchronizedResource>();
        /// <summary>
        /// A key can be present here before a resource with that key exists. Lists are never left
        /// empty, because the last deregistration removes the key.
        /// </summary>
        public Dictionary<string, List<LobbyPeer>> ResourcePeers = new Dictionary<string, List<LobbyPeer>>();
        public List<ISynchronizedResource> ActiveResources = new List<ISynchronizedResource>();
        /// <summary>
        /// Subset of resources whose value is in sync. Only these accept delta synchronizations.
        /// </summary>
        public List<ISynchronizedResource> SynchronizedResources = new List<ISynchronizedResource>();
        public Bucket Database = new Bucket("uLobbyResources");
        /// <summary>
        /// Keyed by the request object so the callback can find its resource. Entries are removed
        /// on completion and on failure.
        /// </summary>
        public Dictionary<GetRequest, ISynchronizedResource> PendingGetRequests = new Dictionary<GetRequest, ISynchronizedResource>();
        public Dictionary<SetRequest<BitStream>, ISynchronizedResource> PendingSetRequests = new Dictionary<SetRequest<BitStream>, ISynchronizedResource>();
    }

    private static ResourceState g_data = new ResourceState();

    // IService implementation.
    void IService.Start()
    {
        uLobby.Log.Debug(LogFlags.Resource, "Starting resource system");

        if (Lobby.isLobby)
        {
            // Now that everything is loaded...
            foreach (ISynchronizedResource resource in g_data.ActiveResources)
                SynchronizeResource(resource);
        }
        else
        {
            // Every resource counts as out of sync until the lobby sends a value again after the
            // registrations below.
            g_data.SynchronizedResources.Clear();

            SendAllRegistrations();
        }
    }

    // IService implementation.
    void IService.Stop()
    {
        // Peer registrations, active and in-sync lists and pending requests are dropped. Only the
        // resource objects carry over to the next Start.
        Dictionary<string, ISynchronizedResource> resources = g_data.Resources; // Preserve resources.

        g_data = new ResourceState();

        g_data.Resources = resources;

        uLobby.Log.Debug(LogFlags.Resource, "Resource system stopped");
    }

    // Shares a resource: the lobby keeps its value and sends it to the peers registered with it, a server or
    // client registers with the lobby for it. On the lobby a repeated call sends the current value again.
    internal static void AddResource(ISynchronizedResource resource)
    {
        if (!g_data.Resources.ContainsKey(resource.ID.Key))
            g_data.Resources[resource.ID.Key] = resource;
        // Stop keeps the resources but not the active list, so one added again after a restart is active again.
        if (!g_data.ActiveResources.Contains(resource))
            g_data.ActiveResources.Add(resource);

        if (Lobby.isLobby)
            SynchronizeResource(resource);
        else if (Lobby.isConnected)
            SendRegistration(resource);
    }

    // Send a request to the lobby to have it synchronize this resource.
    internal static void SendRegistration(ISynchronizedResource resource)
    {
        Check.DebugAssert(Lobby.isServer || Lobby.isClient,
            "Only servers and clients can send resource registration requests");

        uLobby.Log.Debug(LogFlags.Resource, "Sending resource registration for resource ", Names(resource));

        // Send this information to the lobby, since only the lobby is allowed to
        // send the resource value.
        Lobby.SendMessage(
            Protocol.ResourceMessageCode.ResourceRegistration,
            Lobby.lobby,
            resource.ID.Key);
    }

    // Register with the lobby all registered resources.
    internal static void SendAllRegistrations()
    {
        uLobby.Log.Info(LogFlags.Resource, "Registering ", g_data.ActiveResources.Count.FormatCount("active resource"));

        // For each one, send a registration request to the lobby.
        foreach (ISynchronizedResource resource in g_data.ActiveResources)
            SendRegistration(resource);
    }

    // Peer wants to be synchronized for a resource.
    internal static void HandleRegistration(string key, LobbyMessageInfo info)
    {
        Check.DebugAssert(Lobby.isLobby,
            "Only the lobby can register resources");

        uLobby.Log.Debug(LogFlags.Resource, "Received resource registration for resource \"", key, "\"");

        if (!g_data.ResourcePeers.ContainsKey(key))
        {
            // Register this peer with the resource.
            g_data.ResourcePeers[key] = new List<LobbyPeer>();
        }

        // A repeated registration from the same peer is not added twice, but it still gets a fresh
        // complete synchronization below.
        if (!g_data.ResourcePeers[key].Contains(info.sender))
        {
            uLobby.Log.Debug(LogFlags.Resource, "Registering peer ", info.sender, " with resource \"", key, "\"");

            g_data.ResourcePeers[key].Add(info.sender);
        }

        // Perform the first synchronization of the resource to this peer.
        
        if (g_data.Resources.ContainsKey(key))
            SendResourceCompleteSynchronization(g_data.Resources[key], info.sender);
        else
            // This peer will receive the resource when we register it.
            uLobby.Log.Debug(LogFlags.Resource, "No resource \"", key, "\" found in the lobby, cannot synchronize registered resource yet");
    }

    // Remove a peer's registration.
    private static void DeregisterPeerResource(string key, LobbyPeer peer)
    {
        // Give some assertion that the peer is registered.
        Check.DebugAssert(g_data.ResourcePeers.ContainsKey(key),
            "No peer is registered with resource to deregister");

        // Callers must pass a key under which the peer is registered. Without the entry, the
        // lookup throws.
        Check.DebugAssert(g_data.ResourcePeers[key].Contains(peer),
            "Peer is not registered with resource");

        uLobby.Log.Debug(LogFlags.Resource, "Deregistering peer ", peer, " from resource \"", key, "\"");

        g_data.ResourcePeers[key].Remove(peer);

        // Keeps the rule that ContainsKey means at least one registered peer, which
        // SendSynchronization relies on.
        if (g_data.ResourcePeers[key].Count == 0)
            g_data.ResourcePeers.Remove(key); // Save some memory.
    }

    // Used when peers disconnect from the lobby.
    private static void DeregisterPeerResources(LobbyPeer peer)
    {
        // Find resources where this peer is registered.
        List<string> resourceKeys = new List<string>(
            from p in g_data.ResourcePeers
            where p.Value.Contains(peer)
            select p.Key);

        uLobby.Log.Debug(LogFlags.Resource, "Peer ", peer, " disconnected, deregistering ", resourceKeys.Count.FormatCount("resource"));

        // Remove the peer from these resources.
        foreach (string key in resourceKeys)
            DeregisterPeerResource(key, peer);
    }

    /// <summary>
    /// Adds the resource once and fires _OnInitialSynchronization only on that first add. Returns
    /// true only then.
    /// </summary>
    private static bool SetInSync(ISynchronizedResource resource)
    {
        if (!g_data.SynchronizedResources.Contains(resource))
        {
            g_data.SynchronizedResources.Add(resource);

            resource._OnInitialSynchronization();

            return true;
        }

        return false;
    }

    internal static bool IsSynchronized(ISynchronizedResource resource)
    {
        return g_data.SynchronizedResources.Contains(resource);
    }

    // Trigger a synchronization of a resource. This method decides whether
    // to load/save the resource from a database or to synchronize it with peers.
    private static void SynchronizeResource(ISynchronizedResource resource)
    {
        Check.DebugAssert(Lobby.isLobby,
            "Must be lobby to synchronize resource with database and peers");

        Check.DebugAssert(g_data.ActiveResources.Contains(resource),
            "Resource must be active to synchronize it with database and peers");

        // A database-backed resource that is in sync is saved, otherwise it is loaded. Without a
        // database connection only a log line is written.
        if (resource.IsDatabaseSyncEnabled)
        {
            if (IsSynchronized(resource))
            {
                if (Lobby.isConnectedToDatabase)
                    // Save resource to database.
                    SaveResourceToDatabase(resource);
                else
                    uLobby.Log.Debug(LogFlags.Resource, "Ignoring save to database of resource ", Names(resource), " until connected to database");
            }
            else
            {
                if (Lobby.isConnectedToDatabase)
                    // Load resource from database.
                    LoadFromDatabase(resource);
                else
                    uLobby.Log.Debug(LogFlags.Resource, "Ignoring load from database of resource ", Names(resource), " until connected to database");
            }
        }
        else
        {
            // This resource is always in sync.
            SetInSync(resource);
        }

        // Synchronize connected clients with the new value.
        SendResourceCompleteSynchronization(resource);
    }



    // Synchronization handling.



    // Send synchronization type for specified resource to peers in the specified list.
    private static void SendMessage(ISynchronizedResource resource, List<LobbyPeer> peers, Protocol.ResourceMessageCode value, object message)
    {
        // A full assert, not a debug one, so any other message code fails here in every build.
        Check.Assert(value == Protocol.ResourceMessageCode.ResourceCompleteSynchronization || 
            value == Protocol.ResourceMessageCode.ResourceDeltaSynchronization,
            "");

        Check.DebugAssert(Lobby.isLobby,
            "Only the lobby can synchronize a resource");

        uLobby.Log.Debug(LogFlags.Resource, "Synchronizing resource ", Names(resource), " with ",
            value == Protocol.ResourceMessageCode.ResourceCompleteSynchronization ? "complete" : "delta", " synchronization ", message, " to ", peers.Count.FormatCount("peer"));

        if (message != null)
            // Send the synchronization to the specified peers.
            Lobby.SendMessage(value, peers,
                resource.ID.Key, message);
        else
            // The null value means that the resource has gone out-of-sync and
            // must be downloaded from the database again before it's used.
            Lobby.SendMessage(Protocol.ResourceMessageCode.ClearResourceValue, peers,
            resource.ID.Key);
    }

    private static void SendSynchronization(ISynchronizedResource resource, Protocol.ResourceMessageCode value, object message)
    {
        // With no registered peer nothing is sent.
        if (g_data.ResourcePeers.ContainsKey(resource.ID.Key))
        {
            // Send the synchronization to each peer registered with it.
            List<LobbyPeer> registeredPeers = g_data.ResourcePeers[resource.ID.Key];

            SendMessage(resource, registeredPeers, value, message);
        }
        else
            uLobby.Log.Debug(LogFlags.Resource, "Ignoring synchronization of resource ", Names(resource), " since no peer is registered with it");
    }

    // Send complete synchronization to peer.
    private static void SendResourceCompleteSynchronization(ISynchronizedResource resource, LobbyPeer peer)
    {
        // Sent to this peer even if it is not in ResourcePeers.
        SendMessage(resource, new List<LobbyPeer> { peer }, Protocol.ResourceMessageCode.ResourceCompleteSynchronization,
            resource._GetCompleteSynchronization());
    }

    // Send complete synchronization to registered peers.
    private static void SendResourceCompleteSynchronization(ISynchronizedResource resource)
    {
        SendSynchronization(resource, Protocol.ResourceMessageCode.ResourceCompleteSynchronization,
            resource._GetCompleteSynchronization());
    }

    // Update a resource synchronized progressively.
    internal static void ReceiveCompleteSynchronization(string key, BitStream value)
    {
        // Unknown keys are ignored. Unlike deltas, a complete synchronization is applied whether
        // or not the resource is in sync.
        if (g_data.Resources.ContainsKey(key))
            g_data.Resources[key]._ReadCompleteSynchronization(value);
        else
            uLobby.Log.Debug(LogFlags.Resource, "Ignoring complete synchronization of non-existing resource \"", key, "\"");
    }

    // Update an in-sync resource progressively.
    internal static void ReceiveDeltaSynchronization(string key, BitStream value)
    {
        if (g_data.Resources.ContainsKey(key))
        {
            // We only allow delta calls for resources that are in-sync.
            if (g_data.SynchronizedResources.Contains(g_data.Resources[key]))
                g_data.Resources[key]._ReadDeltaSynchronization(value);
            else
                uLobby.Log.Debug(LogFlags.Resource, "Ignoring delta synchronization of out-of-sync resource \"" + key + "\"");
        }
        else
        uLobby.Log.Debug(LogFlags.Resource, "Ignoring delta synchronization of non-existing resource \"", key, "\"");
    }

    // Clear resource value of non-lobby.
    internal static void RequestCompleteSynchronization(string key)
    {
        // We use a null value to indicate an out-of-sync resource.
        ReceiveCompleteSynchronization(key, null);
    }



    // Database operations.



    // Save a resource to the database.
    private static void SaveResourceToDatabase(ISynchronizedResource resource)
    {
        Check.DebugAssert(Lobby.isLobby,
            "Must be lobby to save resource to database");

        Check.DebugAssert(Lobby.isConnectedToDatabase,
            "Must be connected to database to save resource to it");

        uLobby.Log.Debug(LogFlags.Resource, "Saving resource ", Names(resource), " to database");

        // The value is encoded into a uLink BitStream. The codec registered in the static
        // constructor stores that stream's bytes.
        object value = resource._GetCompleteSynchronization();

        if (value != null)
        {
            // We don't know the type of the value, allow anything to be serialized here.
            BitStream stream = new BitStream(false);
            ObjectSerializer.Encode(stream, value);

            SetRequest<BitStream> request = g_data.Database.Set(
                resource.ID.Key,
                stream,
                Encoding.Utf8,
                SaveResourceToDatabaseComplete,
                SaveResourceToDatabaseFailure);

            // Tracked until one of the two callbacks removes it.
            g_data.PendingSetRequests[request] = resource;
        }
        else
            uLobby.Log.Warning(LogFlags.Resource, "Ignoring save of resource ", Names(resource), " to database since its value is null");
    }

    private static void SaveResourceToDatabaseComplete(SetRequest<BitStream> request)
    {
        uLobby.Log.Debug(LogFlags.Resource, "Saved resource to database with key ", request.key);

        g_data.PendingSetRequests.Remove(request);
    }

    private static void SaveResourceToDatabaseFailure(SetRequest<BitStream> request)
    {
        uLobby.Log.Warning(LogFlags.Resource, "Failed to save resource to database with key ", request.key);

        g_data.PendingSetRequests.Remove(request);
    }

    // Load a resource from the database.
    internal static void LoadFromDatabase(ISynchronizedResource resource)
    {
        Check.DebugAssert(Lobby.isLobby,
            "Must be lobby to load resource from database");

        uLobby.Log.Debug(LogFlags.Resource, "Loading resource ", Names(resource), " from database");

        if (Lobby.isConnectedToDatabase)
        {
            GetRequest request = g_data.Database.Get(
                resource.ID.Key,
                LoadResourceFromDatabaseComplete,
                LoadResourceFromDatabaseFailure);

            g_data.PendingGetRequests[request] = resource;
        }
        else
            uLobby.Log.Warning(LogFlags.Resource, "Ignoring load of resource ", Names(resource), " since the lobby is not connected to the database");
    }

    private static void LoadResourceFromDatabaseComplete(GetRequest request)
    {
        Check.DebugAssert(g_data.PendingGetRequests.ContainsKey(request) &&
            g_data.Resources.ContainsKey((string)request.key),
            "Received get request response for removed resource");

        uLobby.Log.Debug(LogFlags.Resource, "Loaded resource from database with key ", request.key);

        // The request key is resource.ID.Key from LoadFromDatabase.
        ISynchronizedResource resource = g_data.Resources[(string)request.key];

        Check.DebugAssert(resource.IsDatabaseSyncEnabled,
            "Loaded value from database for resource that does not have database sync enabled");

        // If the resource became in sync while the get was pending, it keeps its value and the
        // database value is dropped.
        if (!resource.IsInSync)
            resource._ReadCompleteSynchronization(request.GetValue<BitStream>());
        else
            uLobby.Log.Debug(LogFlags.Resource, "Ignoring value loaded from database for resource ", Names(resource), " since the resource is already in sync");

        g_data.PendingGetRequests.Remove(request);
    }

    private static void LoadResourceFromDatabaseFailure(GetRequest request)
    {
        Check.DebugAssert(g_data.PendingGetRequests.ContainsKey(request),
            "Received get request response for removed resource");

        uLobby.Log.Debug(LogFlags.Resource, "Failed to load resource from database with key ", request.key);

        // The error code and text are handed to the resource before the request is forgotten.
        g_data.Resources[(string)request.key]._OnLoadFromDatabaseFailed(request.GetError(), request.GetErrorString());

        g_data.PendingGetRequests.Remove(request);
    }

    // Serialization.
    private static object Deserialize(uGameDB.BitStream stream, object[] parameters)
    {
        // Must mirror Serialize: a single byte array, wrapped back into a uLink BitStream.
        return new BitStream(stream.Read<byte[]>(), false);
    }

    private static void Serialize(uGameDB.BitStream stream, object obj, object[] parameters)
    {
        stream.Write<byte[]>(((BitStream)obj)._data);
    }

    private static string Names(ISynchronizedResource res)
    {
        // For example a key of abc gives "abc" with the quotes, for log lines.
        return "\"" + res.ID.Key + "\"";
    }
}
