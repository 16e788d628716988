namespace uLobby
{
	using System.Collections.Generic;

	/// <summary>
	/// Holds the owner's account; the friend and invitation lists start out null.
	/// </summary>
	public class FriendList
	{
		private System.Collections.Generic.List<FriendInfo> friends;

		private System.Collections.Generic.List<FriendInvitation> invitations;

		private Account owner;

		internal FriendList(Account a)
		{
			this.SetOwner(a);
		}

		private void SetOwner(Account a)
		{
			this.owner = a;
		}
	}
}
