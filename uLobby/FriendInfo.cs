namespace uLobby
{

	public class FriendInfo
	{
		private Account accountValue;

		private bool isOnlineValue;

		internal FriendInfo(Account a, bool i = default(bool))
		{
			this.SetAccount(a);
			this.SetIsOnline(i);
		}

		public Account account
		{
			get
			{
				Account result = this.accountValue;
				return result;
			}
		}

		internal void SetAccount(Account a)
		{
			this.accountValue = a;
		}

		public bool isOnline
		{
			get
			{
				bool result = this.isOnlineValue;
				return result;
			}
		}

		internal void SetIsOnline(bool a)
		{
			this.isOnlineValue = a;
		}

		/// <summary>
		/// Reads an entry from the network; the second parameter is ignored.
		/// </summary>
		internal static object ReadFromNetworkStream(uLink.BitStream a, object[] i)
		{
			// Field order must match WriteToNetworkStream: account first, then the online flag.
			object result = new FriendInfo(a.Read<Account>(new object[0]), a.ReadBoolean());
			return result;
		}

		internal static void WriteToNetworkStream(uLink.BitStream a, object i, object[] o)
		{
			FriendInfo p = (FriendInfo)i;
			a.Write<Account>(p.account, new object[0]);
			a.Write<bool>(p.isOnline, new object[0]);
		}

		internal static object ReadFromDatabaseStream(uGameDB.BitStream a, object[] i)
		{
			// The database form stores only the account, so online status always reads back as
			// false.
			object result = new FriendInfo(a.Read<Account>(new object[0]), false);
			return result;
		}

		internal static void WriteToDatabaseStream(uGameDB.BitStream a, object i, object[] o)
		{
			FriendInfo p = (FriendInfo)i;
			a.Write<Account>(p.account, new object[0]);
		}
	}
}
