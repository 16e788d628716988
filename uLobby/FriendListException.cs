/*
 * Application exception that carries a FriendListError code alongside its message, so callers can
 * branch on the code rather than the text.
 */
namespace uLobby
{

	public class FriendListException : System.ApplicationException
	{
		private FriendListError errorValue;

		internal FriendListException(string message) : base(message)
		{
			// Without an explicit code, the error reports Unknown.
			this.SetError(FriendListError.Unknown);
		}

		internal FriendListException(string message, FriendListError error) : base(message)
		{
			this.SetError(error);
		}

		public FriendListError error
		{
			get
			{
				return this.errorValue;
			}
		}

		private void SetError(FriendListError error)
		{
			this.errorValue = error;
		}
	}
}
