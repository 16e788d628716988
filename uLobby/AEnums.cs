/*
 * Declares the lobby layer's shared enumerations and small interfaces. These cover error codes for
 * accounts and friend lists, connection outcomes, peer roles, logging filters and levels, and
 * internal packet, message and connection-state codes. IService gives the Start/Stop pair that
 * ServerRegistry implements. ISynchronizedResource describes a resource, keyed by ResourceID, that
 * reads complete or delta state from a uLink.BitStream. IAccount exposes an AccountID.
 */
namespace uLobby
{
    public enum AccountError : byte
    {
        NameAlreadyRegistered = 0,
        NameNotRegistered = 1,
        AlreadyLoggedIn = 2,
        NotLoggedIn = 3,
        InvalidPassword = 4,
        Unknown = 5
    }

    public enum FriendListError : byte
    {
        AlreadyFriends = 0,
        Unknown = 1
    }

    public enum LobbyConnectionError
    {
        NoError,
        CreateSocketOrThreadFailure,
        ConnectionTimeout,
        ConnectionFailed
    }

    public enum LobbyPeerType : byte
    {
        Lobby,
        Server,
        Client,
        Connecting,
        Disconnected
    }

    /// <summary>
    /// Bit flags where each named category is one bit, so filters combine with |; for example
    /// Client | Server = 2 | 4 = 6. UserDefined9 through UserDefined1 occupy bits 22 to 30, and All
    /// = ~0U sets all 32 bits.
    /// </summary>
    public enum LogFlags : uint
    {
        None = 0U,
        Lobby = 1U << 0,
        Client = 1U << 1,
        Server = 1U << 2,
        RPC = 1U << 3,
        Network = 1U << 4,
        BadMessage = 1U << 5,
        Resource = 1U << 6,
        Account = 1U << 7,
        ServerRegistry = 1U << 8,
        FriendList = 1U << 9,
        UserDefined9 = 1U << 22,
        UserDefined8 = 1U << 23,
        UserDefined7 = 1U << 24,
        UserDefined6 = 1U << 25,
        UserDefined5 = 1U << 26,
        UserDefined4 = 1U << 27,
        UserDefined3 = 1U << 28,
        UserDefined2 = 1U << 29,
        UserDefined1 = 1U << 30,
        All = ~0U
    }

    public enum LogLevel : byte
    {
        Off = 0,
        Error = 1,
        Warning = 2,
        Info = 3,
        Debug = 4,
        /// <summary>
        /// Informational and Full share the values of Info (3) and Debug (4), so they compare equal
        /// to them.
        /// </summary>
        [System.Obsolete("NetworkLogLevel.Informational is deprecated, please use NetworkLogLevel.Info instead")]
        Informational = 3,
        [System.Obsolete("NetworkLogLevel.Full is deprecated, please use NetworkLogLevel.Debug instead")]
        Full = 4,
    }
}

internal interface IService
{
    void Start();

    void Stop();
}

internal enum PacketType
{
    None = 0,
    User = 1,
    UserFragmented = 2,
    Acknowledge = 3,
    AckBitVector = 4,
    OutOfBand = 5,
    Unused = 6,
    System = 7
}

internal enum ConnectionMessageType
{
    Error = 0,
    Connect = 1,
    ConnectResponse = 2,
    ConnectionEstablished = 3,
    ConnectionRejected = 4,
    Disconnect = 5,
    Discovery = 50,
    DiscoveryResponse = 51,
    NatIntroduction = 75,
    Ping = 100,
    Pong = 101,
    StringTableAck = 200
}

internal enum ConnectionState
{
    Disconnected,
    Connecting,
    Connected,
    Reconnecting,
    Disconnecting
}

internal interface ISynchronizedResource
{
    uLobby.ResourceID ID { get; }

    bool IsInSync { get; }

    bool IsDatabaseSyncEnabled { get; }

    object _GetCompleteSynchronization();

    void _ReadCompleteSynchronization(uLink.BitStream stream);

    void _ReadDeltaSynchronization(uLink.BitStream stream);

    void _OnInitialSynchronization();

    void _OnLoadFromDatabaseFailed(uGameDB.RequestError err, string msg);
}

namespace uLobby
{
    public interface IAccount
    {
        AccountID id { get; }
    }
}
