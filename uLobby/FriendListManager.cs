/*
 * Keeps per-account friend lists and friend invitations, split between a lobby that owns the
 * stored records and client or server peers that hold a copy. A peer calls a public method, which
 * sends the lobby an RPC carrying only an id or an invitation. The lobby's RPC handler checks that
 * the sender is logged in and runs the matching Master coroutine, which loads the record from the
 * cache or the database bucket, changes it, saves it and then calls back the affected account's
 * peer with an _RPCOn… RPC. Those callbacks patch the peer's copy in the static State and raise
 * the public events. AccountManager login and logout events drive loading the list, pushing it to
 * the peer and reporting online status to friends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using uGameDB;
using RPC = UnityEngine.RPC;

namespace uLobby
{
	public class FriendListManager : IModule
	{
		#region MODULE STATE

		/// <summary>
		/// All mutable module data sits behind this one reference, so a reset only has to replace
		/// it with a fresh State instead of clearing each field.
		/// </summary>
		static State s = new State();
		
		class State
		{
			/// <summary>
			/// Client/server side only: the wrapper built when the local account logs in and handed
			/// to OnFriendListLoaded and GetFriendList.
			/// </summary>
			public FriendList friendList;

			/// <summary>
			/// The peer's copy of its own record, replaced by _RPCOnFriendListUpdated and then
			/// patched in place by the _RPCOn… callbacks; it stays null until the first update
			/// arrives.
			/// </summary>
			public FriendListRecord tempFriendListRecord;
			/// <summary>
			/// Set once by the first _RPCOnFriendListUpdated and never cleared except by replacing
			/// the whole State, so OnFriendListLoaded fires at most once per login.
			/// </summary>
			public bool hasLoadedTempFriendListRecord;
			
			/// <summary>
			/// Lobby side: records keyed by owning account, filled only while that account is
			/// logged in and dropped on logout; UpdateFriendStatus scans it to find who must be
			/// told about a status change.
			/// </summary>
			public Dictionary<AccountID, FriendListRecord> friendListRecordCache = new Dictionary<AccountID, FriendListRecord>();
			
			/// <summary>
			/// Database bucket holding one record per account, keyed by the account id's value.
			/// </summary>
			public Bucket friendRecordBucket = new Bucket("uLobby FriendLists");

			public bool isFriendListLoaded
			{
				get
				{
					// Reading the flag fails this precondition on a lobby, so it is only
					// meaningful on a server or client peer.
					Check.Preconditions(Lobby.isServer || Lobby.isClient, "Must be connected as server or client to check if friend list is loaded");
					
					return hasLoadedTempFriendListRecord;
				}
			}
		}

		static FriendListManager()
		{
			// The uLink codec is given the FriendList serializers while the uGameDB codec is given
			// the FriendIds ones, so a FriendListRecord has one form when sent to peers and
			// another when stored in the bucket; FriendInfo and FriendInvitation likewise get a
			// network and a database pair.
			uLink.BitStreamCodec.AddAndMakeArray<FriendListRecord>(FriendListRecord.DeserializeFriendList, FriendListRecord.SerializeFriendList, uLink.BitStreamTypeCode.Undefined, true);
			uGameDB.BitStreamCodec.AddAndMakeArray<FriendListRecord>(FriendListRecord.DeserializeFriendIds, FriendListRecord.SerializeFriendIds, uLink.BitStreamTypeCode.Undefined, true);
			uLink.BitStreamCodec.AddAndMakeArray<FriendInfo>(FriendInfo.ReadFromNetworkStream, FriendInfo.WriteToNetworkStream, uLink.BitStreamTypeCode.Undefined, true);
			uGameDB.BitStreamCodec.AddAndMakeArray<FriendInfo>(FriendInfo.ReadFromDatabaseStream, FriendInfo.WriteToDatabaseStream, uLink.BitStreamTypeCode.Undefined, true);
			uLink.BitStreamCodec.AddAndMakeArray<FriendInvitation>(FriendInvitation.ReadFromNetworkStream, FriendInvitation.WriteToNetworkStream, uLink.BitStreamTypeCode.Undefined, true);
			uGameDB.BitStreamCodec.AddAndMakeArray<FriendInvitation>(FriendInvitation.ReadFromDatabaseStream, FriendInvitation.WriteToDatabaseStream, uLink.BitStreamTypeCode.Undefined, true);
		}

		public static bool isFriendListLoaded
		{
			get
			{
				return s.isFriendListLoaded;
			}
		}

		#endregion

		#region EVENTS

		/// <summary>
		/// These events are raised only on a peer, from the _RPCOn… handlers the lobby calls after
		/// its own change has been saved.
		/// </summary>
		public static event OnFriendListLoadedHandler OnFriendListLoaded;

		public static event OnFriendAddedHandler OnFriendAdded;

		public static event OnFriendRemovedHandler OnFriendRemoved;

		public static event OnFriendLoggedInHandler OnFriendLoggedIn;

		public static event OnFriendLoggedOutHandler OnFriendLoggedOut;

		public static event OnFriendInvitationReceivedHandler OnFriendInvitationReceived;

		public static event OnFriendInvitationAcceptedHandler OnFriendInvitationAccepted;

		public static event OnFriendInvitationDeclinedHandler OnFriendInvitationDeclined;
		
		#endregion

		#region MODULE START/STOP

		void IModule.Start()
		{
			StartFriendListManager();
		}

		void IModule.Stop()
		{
			StopFriendListManager();
		}

		/// <summary>
		/// Runs on every role; the two handlers branch on Lobby.isLobby themselves.
		/// </summary>
		static void StartFriendListManager()
		{
			Log.Debug(LogFlags.FriendList, "Starting friend list manager");
			
			AccountManager.OnAccountLoggedIn += OnAccountLoggedInHandler;
			AccountManager.OnAccountLoggedOut += OnAccountLoggedOutHandler;
		}

		static void StopFriendListManager()
		{
			Log.Debug(LogFlags.FriendList, "Stopping friend list manager");
			
			AccountManager.OnAccountLoggedIn -= OnAccountLoggedInHandler;
			AccountManager.OnAccountLoggedOut -= OnAccountLoggedOutHandler;

			// Dropping the State after unsubscribing means no handler can write into the discarded
			// state.
			ResetFriendListManager();
		}

		static void ResetFriendListManager()
		{
			Log.Debug(LogFlags.FriendList, "Resetting friend list manager");
			
			s = new State();
		}

		#endregion

		/// <summary>
		/// Returns the wrapper built at login; CheckIsLoggedIn makes this fail until the first
		/// record has arrived from the lobby.
		/// </summary>
		public static FriendList GetFriendList()
		{
			CheckIsLoggedIn("get friend list");
			
			return s.friendList;
		}

		internal static IEnumerable<FriendInfo> GetFriends()
		{
			CheckIsLoggedIn("get friends");

			return s.tempFriendListRecord.GetFriends();
		}

		internal static IEnumerable<FriendInvitation> GetFriendInvitations()
		{
			CheckIsLoggedIn("get friend invitations");

			return s.tempFriendListRecord.GetInvitations();
		}
	
		#region ADD/REMOVE FRIEND

		public static void AddFriend(IAccount friend)
		{
			CheckIsLoggedIn("add friends");
			Check.ArgumentNotNull(friend, "friend");
			
			// Only the id travels; the lobby resolves the requesting account from the sender, so a
			// peer can only change its own list.
			Lobby.RPC("_RPCAddFriend", Lobby.lobby, friend.id);
		}
		
		[RPC]
		protected static void _RPCAddFriend(AccountID friendID, LobbyMessageInfo info)
		{
			// check that this RPC is executed in the right way
			CheckIsLobby("use this method");
			
			// The account comes from the connection, never from the RPC arguments.
			Account account = AccountManager.Master.GetLoggedInAccount(info.sender);
			Check.Preconditions(account != null, "Received add friend request from peer that is not logged in");

			Log.Debug(LogFlags.FriendList, "Received add friend request from ", info.sender);

			// add friend to account friend list
			Request.HandleException(FriendListManager.Master.AddFriend(account, friendID, true));
		}

		[RPC]
		protected static void _RPCOnFriendAdded(FriendInfo friendInfo)
		{
			// Peer-side callback, sent by Master.AddFriend after the lobby saved the record.
			Log.Info(LogFlags.FriendList, "Account ", GetLoggableAccount(friendInfo.account), " added as a friend");
			
			// update friend list
			s.tempFriendListRecord.AddFriend(friendInfo);

			// send friend added event
			if (OnFriendAdded != null)
				OnFriendAdded(friendInfo.account);
		}

		public static void RemoveFriend(IAccount friend)
		{
			CheckIsLoggedIn("remove friends");
			Check.ArgumentNotNull(friend, "friend");
			
			// Like AddFriend, the lobby answers only on success, through _RPCOnFriendRemoved.
			Lobby.RPC("_RPCRemoveFriend", Lobby.lobby, friend.id);
		}

		[RPC]
		protected static void _RPCRemoveFriend(AccountID friendID, LobbyMessageInfo info)
		{
			// check that this RPC is executed in the right way
			CheckIsLobby("use this method");

			Log.Debug(LogFlags.FriendList, "Received remove friend request from ", info.sender);

			Account account = AccountManager.Master.GetLoggedInAccount(info.sender);
			Check.Preconditions(account != null, "Peer is not logged in");
			
			// remove friend from friend list
			Request.HandleException(FriendListManager.Master.RemoveFriend(account, friendID));
		}

		[RPC]
		protected static void _RPCOnFriendRemoved(AccountID friendID)
		{
			Log.Info(LogFlags.FriendList, "Account with ID ", friendID, " removed as a friend");
			
			// update friend list
			var account = s.tempFriendListRecord.GetFriend(friendID).account;
			s.tempFriendListRecord.RemoveFriend(friendID);
					
			// send friend removed event
			if (OnFriendRemoved != null)
				OnFriendRemoved(account);
		}
		#endregion

		#region SEND/ACCEPT/DECLINE FRIEND INVITATION
		
		public static void SendFriendInvitation(IAccount recipient)
		{
			CheckIsLoggedIn("send friend invitation");
			Check.ArgumentNotNull(recipient, "recipient");
			// Self-invitation is rejected here already; the lobby repeats the check through
			// CheckFriendAccounts.
			Check.ArgumentValid(recipient.id != AccountManager.loggedInAccount.id, "Cannot send friend invitation from account to itself");
			
			Lobby.RPC("_RPCSendFriendInvitation", Lobby.lobby, recipient.id);
		}
		
		[RPC]
		protected static void _RPCSendFriendInvitation(AccountID recipientID, LobbyMessageInfo info)
		{
			// check that this RPC is executed in the right way
			CheckIsLobby("use this method");

			Log.Debug(LogFlags.FriendList, "Received send friend invitation request from ", info.sender);
			
			Account account = AccountManager.Master.GetLoggedInAccount(info.sender);
			Check.Preconditions(account != null, "Peer is not logged in");

			// send invitation
			Request.HandleException(FriendListManager.Master.SendFriendInvitation(account, recipientID, true));
		}

		[RPC]
		protected static void _RPCOnFriendInvitationReceived(FriendInvitation invitation)
		{
			// Runs on the recipient's peer; the lobby has already stored the invitation in the
			// recipient's record.
			Log.Info(LogFlags.FriendList, "Received friend invitation from account ", GetLoggableAccount(invitation.inviter));
			
			// update friend list
			s.tempFriendListRecord.AddInvitation(invitation);
			
			// send friend invitation received event
			if (OnFriendInvitationReceived != null)
				OnFriendInvitationReceived(invitation);
		}
		
		internal static void AcceptFriendInvitation(FriendInvitation invitation)
		{
			CheckIsLoggedIn("accept friend invitation");
			
			// The whole invitation is sent, and the lobby checks that the sender is its recipient
			// before acting on it.
			Lobby.RPC("_RPCAcceptFriendInvitation", Lobby.lobby, invitation);
		}

		[RPC]
		protected static void _RPCAcceptFriendInvitation(FriendInvitation invitation, LobbyMessageInfo info)
		{
			// check that this RPC is executed in the right way
			CheckIsLobby("use this method");

			// check requirements to server operate on invitation
			CheckPeerCanOperateOnInvitation(invitation, info.sender);
			
			// accept invitation
			Request.HandleException(FriendListManager.Master.AcceptFriendInvitation(invitation));
		}

		[RPC]
		protected static void _RPCOnFriendInvitationAccepted(FriendInvitation invitation)
		{
			// Runs on the inviter's peer; the friendship itself arrives separately through
			// _RPCOnFriendAdded for each side.
			Log.Info(LogFlags.FriendList, "Friend invitation accepted: ", invitation);

			// send friend invitation accepted event
			if (OnFriendInvitationAccepted != null)
				OnFriendInvitationAccepted(invitation);
		}
		
		internal static void DeclineFriendInvitation(FriendInvitation invitation)
		{
			CheckIsLoggedIn("decline friend invitation");
			
			// Declining only removes the invitation; no friend record changes.
			Lobby.RPC("_RPCDeclineFriendInvitation", Lobby.lobby, invitation);
		}
		
		[RPC]
		protected static void _RPCDeclineFriendInvitation(FriendInvitation invitation, LobbyMessageInfo info)
		{
			// check that this RPC is executed in the right way
			CheckIsLobby("use this method");
			
			// check requirements to server operate on invitation
			CheckPeerCanOperateOnInvitation(invitation, info.sender);
			
			// decline invitation
			Request.HandleException(FriendListManager.Master.DeclineFriendInvitation(invitation));
		}

		[RPC]
		protected static void _RPCOnFriendInvitationDeclined(FriendInvitation invitation)
		{
			Log.Info(LogFlags.FriendList, "Friend invitation declined: ", invitation);

			// send friend invitation declined event
			if (OnFriendInvitationDeclined != null)
				OnFriendInvitationDeclined(invitation);
		}

		[RPC]
		protected static void _RPCOnFriendInvitationRemoved(FriendInvitation invitation)
		{
			// Sent to the recipient after either accept or decline, so the recipient's copy drops
			// the invitation in both cases.
			Log.Info(LogFlags.FriendList, "Friend invitation removed: ", invitation);
			
			// update friend list
			s.tempFriendListRecord.RemoveInvitation(invitation);
		}

		/// <summary>
		/// Used by both accept and decline handlers before any database work starts.
		/// </summary>
		static void CheckPeerCanOperateOnInvitation(FriendInvitation invitation, LobbyPeer peer)
		{
			// get account that sent request
			Account account = AccountManager.Master.GetLoggedInAccount(peer);
			Check.Preconditions(account != null, "Peer is not logged in");

			// make sure request has been sent from invitation recipient
			Check.Preconditions(account == invitation.recipient, "Peer tried to operate on invitation for which it is not the recipient");
		}

		#endregion

		#region HELPER METHODS (Server RPC)

		/// <summary>
		/// Lobby-side send to whichever peer the account is logged in on; when it is offline the
		/// call is just logged and dropped, while the saved change stays in the database for the
		/// next load.
		/// </summary>
		static void ServerRPC(string methodName, IAccount account, params object[] parameters)
		{
			LobbyPeer peer = AccountManager.Master.GetLoggedInPeer(account);
			if (peer == null)
			{
				// account is not logged in
				Log.Debug(LogFlags.FriendList, "Ignoring sending RPC \"", methodName, "\" to peer of account with ID ", account.id, ", since it is not logged in");
				
				return;
			}
			
			Log.Debug(LogFlags.FriendList, "Sending RPC \"", methodName, "\" to peer ", peer);

			Lobby.RPC(methodName, peer, parameters);
		}
		
		#endregion
		
		#region LOAD/SAVE FRIEND LIST

		private static Request SaveFriendListRecord(IAccount account, FriendListRecord record)
		{
			// Wraps the coroutine below in a Request the caller can wait on; only the account id
			// is kept.
			return Request.Create<Request>(request => SaveFriendListRecord(account.id, record, request));
		}

		static IEnumerator SaveFriendListRecord(AccountID accountID, FriendListRecord record, Request request)
		{
			// update cache
			Log.Debug(LogFlags.FriendList, "Setting friend list record of account with ID ", accountID, " to record ", record);
			// Only logged-in accounts are cached, so offline accounts' records are written to the
			// database but not kept in memory.
			if (AccountManager.Master.IsLoggedIn(accountID))
				s.friendListRecordCache[accountID] = record;

			// save to database
			var saveRequest = s.friendRecordBucket.Set(accountID.value, record);
			yield return saveRequest.WaitUntilDone();
			
			if (!saveRequest.isSuccessful)
				request.SetException(new FriendListException("Failed saving friend list record for account with ID " + accountID + ", error: " + saveRequest.GetErrorString()));
			
			// verify friend list record
			Request verifyRequest = record.RefreshAccounts(accountID);
			yield return verifyRequest.WaitUntilDone();

			verifyRequest.PropagateException(request);
		}

		private static Request<FriendListRecord> LoadFriendListRecord(IAccount account)
		{
			return Request.Create<Request<FriendListRecord>>(request => LoadFriendListRecord(account.id, request));
		}

		static IEnumerator LoadFriendListRecord(AccountID accountID, Request<FriendListRecord> request)
		{
			// try to get record from cache
			if (s.friendListRecordCache.ContainsKey(accountID))
			{
				Log.Debug(LogFlags.FriendList, "Returning cached friend list");
				request.SetResult(s.friendListRecordCache[accountID]);
				yield break;
			}
			
			// create request to load friend list
			var loadRequest = s.friendRecordBucket.Get(accountID.value);
			yield return loadRequest.WaitUntilDone();
			
			FriendListRecord record;
			if (loadRequest.isSuccessful)
			{
				// deserialize friend list record
				record = loadRequest.GetValue<FriendListRecord>();
				
				// verify friend list record
				Request verifyRequest = record.RefreshAccounts(accountID);
				yield return verifyRequest.WaitUntilDone();
				
				// propagate any exceptions
				if (verifyRequest.PropagateException(request))
					yield break;

				Log.Info(LogFlags.FriendList, "Loaded friend list record ", record, " for account with ID ", accountID);
			}
			else
			{
				// no record found, return empty friend list
				if (loadRequest.GetError() == RequestError.NotFound)
				{
					record = new FriendListRecord();
					Log.Info(LogFlags.FriendList, "No friend list record found for account with ID ", accountID, ", returning empty friend list record");
				}
				else
				{
					request.SetException(new FriendListException("Failed loading friend list record for account with ID " + accountID + ", error: " + loadRequest.GetError()));
					yield break;
				}
			}
			
			// cache friend list
			request.SetResult(record);
			if (AccountManager.Master.IsLoggedIn(accountID))
				s.friendListRecordCache[accountID] = record;
		}

		static void UpdateOnlineStatus(FriendInfo friendInfo)
		{
			friendInfo.SetIsOnline(AccountManager.Master.IsLoggedIn(friendInfo.account));
		}

		static void UpdateFriendStatus(Account account, bool isOnline)
		{
			Log.Info(LogFlags.FriendList, "Status of account ", GetLoggableAccount(account), " changed: isOnline: ", isOnline);

			// For example, when A logs in and the cache holds records for B and C where only B
			// lists A, B's FriendInfo for A is marked online and only B's peer gets
			// _RPCOnFriendStatusChanged.
			foreach (var kvp in s.friendListRecordCache)
			{
				// SingleOrDefault expects at most one entry per friend account; AddFriend's
				// AlreadyFriends check keeps duplicates out.
				FriendInfo friendInfo = kvp.Value.GetFriends().SingleOrDefault(info => info.account == account);
				if (friendInfo != null)
				{
					// update friend info
					friendInfo.SetIsOnline(isOnline);

					// send friend list update rpc to friend
					ServerRPC("_RPCOnFriendStatusChanged", kvp.Key, friendInfo);
				}
			}
		}

		[RPC]
		protected static void _RPCOnFriendStatusChanged(FriendInfo friendInfo)
		{
			// The events fire before the local copy is updated below, so handlers still see the
			// previous FriendInfo in the list.
			if (friendInfo.isOnline)
			{
				Log.Info(LogFlags.FriendList, "Friend logged in: ", GetLoggableAccount(friendInfo.account));
				
				// send friend online event
				if (OnFriendLoggedIn != null)
					OnFriendLoggedIn(friendInfo.account);
			}
			else
			{
				Log.Info(LogFlags.FriendList, "Friend logged out: ", GetLoggableAccount(friendInfo.account));

				// send friend offline event
				if (OnFriendLoggedOut != null)
					OnFriendLoggedOut(friendInfo.account);
			}
			
			s.tempFriendListRecord.UpdateFriend(friendInfo);
		}

		internal static FriendInfo LocalGetFriendInfo(Account account)
		{
			// Starts offline and is then corrected from AccountManager's current login state.
			FriendInfo friendInfo = new FriendInfo(account, false);
			UpdateOnlineStatus(friendInfo);
			return friendInfo;
		}

		static void OnAccountLoggedInHandler(Account account)
		{
			if (Lobby.isLobby)
			{
				Log.Debug(LogFlags.FriendList, "Account ", GetLoggableAccount(account), " logged in, loading friend list");

				// begin loading friend list
				Utilities.StartCoroutine2(LoadTempFriendListRecord(account));

				UpdateFriendStatus(account, true);
			}
			else
			{
				// Peer side: the wrapper is created at login, but CheckIsLoggedIn keeps it
				// unreachable until _RPCOnFriendListUpdated arrives.
				s.friendList = new FriendList(account);
			}
		}

		private static IEnumerator LoadTempFriendListRecord(Account account)
		{
			Request<FriendListRecord> loadRequest = LoadFriendListRecord(account);
			yield return loadRequest.WaitUntilDone();

			// Throws from the coroutine if loading failed, so no list is sent and the peer never
			// sees OnFriendListLoaded.
			loadRequest.Check();
			
			ServerRPC("_RPCOnFriendListUpdated", account, loadRequest.result);
		}

		[RPC]
		internal static void _RPCOnFriendListUpdated(FriendListRecord record)
		{
			Log.Debug(LogFlags.FriendList, "Received friend list record ", record);
			
			// Each update replaces the whole local copy, including any earlier patches made by the
			// _RPCOn… callbacks.
			s.tempFriendListRecord = record;
			
			// send event
			if (!s.hasLoadedTempFriendListRecord)
			{
				// Set before the event is raised because GetFriendList checks this flag and would
				// fail inside the call below.
				s.hasLoadedTempFriendListRecord = true;
				
				if (OnFriendListLoaded != null)
					OnFriendListLoaded(GetFriendList());
			}
		}

		static void OnAccountLoggedOutHandler(Account account)
		{
			// Runs before the cache entry is removed, on every role, so friends are told the
			// account went offline.
			UpdateFriendStatus(account, false);

			if (Lobby.isLobby)
			{
				// remove friend list record from cache
				s.friendListRecordCache.Remove(account.id);
			}
			else
			{
				// On a peer, its own logout throws away the friend list and the loaded flag, so
				// the next login starts from scratch.
				ResetFriendListManager();
			}
		}

		#endregion

		#region HELPER METHODS (Checks)

		/// <summary>
		/// Guard for every lobby RPC handler and Master method: connected, running as lobby, and
		/// connected to the database.
		/// </summary>
		static void CheckIsLobby(string action)
		{
			Check.Preconditions(Lobby.isConnected, "Friend list manager not yet connected to lobby");
			Check.Preconditions(Lobby.isLobby, "Must be connected as lobby to " + action);
			Check.Preconditions(Lobby.isConnectedToDatabase, "Must be connected to database to use friend list manager");
		}

		/// <summary>
		/// Guard for the peer-side API: client or server role, a logged-in account and a friend
		/// list already received.
		/// </summary>
		static void CheckIsLoggedIn(string action)
		{
			Check.Preconditions(Lobby.isServer || Lobby.isClient, "Must be connected as server or client to " + action);
			Check.Preconditions(AccountManager.isLoggedIn, "Must be logged in to an account to " + action);
			Check.Preconditions(s.isFriendListLoaded, "Friend list must be loaded before attempting to " + action);
		}

		static Request VerifyAccountExists(IAccount account, string errorMessage)
		{
			// A single account goes through the same path as a list of one.
			return VerifyAccountsExist<IAccount>(new IAccount[] { account }, errorMessage);
		}

		static Request VerifyAccountsExist<TAccount>(IEnumerable<TAccount> accounts, string errorMessage) where TAccount : IAccount
		{
			// The accounts are copied into a List at call time, so the sequence is enumerated once
			// and indexes line up with the requests below.
			return Request.Create<Request>(request => VerifyAccountsExist<TAccount>(new List<TAccount>(accounts), errorMessage, request));
		}

		static IEnumerator VerifyAccountsExist<TAccount>(List<TAccount> accounts, string errorMessage, Request request) where TAccount : IAccount
		{
			// start all existence checks
			var existsRequests = new List<Request<bool>>(accounts.Count);
			// All existence checks are started before any is awaited, so they run together.
			foreach (TAccount account in accounts)
				existsRequests.Add(AccountManager.Master.AccountExists(account));

			// Results are then checked in list order and the first failure ends the request; for
			// accounts [A, B, C] with B missing, the error names B and C's result is ignored.
			for (int i = 0; i < accounts.Count; i++)
			{
				Request<bool> existsRequest = existsRequests[i];
				yield return existsRequest.WaitUntilDone();

				if (existsRequest.PropagateException(request))
					yield break;

				if (!existsRequest.result)
				{
					request.SetException(new FriendListException(errorMessage + ", error: Account with ID " + accounts[i].id + " does not exist"));
					yield break;
				}
			}
		}

		/// <summary>
		/// Every entry must be non-null and differ from the owning account's id.
		/// </summary>
		static void CheckFriendAccounts<TAccount>(IAccount account, IEnumerable<TAccount> friends) where TAccount : IAccount
		{
			foreach (TAccount friend in friends)
			{
				Check.ArgumentValid(friend != null, "Friend account was null");
				Check.ArgumentValid(friend.id != account.id, "Account cannot be added as a friend of itself");
			}
		}

		#endregion

		#region HELPER METHODS (Logging)

		/// <summary>
		/// Brackets make the account's string form stand out inside log lines.
		/// </summary>
		static string GetLoggableAccount(Account account)
		{
			return "[" + account + "]";
		}

		#endregion

		[Obsolete("This method has been renamed to Master.AcceptFriendInvitation")]
		public static Request LobbyAcceptInvitation(FriendInvitation invitation)
		{
			return FriendListManager.Master.AcceptFriendInvitation(invitation);
		}

		[Obsolete("This method has been renamed to Master.DeclineFriendInvitation")]
		public static Request LobbyDeclineInvitation(FriendInvitation invitation)
		{
			return FriendListManager.Master.DeclineFriendInvitation(invitation);
		}

		#region MANAGE FRIENDS

		/// <summary>
		/// Lobby-side API: each public method checks arguments and role at once, then returns a
		/// Request whose coroutine does the database work and notifies peers when it succeeds.
		/// </summary>
		public static class Master
		{
			public static Request AddFriend(IAccount account, IAccount friend, bool verifyFriendExists = true)
			{
				CheckIsLobby("use this method");
				Check.ArgumentNotNull(account, "account");
				Check.ArgumentNotNull(friend, "friend");
				CheckFriendAccounts<IAccount>(account, new IAccount[] { friend });

				return Request.Create<Request>(request => AddFriend(account, friend, verifyFriendExists, request));
			}

			static IEnumerator AddFriend(IAccount account, IAccount friend, bool verifyFriendExists, Request request)
			{
				// verifyFriendExists is false only when the caller has already made sure the
				// account exists.
				if (verifyFriendExists)
				{
					// verify that friend exists
					Request requestVerify = VerifyAccountExists(friend, "Failed adding friend");
					yield return requestVerify.WaitUntilDone();
					if (requestVerify.PropagateException(request))
						yield break;
				}

				// load account friend list record
				Request<FriendListRecord> requestLoad = LoadFriendListRecord(account);
				yield return requestLoad.WaitUntilDone();
				if (requestLoad.PropagateException(request))
					yield break;

				// The AlreadyFriends error code is what AcceptOrDeclineInvitation looks for to
				// tolerate a friendship that already exists.
				if (requestLoad.result.GetFriendIds().Contains(friend.id))
				{
					string message = "Failed adding account with ID " + friend.id + " as a friend of account with ID " + account.id + ", since they are already friends";
					Log.Warning(LogFlags.FriendList, message);
					request.SetException(new FriendListException(message, FriendListError.AlreadyFriends));
					yield break;
				}

				Log.Debug(LogFlags.FriendList, "Adding friend with ID ", friend.id, " as a friend of account with ID ", account.id);

				// modify record
				FriendListRecord record = requestLoad.result;
				record.AddFriend(friend);

				// save record
				Request requestSave = SaveFriendListRecord(account, record);
				yield return requestSave.WaitUntilDone();
				// The owning account's peer is told only after a successful save; the friend's own
				// list does not change here.
				if (!requestSave.PropagateException(request))
					ServerRPC("_RPCOnFriendAdded", account, record.GetFriend(friend));
			}

			public static Request RemoveFriend(IAccount account, IAccount friend)
			{
				CheckIsLobby("use this method");
				Check.ArgumentNotNull(account, "account");
				Check.ArgumentNotNull(friend, "friend");
				Check.ArgumentValid(account.id != friend.id, "Account cannot be removed as a friend of itself");

				return Request.Create<Request>(request => RemoveFriend(account, friend, request));
			}

			static IEnumerator RemoveFriend(IAccount account, IAccount friend, Request request)
			{
				// verify that friend exists
				Request requestVerify = VerifyAccountExists(friend, "Failed removing friend");
				yield return requestVerify.WaitUntilDone();
				if (requestVerify.PropagateException(request))
					yield break;

				// load account friend list record
				Request<FriendListRecord> requestLoad = LoadFriendListRecord(account);
				yield return requestLoad.WaitUntilDone();
				if (requestLoad.PropagateException(request))
					yield break;

				// Removing is one-sided: only the account's record loses the friend, and the
				// friend's record keeps the account.
				if (!requestLoad.result.GetFriendIds().Contains(friend.id))
				{
					string message = "Failed removing account with ID " + friend.id + " as a friend of account with ID " + account.id + ", since they are not friends";
					Log.Warning(LogFlags.FriendList, message);
					request.SetException(new FriendListException(message));
					yield break;
				}

				Log.Debug(LogFlags.FriendList, "Removing friend with ID ", friend.id, " as a friend of account with ID ", account.id);

				// modify record
				FriendListRecord record = requestLoad.result;
				record.RemoveFriend(friend);

				// save record
				Request requestSave = SaveFriendListRecord(account, record);
				yield return requestSave.WaitUntilDone();
				if (!requestSave.PropagateException(request))
					ServerRPC("_RPCOnFriendRemoved", account, friend.id);
			}

			public static Request SendFriendInvitation(IAccount inviter, IAccount recipient, bool verifyRecipientExists = true)
			{
				CheckIsLobby("use this method");
				Check.ArgumentNotNull(inviter, "inviter");
				Check.ArgumentNotNull(recipient, "recipient");
				CheckFriendAccounts<IAccount>(inviter, new IAccount[] { recipient });

				return Request.Create<Request>(request => SendFriendInvitation(inviter, recipient, verifyRecipientExists, request));
			}

			static IEnumerator SendFriendInvitation(IAccount inviter, IAccount recipient, bool verifyRecipientExists, Request request)
			{
				if (verifyRecipientExists)
				{
					// verify that recipient exists
					Request requestVerify = VerifyAccountExists(recipient, "Failed to send friend invitation");
					yield return requestVerify.WaitUntilDone();
					if (requestVerify.PropagateException(request))
						yield break;
				}

				// load recipient friend list record
				Request<FriendListRecord> requestLoad = LoadFriendListRecord(recipient);
				yield return requestLoad.WaitUntilDone();
				if (requestLoad.PropagateException(request))
					yield break;

				FriendListRecord record = requestLoad.result;
				// At most one pending invitation per inviter in a recipient's record; a second one
				// fails the request.
				if (record.GetInvitations().Any(invitation => invitation.inviter.id == inviter.id))
				{
					string message = "Failed to send friend invitation from account with ID " + inviter.id + " to account with ID " + recipient.id + ", since an invitation has already been sent";
					Log.Warning(LogFlags.FriendList, message);
					request.SetException(new FriendListException(message));
					yield break;
				}

				Log.Info(LogFlags.FriendList, "Inviting account with ID ", recipient.id, " to become friends with account with ID ", inviter.id);

				// add invitation
				record.AddInvitation(inviter);

				// save record
				Request requestSave = SaveFriendListRecord(recipient, record);
				yield return requestSave.WaitUntilDone();
				if (!requestSave.PropagateException(request))
					ServerRPC("_RPCOnFriendInvitationReceived", recipient, record.GetInvitation(inviter));
			}

			public static Request AcceptFriendInvitation(FriendInvitation invitation)
			{
				CheckIsLobby("use this method");

				return Request.Create<Request>(request => AcceptOrDeclineInvitation(invitation, true, request));
			}

			public static Request DeclineFriendInvitation(FriendInvitation invitation)
			{
				CheckIsLobby("use this method");

				return Request.Create<Request>(request => AcceptOrDeclineInvitation(invitation, false, request));
			}

			static IEnumerator AcceptOrDeclineInvitation(FriendInvitation invitation, bool accept, Request request)
			{
				// load recipient friend list record
				Request<FriendListRecord> requestLoad = LoadFriendListRecord(invitation.recipient);
				yield return requestLoad.WaitUntilDone();
				if (requestLoad.PropagateException(request))
					yield break;

				FriendListRecord record = requestLoad.result;
				// The invitation must still be pending in the recipient's stored record, so a
				// repeated accept or decline fails here.
				if (!record.GetInvitations().Contains(invitation))
				{
					string message = "Failed to " + (accept ? "accept" : "decline") + " non-existing invitation " + invitation;
					Log.Warning(LogFlags.FriendList, message);
					request.SetException(new FriendListException(message));
					yield break;
				}

				Log.Info(LogFlags.FriendList, (accept ? "Accepting" : "Declining") + " friend invitation ", invitation);

				// remove received invitation
				record.RemoveInvitation(invitation);
				Request requestSave = SaveFriendListRecord(invitation.recipient, record);
				yield return requestSave.WaitUntilDone();
				if (requestSave.PropagateException(request))
					yield break;

				if (accept)
				{
					// update friend lists
					Request requestInviter = FriendListManager.Master.AddFriend(invitation.inviter, invitation.recipient, true);
					Request requestRecipient = FriendListManager.Master.AddFriend(invitation.recipient, invitation.inviter, true);
					yield return requestInviter.WaitUntilDone();
					yield return requestRecipient.WaitUntilDone();

					foreach (Request addRequest in new Request[] { requestInviter, requestRecipient })
					{
						// An AlreadyFriends failure on either side counts as success, so accepting
						// still completes when one or both accounts already list each other.
						if (!addRequest.isSuccessful && ((FriendListException)addRequest.exception).error != FriendListError.AlreadyFriends)
						{
							addRequest.PropagateException(request);
							yield break;
						}
					}

					// The inviter hears the outcome; the recipient is told below to drop the
					// invitation in both cases.
					ServerRPC("_RPCOnFriendInvitationAccepted", invitation.inviter, invitation);
				}
				else
				{
					ServerRPC("_RPCOnFriendInvitationDeclined", invitation.inviter, invitation);
				}

				ServerRPC("_RPCOnFriendInvitationRemoved", invitation.recipient, invitation);
			}
		}

		#endregion

		#region DELEGATES

		/// <summary>
		/// Handler types for the events above; every handler is invoked on a peer from an _RPCOn…
		/// callback.
		/// </summary>
		public delegate void OnFriendListLoadedHandler(FriendList friendList);

		public delegate void OnFriendAddedHandler(Account friend);

		public delegate void OnFriendRemovedHandler(Account friend);

		public delegate void OnFriendLoggedInHandler(Account friend);

		public delegate void OnFriendLoggedOutHandler(Account friend);

		public delegate void OnFriendInvitationReceivedHandler(FriendInvitation invitation);

		public delegate void OnFriendInvitationAcceptedHandler(FriendInvitation invitation);

		public delegate void OnFriendInvitationDeclinedHandler(FriendInvitation invitation);

		#endregion
	}
}
