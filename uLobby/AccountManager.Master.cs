/*
 * Lobby-side account operations that work on the two database buckets and the in-memory login
 * table held in Instance. Most public methods first check that this process is the lobby, is
 * connected to the database and is initialized, and then validate their arguments. They then start
 * a coroutine wrapped in a Request for the caller to wait on; the login-table queries answer at
 * once instead. Registration checks the name, generates an ID, writes the account record and the
 * name-to-ID entry, and raises OnAccountRegistered. Login reads the stored record, checks it
 * against the login table and the password, records the peer and tells it by RPC. A lookup that
 * finds no record completes with null rather than an error.
 */
namespace uLobby
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using uGameDB;

    public partial class AccountManager
    {
        public static class Master
        {
            /// <summary>
            /// Checks run before the coroutine starts. The request completes with the new Account,
            /// or with an AccountException whose error is NameAlreadyRegistered when the name is
            /// taken or is already being registered.
            /// </summary>
            public static Request<Account> RegisterAccount(string name, byte[] passwordHash, byte[] data)
            {
                AssertIsConnectedToDatabase("use this method");
                Ensure.ArgumentNotNull(name, "name");
                Ensure.ArgumentNotNull(passwordHash, "passwordHash");
                Ensure.ArgumentNotNull(data, "data");

                return Request.Start<Request<Account>>(request => DoRegisterAccount(name, passwordHash, data, request));
            }

            static IEnumerator DoRegisterAccount(string name, byte[] passwordHash, byte[] data, Request<Account> request)
            {
                // registeringNames stops two overlapping registrations of one name, because both
                // could pass the existence check below before either writes. A name already in the
                // set goes straight to the NameAlreadyRegistered error at the end.
                if (!Instance.registeringNames.Contains(name))
                {
                    // Lock the account name until we are done
                    Instance.registeringNames.Add(name);

                    // The finally runs when the iterator finishes, including at each yield break,
                    // so the name is unlocked whether registration succeeds, fails or finds the
                    // name taken.
                    try
                    {
                        // Find if an account already exists with this name
                        var existingAccountRequest = GetAccount(name);
                        yield return existingAccountRequest.WaitUntilDone();
                        if (existingAccountRequest.TryForwardErrorTo(request))
                            yield break;

                        // A non-null result means the name is taken. The block is skipped, the
                        // finally unlocks the name, and control falls through to the
                        // NameAlreadyRegistered error below.
                        if (existingAccountRequest.result == null)
                        {
                            // Generate an account ID
                            var generateIDRequest = GenerateAccountID();
                            yield return generateIDRequest.WaitUntilDone();
                            if (generateIDRequest.TryForwardErrorTo(request))
                                yield break;

                            // Create account
                            var accountID = generateIDRequest.result;
                            var account = new Account(name, accountID, data);
                            // The stored password value is derived from the client's hash by
                            // GenerateSaltedHash and is not the hash itself. DoLogIn checks later
                            // attempts against it with VerifyHash.
                            var accountPasswordHash = AccountPasswordHash.GenerateSaltedHash(passwordHash);
                            Log.Info(LogFlags.Account, "Registering new account ", account);

                            // Save account to the database
                            var setAccountRequest = Instance.accountBD.Set(accountID.value, new AccountBD(name, accountPasswordHash, accountID, data), Encoding.RTON);
                            var setAccountNameRequest = Instance.accountNameBD.Set(name, accountID.value, Encoding.RTON);
                            // Both writes are started before either is awaited, so they run
                            // together. Both finish before any result is checked, and if both
                            // fail, the account record's error is the one reported.
                            yield return setAccountRequest.WaitUntilDone();
                            yield return setAccountNameRequest.WaitUntilDone();

                            if (!setAccountRequest.isSuccessful)
                            {
                                request.TrySetError(new AccountException("Failed saving account " + name + " to database, error: " + setAccountRequest.GetErrorString()));
                                yield break;
                            }
                            if (!setAccountNameRequest.isSuccessful)
                            {
                                request.TrySetError(new AccountException("Failed saving account " + name + " to database, error: " + setAccountNameRequest.GetErrorString()));
                                yield break;
                            }

                            // This raises the event on the lobby; the registering client raises
                            // its own copy from _RPCOnAccountRegistered.
                            if (OnAccountRegistered != null)
                                OnAccountRegistered(account);

                            request.TrySetDone(account);
                            yield break;
                        }
                    }
                    finally
                    {
                        // Unlock account name
                        Instance.registeringNames.Remove(name);
                    }
                }

                // Reached both when another registration holds the name and when an account with
                // that name already exists.
                Log.Warning(LogFlags.Account, "Request to register account with name ", name, " failed - name already registered");
                request.TrySetError(new AccountException("Request to register account with name " + name + " failed - name already registered", AccountError.NameAlreadyRegistered));
            }

            /// <summary>
            /// The peer must be connected at call time. DoLogIn fails with AlreadyLoggedIn,
            /// NameNotRegistered or InvalidPassword, checked in that order, or forwards a database
            /// error.
            /// </summary>
            public static Request<Account> LogIn(LobbyPeer peer, string accountName, byte[] accountPasswordHash)
            {
                AssertIsConnectedToDatabase("use this method");
                Ensure.ArgumentNotNull(peer, "peer");
                Ensure.ArgumentNotNull(accountName, "accountName");
                Ensure.ArgumentNotNull(accountPasswordHash, "accountPasswordHash");
                Ensure.That(Lobby.IsPeerConnected(peer), "Peer must be connected to lobby to log it in");

                return Request.Start<Request<Account>>(request => DoLogIn(peer, accountName, accountPasswordHash, request));
            }

            static IEnumerator DoLogIn(LobbyPeer peer, string accountName, byte[] accountPasswordHash, Request<Account> request)
            {
                // Reads the stored record by name; a null result means no such account and is
                // handled after the login-table check.
                var getAccountRequest = GetAccountBD(accountName);
                yield return getAccountRequest.WaitUntilDone();
                if (getAccountRequest.TryForwardErrorTo(request))
                    yield break;

                // Already logged in?
                if (Instance.accountsLoggedIn.Values.Any(a => a.name == accountName))
                {
                    var error = "Failed to log in to account with name " + accountName + " since the account is already logged in to";
                    Log.Warning(LogFlags.Account, error);
                    request.TrySetError(new AccountException(error, AccountError.AlreadyLoggedIn));
                }
                else if (getAccountRequest.result == null)
                {
                    var error = "Failed to log in to account with name " + accountName + " since no account with this name is registered";
                    Log.Warning(LogFlags.Account, error);
                    request.TrySetError(new AccountException(error, AccountError.NameNotRegistered));
                }
                else if (!getAccountRequest.result.passwordHash.VerifyHash(accountPasswordHash))
                {
                    var error = "Failed to log in to account with name " + accountName + " since the password was invalid";
                    Log.Warning(LogFlags.Account, error);
                    request.TrySetError(new AccountException(error, AccountError.InvalidPassword));
                }
                else
                {
                    Log.Info(LogFlags.Account, "Logging in peer ", peer, " to account with name ", accountName);

                    var account = new Account(getAccountRequest.result);
                    // The login table is keyed by peer; this is the entry that LogOut,
                    // GetLoggedInAccount and the disconnect handler look up.
                    Instance.accountsLoggedIn[peer] = account;
                    // On the peer, _RPCOnAccountLoggedIn sets isLoggedIn and loggedInAccount.
                    Lobby.RPC("_RPCOnAccountLoggedIn", peer, account);

                    if (OnAccountLoggedIn != null)
                        OnAccountLoggedIn(account);

                    request.TrySetDone(account);
                }
            }

            /// <summary>
            /// Unlike LogIn, this does not require the peer to be connected, so a disconnected peer
            /// can still be removed from the login table.
            /// </summary>
            public static Request LogOut(LobbyPeer peer)
            {
                AssertIsConnectedToDatabase("use this method");
                Ensure.ArgumentNotNull(peer, "peer");
                return Request.Start<Request>(request => DoLogOut(peer, request));
            }

            static IEnumerator DoLogOut(LobbyPeer peer, Request request)
            {
                // A peer with no login entry gives NotLoggedIn, which DoLogOutPeer ignores.
                if (!Instance.accountsLoggedIn.ContainsKey(peer))
                {
                    var error = "Failed to log out peer " + peer + " since it is not logged in";
                    Log.Warning(LogFlags.Account, error);
                    request.TrySetError(new AccountException(error, AccountError.NotLoggedIn));
                    yield break;
                }

                var account = Instance.accountsLoggedIn[peer];
                // The entry is removed before anyone is notified, so OnAccountLoggedOut handlers
                // already see the account as logged out.
                Instance.accountsLoggedIn.Remove(peer);
                Log.Info(LogFlags.Account, "Logging out peer ", peer, " from account ", account);

                // The RPC is sent only to a peer that is still connected to the lobby.
                if (Lobby.IsPeerConnected(peer))
                    Lobby.RPC("_RPCOnAccountLoggedOut", peer);

                if (OnAccountLoggedOut != null)
                    OnAccountLoggedOut(account);
            }

            /// <summary>
            /// Matches by id against every logged-in entry, so any IAccount with the same id
            /// counts, not only the instance that LogIn returned.
            /// </summary>
            public static bool IsLoggedIn(IAccount account)
            {
                AssertIsConnectedToDatabase("check if an account is logged in");
                Ensure.ArgumentNotNull(account, "account");

                return Instance.accountsLoggedIn.Values.Any(a => a.id == account.id);
            }

            /// <summary>
            /// Returns null rather than an error when the peer has no login entry.
            /// </summary>
            public static Account GetLoggedInAccount(LobbyPeer peer)
            {
                AssertIsConnectedToDatabase("get logged in account");
                Ensure.ArgumentNotNull(peer, "peer");

                if (!Instance.accountsLoggedIn.ContainsKey(peer))
                    return null;

                return Instance.accountsLoggedIn[peer];
            }

            /// <summary>
            /// Scans the login table for an entry with the account's id and returns its peer, or
            /// null when none matches.
            /// </summary>
            public static LobbyPeer GetLoggedInPeer(IAccount account)
            {
                AssertIsConnectedToDatabase("get logged in peer");
                Ensure.ArgumentNotNull(account, "account");

                if (Instance.accountsLoggedIn.Values.Any(a => a.id == account.id))
                {
                    return Instance.accountsLoggedIn.First(p => p.Value.id == account.id).Key;
                }
                
                return null;
            }

            /// <summary>
            /// Asks the database, not the login table. The request completes with true when a
            /// record with this id is stored, false when none is found, or the lookup's error.
            /// </summary>
            public static Request<bool> AccountExists(IAccount account)
            {
                AssertIsConnectedToDatabase("check if account exists");
                Ensure.ArgumentNotNull(account, "account");

                return Request.Start<Request<bool>>(request => DoAccountExists(account, request));
            }

            static IEnumerator DoAccountExists(IAccount account, Request<bool> request)
            {
                var getRequest = GetAccount(account.id);
                yield return getRequest.WaitUntilDone();
                if (getRequest.TryForwardErrorTo(request))
                    yield break;

                request.TrySetDone(getRequest.result != null);
            }

            /// <summary>
            /// Completes with null rather than an error when no record has this ID, because
            /// DoGetAccountBD turns NotFound into a null result.
            /// </summary>
            public static Request<Account> GetAccount(AccountID accountID)
            {
                AssertIsConnectedToDatabase("get accounts");
                Ensure.ArgumentNotNull(accountID, "accountID");
                Log.Debug(LogFlags.Account, "Getting account with ID ", accountID);
                return Request.Start<Request<Account>>(request => DoGetAccount(accountID, request));
            }

            static IEnumerator DoGetAccount(AccountID accountID, Request<Account> request)
            {
                var bdRequest = GetAccountBD(accountID);
                yield return bdRequest.WaitUntilDone();
                if (bdRequest.TryForwardErrorTo(request))
                    yield break;

                request.TrySetDone(bdRequest.result != null ? new Account(bdRequest.result) : null);
            }

            /// <summary>
            /// A by-name lookup goes through the name-to-ID bucket first; a missing name and a
            /// missing record both complete with null.
            /// </summary>
            public static Request<Account> GetAccount(string name)
            {
                AssertIsConnectedToDatabase("get accounts");
                Ensure.ArgumentNotNull(name, "name");
                Log.Debug(LogFlags.Account, "Getting account with name ", name);
                return Request.Start<Request<Account>>(request => DoGetAccount(name, request));
            }

            static IEnumerator DoGetAccount(string name, Request<Account> request)
            {
                var bdRequest = GetAccountBD(name);
                yield return bdRequest.WaitUntilDone();
                if (bdRequest.TryForwardErrorTo(request))
                    yield break;

                request.TrySetDone(bdRequest.result != null ? new Account(bdRequest.result) : null);
            }
        }
    }
}
