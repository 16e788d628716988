/*
 * Associates an owner account with friend and invitation collections. The constructor only records
 * the owner.
 */
namespace uLobby
{
	using System.Collections.Generic;

	public class FriendList
	{
		private System.Collections.Generic.List<FriendInfo> friends;

		private System.Collections.Generic.List<FriendInvitation> invitations;

		private Account owner;

		internal FriendList(Account owner)
		{
			this.SetOwner(owner);
		}

		private void SetOwner(Account owner)
		{
			this.owner = owner;
		}
	}
}
