namespace uLobby
{

	public class FriendInvitation
	{
		private Account inviterValue;

		private Account recipientValue;

		internal FriendInvitation(Account a, Account i)
		{
			this.SetInviter(a);
			this.SetRecipient(i);
		}

		public Account inviter
		{
			get
			{
				Account result = this.inviterValue;
				return result;
			}
		}

		private void SetInviter(Account a)
		{
			this.inviterValue = a;
		}

		public Account recipient
		{
			get
			{
				Account result = this.recipientValue;
				return result;
			}
		}

		private void SetRecipient(Account a)
		{
			this.recipientValue = a;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static bool op_Equality(FriendInvitation i1, FriendInvitation i2)
		{
			bool ext = System.Object.@ReferenceEquals(i1, (object)null);
			if (ext)
			{
				bool result = System.Object.@ReferenceEquals(i2, (object)null);
				return result;
			}
			bool result2 = i1.@Equals((object)i2);
			return result2;
		}

		public override bool Equals(object o)
		{
			bool result;
			bool ext = System.Object.@ReferenceEquals(o, (object)null) || o.GetType() != base.GetType();
			if (ext)
			{
				result = false;
				return result;
			}
			// Accounts are compared with ==, so equality follows whatever Account defines for that
			// operator.
			result = (this.inviter == ((FriendInvitation)o).inviter && this.recipient == ((FriendInvitation)o).recipient);
			return result;
		}

		public override int GetHashCode()
		{
			// Hashes on the inviter only, so invitations from one inviter to different recipients
			// share a hash while equal invitations still hash alike.
			int result = this.inviter.GetHashCode();
			return result;
		}

		internal static object ReadFromNetworkStream(uLink.BitStream a, object[] i)
		{
			// Arguments are evaluated left to right, so the first account read becomes the inviter
			// and the second the recipient.
			object result = new FriendInvitation(a.Read<Account>(new object[0]), a.Read<Account>(new object[0]));
			return result;
		}

		internal static void WriteToNetworkStream(uLink.BitStream a, object i, object[] o)
		{
			FriendInvitation p = (FriendInvitation)i;
			// Inviter is written before recipient in both stream formats; readers depend on this
			// order.
			a.Write<Account>(p.inviter, new object[0]);
			a.Write<Account>(p.recipient, new object[0]);
		}

		internal static object ReadFromDatabaseStream(uGameDB.BitStream a, object[] i)
		{
			object result = new FriendInvitation(a.Read<Account>(new object[0]), a.Read<Account>(new object[0]));
			return result;
		}

		internal static void WriteToDatabaseStream(uGameDB.BitStream a, object i, object[] o)
		{
			FriendInvitation p = (FriendInvitation)i;
			a.Write<Account>(p.inviter, new object[0]);
			a.Write<Account>(p.recipient, new object[0]);
		}

		public override string ToString()
		{
			string result = "[Inviter: " + this.inviter + ", recipient: " + this.recipient + "]";
			return result;
		}
	}
}
