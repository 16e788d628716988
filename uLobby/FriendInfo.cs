/*
 * Holds one friend's account and online flag, with stream codecs for network and database. The
 * network layout is the account followed by a boolean. The database layout stores only the
 * account, so online state is never persisted.
 */
namespace uLobby
{

	public class FriendInfo
	{
		private Account accountValue;

		private bool isOnlineValue;

		internal FriendInfo(Account account, bool isOnline = default(bool))
		{
			this.SetAccount(account);
			this.SetIsOnline(isOnline);
		}

		public Account account
		{
			get
			{
				return this.accountValue;
			}
		}

		internal void SetAccount(Account account)
		{
			this.accountValue = account;
		}

		public bool isOnline
		{
			get
			{
				return this.isOnlineValue;
			}
		}

		internal void SetIsOnline(bool isOnline)
		{
			this.isOnlineValue = isOnline;
		}

		internal static object ReadFromNetworkStream(uLink.BitStream stream, object[] codecOptions)
		{
			// C# evaluates arguments left to right, so the account is read before the boolean,
			// matching the write order below.
			return new FriendInfo(stream.Read<Account>(new object[0]), stream.ReadBoolean());
		}

		internal static void WriteToNetworkStream(uLink.BitStream stream, object value, object[] codecOptions)
		{
			FriendInfo friendInfo = (FriendInfo)value;
			stream.Write<Account>(friendInfo.account, new object[0]);
			stream.Write<bool>(friendInfo.isOnline, new object[0]);
		}

		internal static object ReadFromDatabaseStream(uGameDB.BitStream stream, object[] codecOptions)
		{
			// No flag was stored, so a friend loaded from the database always starts offline.
			return new FriendInfo(stream.Read<Account>(new object[0]), false);
		}

		internal static void WriteToDatabaseStream(uGameDB.BitStream stream, object value, object[] codecOptions)
		{
			FriendInfo friendInfo = (FriendInfo)value;
			stream.Write<Account>(friendInfo.account, new object[0]);
		}
	}
}
