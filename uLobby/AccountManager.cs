/*
 * Account registration, login and logout for both ends of a lobby connection, with all mutable
 * state in one static State object. A client or server calls RegisterAccount, LogIn or LogOut,
 * which hash the password locally and send an RPC to the lobby. The lobby's RPC handler runs a
 * coroutine that calls the matching Master operation. The sender then gets a success or failure
 * RPC that raises the events on its side. The lobby keeps the peer-to-account login table and two
 * buckets, ID to record and name to ID, and logs a peer out when it disconnects. Start must run
 * first, since the Master checks require the initialized flag.
 */
namespace uLobby
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using uGameDB;

    public partial class AccountManager : ILobbyService
    {
        /// <summary>
        /// Shared by every call in this process. Stop swaps in a new instance, which resets the
        /// login table, flags and name locks; the static events are kept.
        /// </summary>
        static State Instance = new State();

        /// <summary>
        /// Client-side view, set by _RPCOnAccountLoggedIn and cleared by _RPCOnAccountLoggedOut.
        /// The lobby's own record of logins is the accountsLoggedIn table.
        /// </summary>
        public static bool isLoggedIn { get { return Instance.isLoggedIn; } }
        public static Account loggedInAccount { get { return Instance.loggedInAccount; } }

        /// <summary>
        /// The registered, logged-in and logged-out events fire on the lobby from Master and also
        /// on the requesting process from the result RPCs, so a handler may run in either role.
        /// </summary>
        public static event OnAccountRegisteredHandler OnAccountRegistered;
        public static event OnAccountLoggedInHandler OnAccountLoggedIn;
        public static event OnAccountLoggedOutHandler OnAccountLoggedOut;

        /// <summary>
        /// These two fire only on the requesting process, from _RPCOnRegisterAccountFailed and
        /// _RPCOnLogInFailed.
        /// </summary>
        public static event OnRegisterFailedHandler OnRegisterFailed;
        public static event OnLogInFailedHandler OnLogInFailed;

        /// <summary>
        /// Registers codecs with uLink and uGameDB, so AccountID and Account can travel in RPCs and
        /// be stored in buckets, and AccountBD can be stored. This runs before any member of the
        /// class is first used.
        /// </summary>
        static AccountManager()
        {
            uLink.BitStreamCodec.AddAndMakeArray<AccountID>(AccountID.Deserialize, AccountID.Serialize, default(uLink.BitStreamTypeCode), true);
            uGameDB.BitStreamCodec.AddAndMakeArray<AccountID>(AccountID.DeserializeFromDatabase, AccountID.SerializeToDatabase, default(uLink.BitStreamTypeCode), true);
            uLink.BitStreamCodec.AddAndMakeArray<Account>(Account.Deserialize, Account.Serialize, default(uLink.BitStreamTypeCode), true);
            uGameDB.BitStreamCodec.AddAndMakeArray<Account>(Account.DeserializeFromDatabase, Account.SerializeToDatabase, default(uLink.BitStreamTypeCode), true);

            uGameDB.BitStreamCodec.AddAndMakeArray<AccountBD>(AccountBD.Deserialize, AccountBD.Serialize, default(uLink.BitStreamTypeCode), true);
        }

        /// <summary>
        /// The interface members forward to the static Start and Stop, which hold the work.
        /// </summary>
        void ILobbyService.Start()
        {
            Start();
        }

        void ILobbyService.Stop()
        {
            Stop();
        }

        static void Start()
        {
            Log.Debug(LogFlags.Account, "Starting account manager");
            // Hooks peer disconnects so that a departing peer's login is dropped. isInitialized is
            // set only afterwards, and the Master checks require it.
            Lobby.OnPeerDisconnected += HandlePeerDisconnected;
            Instance.isInitialized = true;
            Log.Debug(LogFlags.Account, "Account manager initialized");
        }

        static void Stop()
        {
            // Replacing the State object clears the login table, client login flags, registration
            // locks and isInitialized, and creates fresh bucket handles.
            Instance = new State();
            Log.Debug(LogFlags.Account, "Account manager stopped");
        }

        /// <summary>
        /// Only the hash of password plus name leaves this process. Data is serialized to bytes, or
        /// sent as an empty array when none is given. The answer arrives later through
        /// _RPCOnAccountRegistered or _RPCOnRegisterAccountFailed.
        /// </summary>
        public static void RegisterAccount(string name, string password, params object[] data)
        {
            Ensure.ArgumentNotNull(name, "name");
            Ensure.ArgumentNotNull(password, "password");
            Ensure.ArgumentNotNull(data, "data");
            Ensure.State(Lobby.isServer || Lobby.isClient, "Must be connected as server or client to register a new account");

            byte[] passwordHash = CreatePasswordHash(name, password);
            Log.Debug(LogFlags.Account, "Sending register account request with name ", name, data.Length == 0 ? " without data" : " with data");
            Lobby.RPC("_RPCRegisterAccount", Lobby.lobby, name, passwordHash, data.Length == 0 ? new byte[0] : Utilities.SerializeToBytes(data));
        }

        [RPC]
        protected static void _RPCRegisterAccount(string name, byte[] passwordHash, byte[] data, LobbyMessageInfo info)
        {
            AssertIsConnectedToDatabase("use this method");
            Log.Debug(LogFlags.Account, "Received register request with name ", name, data.Length == 0 ? " without data" : " with data");
            // The handler returns at once and registration runs as a coroutine, because
            // Master.RegisterAccount waits on several database requests.
            Utilities.StartCoroutine2(DoRPCRegisterAccount(name, passwordHash, data, info));
        }

        static IEnumerator DoRPCRegisterAccount(string name, byte[] passwordHash, byte[] data, LobbyMessageInfo info)
        {
            var registerRequest = Master.RegisterAccount(name, passwordHash, data);
            yield return registerRequest.WaitUntilDone();

            if (registerRequest.isSuccessful)
            {
                Lobby.RPC("_RPCOnAccountRegistered", info.sender, registerRequest.result);
            }
            else
            {
                // The cast expects the Master error to be an AccountException. Only
                // NameAlreadyRegistered is sent back to the sender; any other error is rethrown
                // inside the coroutine and no reply is sent.
                var exception = (AccountException)registerRequest.exception;
                if (exception.error == AccountError.NameAlreadyRegistered)
                    Lobby.RPC("_RPCOnRegisterAccountFailed", info.sender, name, AccountError.NameAlreadyRegistered);
                else
                    throw exception;
            }
        }

        [RPC]
        protected static void _RPCOnAccountRegistered(Account account)
        {
            Log.Info(LogFlags.Account, "Registered new account ", account);

            if (OnAccountRegistered != null)
                OnAccountRegistered(account);
        }

        [RPC]
        protected static void _RPCOnRegisterAccountFailed(string name, AccountError error)
        {
            Log.Warning(LogFlags.Account, "Failed to register account with name ", name, ", error: ", error);

            if (OnRegisterFailed != null)
                OnRegisterFailed(name, error);
        }

        /// <summary>
        /// As with registration, the password is hashed with the name before sending. The outcome
        /// arrives as _RPCOnAccountLoggedIn or _RPCOnLogInFailed.
        /// </summary>
        public static void LogIn(string name, string password)
        {
            Ensure.ArgumentNotNull(name, "name");
            Ensure.ArgumentNotNull(password, "password");
            AssertIsServerOrClient("log in");

            byte[] passwordHash = CreatePasswordHash(name, password);
            Log.Debug(LogFlags.Account, "Sending login request with name ", name);
            Lobby.RPC("_RPCLogIn", Lobby.lobby, name, passwordHash);
        }

        [RPC]
        protected static void _RPCLogIn(string name, byte[] passwordHash, LobbyMessageInfo info)
        {
            AssertIsConnectedToDatabase("use this method");
            Log.Debug(LogFlags.Account, "Received login request with name ", name);
            Utilities.StartCoroutine2(DoRPCLogIn(name, passwordHash, info));
        }

        static IEnumerator DoRPCLogIn(string name, byte[] passwordHash, LobbyMessageInfo info)
        {
            // info.sender is the peer that gets logged in, so a process can only log in its own
            // connection.
            var logInRequest = Master.LogIn(info.sender, name, passwordHash);
            yield return logInRequest.WaitUntilDone();

            // Success needs no reply here, because Master's DoLogIn has already sent
            // _RPCOnAccountLoggedIn to the peer.
            if (!logInRequest.isSuccessful)
            {
                var exception = (AccountException)logInRequest.exception;
                // Any error other than Unknown, such as AlreadyLoggedIn or InvalidPassword, is
                // reported to the sender; an Unknown error is rethrown inside the coroutine with
                // no reply.
                if (exception.error != AccountError.Unknown)
                    Lobby.RPC("_RPCOnLogInFailed", info.sender, name, exception.error);
                else
                    throw exception;
            }
        }

        [RPC]
        protected static void _RPCOnAccountLoggedIn(Account account)
        {
            Log.Info(LogFlags.Account, "Logged into account ", account);
            Instance.isLoggedIn = true;
            Instance.loggedInAccount = account;

            if (OnAccountLoggedIn != null)
                OnAccountLoggedIn(account);
        }

        [RPC]
        protected static void _RPCOnLogInFailed(string name, AccountError error)
        {
            Log.Warning(LogFlags.Account, "Failed to log in to account with name ", name, ", error: ", error);

            if (OnLogInFailed != null)
                OnLogInFailed(name, error);
        }

        public static void LogOut()
        {
            AssertIsServerOrClient("log out");

            // Uses the local flag, so a process that never received _RPCOnAccountLoggedIn sends
            // nothing.
            if (!Instance.isLoggedIn)
            {
                Log.Debug(LogFlags.Account, "Ignoring logout request since not logged in");
                return;
            }

            Log.Debug(LogFlags.Account, "Sending logout request for account ", Instance.loggedInAccount);
            // No peer is named in the message; the lobby logs out whichever peer sent it.
            Lobby.RPC("_RPCLogOut", Lobby.lobby);
        }

        [RPC]
        protected static void _RPCLogOut(LobbyMessageInfo info)
        {
            AssertIsConnectedToDatabase("use this method");
            Log.Debug(LogFlags.Account, "Received logout request from ", info.sender);
            LogOutPeer(info.sender);
        }

        /// <summary>
        /// Shared by the logout RPC and the disconnect handler; the coroutine lets both return
        /// without waiting on the request.
        /// </summary>
        static void LogOutPeer(LobbyPeer peer)
        {
            Utilities.StartCoroutine2(DoLogOutPeer(peer));
        }

        static IEnumerator DoLogOutPeer(LobbyPeer peer)
        {
            var logOutRequest = Master.LogOut(peer);
            yield return logOutRequest.WaitUntilDone();

            // NotLoggedIn is ignored, which covers a logout from a peer that is already logged
            // out. Any other failure is rethrown inside the coroutine.
            if (!logOutRequest.isSuccessful && ((AccountException)logOutRequest.exception).error != AccountError.NotLoggedIn)
                throw logOutRequest.exception;
        }

        [RPC]
        protected static void _RPCOnAccountLoggedOut()
        {
            // The lobby sends this only to a peer it had logged in, so the local flags should
            // already be set; otherwise the check fails before anything is cleared.
            Ensure.State(Instance.isLoggedIn && Instance.loggedInAccount != null, "Received log out RPC when not logged in");

            var account = Instance.loggedInAccount;
            Instance.isLoggedIn = false;
            Instance.loggedInAccount = null;
            Log.Info(LogFlags.Account, "Logged out from account ", account);

            if (OnAccountLoggedOut != null)
                OnAccountLoggedOut(account);
        }

        static void HandlePeerDisconnected(LobbyPeer peer)
        {
            // Peers without a login entry are ignored; DoLogOut skips the RPC when the peer is no
            // longer connected.
            if (Instance.accountsLoggedIn.ContainsKey(peer))
            {
                Log.Info(LogFlags.Account, "Logging out account for peer ", peer, " since it disconnected");
                LogOutPeer(peer);
            }
        }

        /// <summary>
        /// Unlike the name overload, this makes no state or argument checks of its own.
        /// </summary>
        static Request<AccountBD> GetAccountBD(AccountID accountID)
        {
            return Request.Start<Request<AccountBD>>(request => DoGetAccountBD(accountID, request));
        }

        static IEnumerator DoGetAccountBD(AccountID accountID, Request<AccountBD> request)
        {
            var getRequest = Instance.accountBD.Get(accountID.value);
            yield return getRequest.WaitUntilDone();

            // NotFound becomes a successful null result, so callers can tell a missing account
            // from a database failure. A failure becomes an AccountException carrying the error
            // string.
            if (getRequest.isSuccessful)
                request.TrySetDone(getRequest.GetValue<AccountBD>());
            else if (getRequest.GetError() == RequestError.NotFound)
                request.TrySetDone(null);
            else
                request.TrySetError(new AccountException(getRequest.GetErrorString()));
        }

        static Request<AccountBD> GetAccountBD(string name)
        {
            AssertIsConnectedToDatabase("use this method");
            Ensure.ArgumentNotNull(name, "name");

            return Request.Start<Request<AccountBD>>(request => DoGetAccountBD(name, request));
        }

        static IEnumerator DoGetAccountBD(string name, Request<AccountBD> request)
        {
            // Convert account name to account ID
            var getIDRequest = Instance.accountNameBD.Get(name);
            yield return getIDRequest.WaitUntilDone();

            if (!getIDRequest.isSuccessful)
            {
                // A name with no entry completes with null, the same as a missing record; other
                // errors become an AccountException.
                if (getIDRequest.GetError() == RequestError.NotFound)
                    request.TrySetDone(null);
                else
                    request.TrySetError(new AccountException(getIDRequest.GetErrorString()));
                yield break;
            }

            // The name bucket stores the ID's string value, which is wrapped back into an
            // AccountID for the second lookup.
            var getBDRequest = GetAccountBD(new AccountID(getIDRequest.GetValue<string>()));
            yield return getBDRequest.WaitUntilDone();

            if (!getBDRequest.TryForwardErrorTo(request))
                request.TrySetDone(getBDRequest.result);
        }

        static Request<AccountID> GenerateAccountID()
        {
            return Request.Start<Request<AccountID>>(request => DoGenerateAccountID(request));
        }

        static IEnumerator DoGenerateAccountID(Request<AccountID> request)
        {
            // Bounds the retries. Each attempt takes the first 6 characters of a random key and
            // asks the database whether an account uses it, so ten collisions in a row end in an
            // error.
            const int maxAttempts = 10;

            for (int attempt = 0; attempt < maxAttempts; attempt++)
            {
                var accountID = new AccountID(Utilities.GenerateRandomKey(6).Substring(0, 6));
                // Goes through Master.AccountExists, so generating an ID has the same lobby,
                // database and initialization requirements.
                var existsRequest = Master.AccountExists(accountID);
                yield return existsRequest.WaitUntilDone();

                if (existsRequest.TryForwardErrorTo(request))
                    yield break;

                if (!existsRequest.result)
                {
                    // attempt counts from zero, so the log adds one; a free ID on the first try
                    // logs 1 attempt.
                    Log.Debug(LogFlags.Account, "Generated new account ID ", accountID.value, " after ", Utilities.FormatCount(attempt + 1, "attempt"));
                    request.TrySetDone(accountID);
                    yield break;
                }
            }

            request.TrySetError(new AccountException("Failed to generate account ID after " + maxAttempts + " attempts"));
        }

        /// <summary>
        /// The name is appended to the password before hashing, so for name "bob" and password "pw"
        /// the hashed string is "pwbob". Changing this stops stored accounts from verifying at
        /// login.
        /// </summary>
        static byte[] CreatePasswordHash(string name, string password)
        {
            return AccountPasswordHash.ComputeHash(password + name);
        }

        /// <summary>
        /// Requires both a lobby connection and a completed Start.
        /// </summary>
        static void AssertIsInitialized()
        {
            Ensure.State(Lobby.isConnected, "Account manager not yet connected to lobby");
            Ensure.State(Instance.isInitialized, "Account manager not yet initialized");
        }

        /// <summary>
        /// Used by every lobby-side entry point. The process must be the lobby, have a database
        /// connection and be initialized, checked in that order.
        /// </summary>
        static void AssertIsConnectedToDatabase(string action)
        {
            Ensure.State(Lobby.isLobby, "Must be connected as lobby to " + action);
            Ensure.State(Lobby.isConnectedToDatabase, "Must be connected to database to use account manager");
            AssertIsInitialized();
        }

        static void AssertIsServerOrClient(string action)
        {
            Ensure.State(Lobby.isServer || Lobby.isClient, "Must be connected as server or client to " + action);
        }

        /// <summary>
        /// These obsolete wrappers forward their arguments unchanged to the current methods.
        /// </summary>
        [ObsoleteAttribute("This method has been renamed to Master.RegisterAccount")]
        public static Request<Account> LobbyRegister(string name, byte[] passwordHash, byte[] data)
        {
            return Master.RegisterAccount(name, passwordHash, data);
        }

        [ObsoleteAttribute("This method has been renamed to RegisterAccount")]
        public static void Register(string name, string password, params object[] data)
        {
            RegisterAccount(name, password, data);
        }

        [ObsoleteAttribute("This method has been renamed to Master.AccountExists")]
        public static Request<bool> LobbyAccountExists(Account account)
        {
            return Master.AccountExists(account);
        }

        [ObsoleteAttribute("This method has been renamed to Master.GetAccount")]
        public static Request<Account> LobbyFindAccount(string name)
        {
            return Master.GetAccount(name);
        }

        /// <summary>
        /// Holds everything that Stop resets, for both the client side and the lobby side.
        /// </summary>
        sealed class State
        {
            public bool isInitialized;
            public bool isLoggedIn;
            public Account loggedInAccount;
            /// <summary>
            /// Lobby-side login table keyed by connection, holding one account per peer; DoLogIn
            /// refuses a name that is already present under any peer.
            /// </summary>
            public Dictionary<LobbyPeer, Account> accountsLoggedIn = new Dictionary<LobbyPeer, Account>();
            /// <summary>
            /// Account records keyed by AccountID.value.
            /// </summary>
            public Bucket accountBD = new Bucket("uLobby Accounts");
            /// <summary>
            /// Maps account name to the ID string and is read before every by-name lookup.
            /// </summary>
            public Bucket accountNameBD = new Bucket("uLobby AccountNameToID");
            /// <summary>
            /// Names whose registration is in progress, added and removed by Master's
            /// DoRegisterAccount.
            /// </summary>
            public HashSet<string> registeringNames = new HashSet<string>();
        }

        public delegate void OnAccountLoggedInHandler(Account account);
        public delegate void OnAccountLoggedOutHandler(Account account);
        public delegate void OnAccountRegisteredHandler(Account account);
        public delegate void OnLogInFailedHandler(string name, AccountError error);
        public delegate void OnRegisterFailedHandler(string name, AccountError error);
    }
}
