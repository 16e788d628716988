/*
 * Pairs an inviter account with a recipient account and gives the pair value equality. It also
 * supplies codecs for network and database streams. Both codecs use the same layout: the inviter
 * first, then the recipient.
 */
namespace uLobby
{

	public class FriendInvitation
	{
		private Account inviterValue;

		private Account recipientValue;

		internal FriendInvitation(Account inviter, Account recipient)
		{
			this.SetInviter(inviter);
			this.SetRecipient(recipient);
		}

		public Account inviter
		{
			get
			{
				return this.inviterValue;
			}
		}

		private void SetInviter(Account inviter)
		{
			this.inviterValue = inviter;
		}

		public Account recipient
		{
			get
			{
				return this.recipientValue;
			}
		}

		private void SetRecipient(Account recipient)
		{
			this.recipientValue = recipient;
		}

		/// <summary>
		/// Declared as the equality operator; when the left operand is null, the result is true
		/// only if the right one is also null.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public static bool op_Equality(FriendInvitation i1, FriendInvitation i2)
		{
			if (System.Object.@ReferenceEquals(i1, null))
			{
				return System.Object.@ReferenceEquals(i2, null);
			}
			// A non-null left operand defers to Equals, so both routes compare the same fields.
			return i1.@Equals(i2);
		}

		public override bool Equals(object o)
		{
			// The exact runtime type must match, so a subclass instance never equals a base-class
			// instance, even with the same accounts.
			if (System.Object.@ReferenceEquals(o, null) || o.GetType() != base.GetType())
			{
				return false;
			}
			// Both the inviter and the recipient must match, using Account's own equality
			// operator.
			return this.inviter == ((FriendInvitation)o).inviter && this.recipient == ((FriendInvitation)o).recipient;
		}

		public override int GetHashCode()
		{
			// Only the inviter feeds the hash, so every invitation sent by one account shares a
			// hash value. It still agrees with Equals, since equal invitations have equal
			// inviters.
			return this.inviter.GetHashCode();
		}

		internal static object ReadFromNetworkStream(uLink.BitStream stream, object[] codecOptions)
		{
			// Arguments are evaluated left to right, so the first account read becomes the
			// inviter, mirroring the write order.
			return new FriendInvitation(stream.Read<Account>(new object[0]), stream.Read<Account>(new object[0]));
		}

		internal static void WriteToNetworkStream(uLink.BitStream stream, object value, object[] codecOptions)
		{
			FriendInvitation invitation = (FriendInvitation)value;
			stream.Write<Account>(invitation.inviter, new object[0]);
			stream.Write<Account>(invitation.recipient, new object[0]);
		}

		internal static object ReadFromDatabaseStream(uGameDB.BitStream stream, object[] codecOptions)
		{
			return new FriendInvitation(stream.Read<Account>(new object[0]), stream.Read<Account>(new object[0]));
		}

		internal static void WriteToDatabaseStream(uGameDB.BitStream stream, object value, object[] codecOptions)
		{
			FriendInvitation invitation = (FriendInvitation)value;
			stream.Write<Account>(invitation.inviter, new object[0]);
			stream.Write<Account>(invitation.recipient, new object[0]);
		}

		public override string ToString()
		{
			return "[Inviter: " + this.inviter + ", recipient: " + this.recipient + "]";
		}
	}
}
