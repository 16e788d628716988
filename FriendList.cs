/*
 * Keeps one account's friends and pending friend invitations, each in a dictionary keyed by the
 * other account's id. An entry whose value is null stands for an id whose details are not known
 * yet, and RefreshAccounts fetches those accounts and fills the entries in. The list crosses the
 * network in one of two forms: the full FriendInfo and FriendInvitation values, or just the ids,
 * which rebuild as null entries for a later refresh.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using uLink;
using uLobby;

//
// NOTE: these objects are created in the lobby and serialized
// to peers. The original instance will not appear at peers.
//

internal sealed class FriendList
{
    private Dictionary<AccountID, FriendInfo> _list = new Dictionary<AccountID, FriendInfo>();
    private Dictionary<AccountID, FriendInvitation> _invites = new Dictionary<AccountID, FriendInvitation>();

    public FriendList()
    {
    }

    public FriendList(IEnumerable<FriendInfo> friends, IEnumerable<FriendInvitation> invitations)
    {
        foreach (FriendInfo friend in friends)
            AddFriend(friend);

        foreach (FriendInvitation invitation in invitations)
            AddInvitation(invitation);
    }

    public FriendList(IEnumerable<IAccount> friends, IEnumerable<AccountID> inviters)
    {
        foreach (IAccount friend in friends)
            AddFriend(friend);

        foreach (AccountID inviter in inviters)
            AddInvitation(inviter);
    }

    public void AddFriend(FriendInfo friend)
    {
        // If the debug check does not stop it, a duplicate id replaces the existing entry.
        Check.DebugAssert(!_list.ContainsKey(friend.account.id), "Tried adding already existing friend");
        _list[friend.account.id] = friend;
    }

    public void AddFriend(IAccount account)
    {
        Check.DebugAssert(!_list.ContainsKey(account.id), "Tried adding already existing friend");
        // Stores a null placeholder that OpUpdate later replaces with the friend's details.
        _list[account.id] = null;
    }

    public void RemoveFriend(IAccount account)
    {
        // Removing an id that is not in the list does nothing.
        _list.Remove(account.id);
    }

    public void UpdateFriend(FriendInfo friend)
    {
        Check.DebugAssert(_list.ContainsKey(friend.account.id), "Tried updating non-existing friend");
        _list[friend.account.id] = friend;
    }

    public IEnumerable<AccountID> GetFriendIds()
    {
        // Returns the live key collection, so adding or removing friends while enumerating it
        // throws.
        return _list.Keys;
    }

    public FriendInfo GetFriend(IAccount account)
    {
        // Throws KeyNotFoundException for an unknown account, and returns null for a friend added
        // by id only and not yet refreshed.
        return _list[account.id];
    }

    public IEnumerable<FriendInfo> GetFriends()
    {
        return _list.Values;
    }

    public void AddInvitation(FriendInvitation invitation)
    {
        Check.DebugAssert(!_invites.ContainsKey(invitation.inviter.id), "Tried adding already existing invitation");
        _invites[invitation.inviter.id] = invitation;
    }

    public void AddInvitation(IAccount inviter)
    {
        Check.DebugAssert(!_invites.ContainsKey(inviter.id), "Tried adding already existing invitation");
        _invites[inviter.id] = null;
    }

    public void RemoveInvitation(FriendInvitation invitation)
    {
        _invites.Remove(invitation.inviter.id);
    }

    public FriendInvitation GetInvitation(IAccount inviter)
    {
        return _invites[inviter.id];
    }

    public IEnumerable<FriendInvitation> GetInvitations()
    {
        return _invites.Values;
    }

    /// <summary>
    /// Update with friends from account manager.
    /// </summary>
    /// <returns>Request.</returns>
    /// <param name="ownerAccount">Account whose friends we are getting.</param>
    public Request RefreshAccounts(IAccount ownerAccount)
    {
        // The coroutine runs as the request's work, so an error it passes to the request ends the
        // returned request.
        Request request = Request.CreateAndStart<Request>(delegate(Request parent)
        {
            return OpUpdate(ownerAccount, parent);
        });
        return request;
    }

    IEnumerator OpUpdate(IAccount ownerAccount, Request request)
    {
        // Every account request is issued before any wait, so the lookups can run together; the
        // loops below then wait on them in order.
        Request<Account> ownerAccountRequest = AccountManager.Master.GetAccount(ownerAccount.id);
        List<Request<Account>> friendAccountRequests = new List<Request<Account>>();
        List<Request<Account>> invitationAccountRequests = new List<Request<Account>>();

        // Build.
        foreach (var kv in _list.Where(i => i.Value == null))
            friendAccountRequests.Add(AccountManager.Master.GetAccount(kv.Key));

        foreach (var kv in _invites.Where(i => i.Value == null))
            invitationAccountRequests.Add(AccountManager.Master.GetAccount(kv.Key));

        // The 1 counts the owner account, so two placeholder friends and one placeholder
        // invitation log "4 accounts".
        Log.Debug(LogFlags.FriendList, "Getting ", (1 + friendAccountRequests.Count + invitationAccountRequests.Count).FormatCount("account"), " from account manager");

        yield return ownerAccountRequest.WaitUntilDone();
        if (ownerAccountRequest.PropagateException(request))
            yield break; // Propagate error to parent.

        foreach (Request<Account> friendRequest in friendAccountRequests)
        {
            yield return friendRequest.WaitUntilDone();
            // The first failed lookup ends the update. Entries filled in before it keep their new
            // values, and the rest stay null.
            if (friendRequest.PropagateException(request))
            {
                yield break; // Propagate error to parent.
            }
            else
            {
                Account friendAccount = friendRequest.result;
                _list[friendAccount.id] = FriendListManager.LocalGetFriendInfo(friendAccount);
            }
        }

        foreach (Request<Account> invitationRequest in invitationAccountRequests)
        {
            yield return invitationRequest.WaitUntilDone();
            if (invitationRequest.PropagateException(request))
            {
                yield break; // Propagate error to parent.
            }
            else
            {
                Account invitationAccount = invitationRequest.result;
                // Each invitation is rebuilt with the fetched inviter and the owner's account from
                // the first request.
                _invites[invitationAccount.id] = new FriendInvitation(invitationAccount, ownerAccountRequest.result);
            }
        }
    }

    // BitStream serialization.
    internal static void SerializeFriendList(BitStream stream, object obj, object[] parameters)
    {
        FriendList fl = (FriendList)obj;
        // Values are written friends first, then invitations, and DeserializeFriendList reads them
        // back in that same order.
        stream.Write<FriendInfo[]>(fl._list.Values.ToArray());
        stream.Write<FriendInvitation[]>(fl._invites.Values.ToArray());
    }

    internal static object DeserializeFriendList(BitStream stream, object[] parameters)
    {
        return new FriendList(
            stream.Read<FriendInfo[]>(),
            stream.Read<FriendInvitation[]>());
    }

    internal static void SerializeFriendIds(uGameDB.BitStream stream, object obj, object[] parameters)
    {
        FriendList fl = (FriendList)obj;
        // Only the ids go out, so the receiving side gets null placeholders that need
        // RefreshAccounts before GetFriend returns details.
        stream.Write<AccountID[]>(fl._list.Keys.ToArray());
        stream.Write<AccountID[]>(fl._invites.Keys.ToArray());
    }

    internal static object DeserializeFriendIds(uGameDB.BitStream stream, object[] parameters)
    {
        return new FriendList(
            stream.Read<AccountID[]>(),
            stream.Read<AccountID[]>());
    }

    public override string ToString()
    {
        // Only friends are counted, so three friends give "[3 friends]".
        return string.Format("[{0}]",
            _list.Count.FormatCount("friend"));
    }
}
