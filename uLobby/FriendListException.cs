namespace uLobby
{

	public class FriendListException : System.ApplicationException
	{
		private FriendListError errorValue;

		/// <summary>
		/// Without an explicit error code the exception reports FriendListError.Unknown.
		/// </summary>
		internal FriendListException(string a) : base(a)
		{
			this.SetError(FriendListError.Unknown);
		}

		internal FriendListException(string a, FriendListError i) : base(a)
		{
			this.SetError(i);
		}

		/// <summary>
		/// The error code the exception was created with.
		/// </summary>
		public FriendListError error
		{
			get
			{
				FriendListError result = this.errorValue;
				return result;
			}
		}

		private void SetError(FriendListError a)
		{
			this.errorValue = a;
		}
	}
}
