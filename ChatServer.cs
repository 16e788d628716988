using UnityEngine;

/// <summary>
/// The game server's side of the chat: sends a line to every client's ChatClient, which shares
/// this object's network view in the match scene, and passes on each line a client sends.
/// </summary>
public class ChatServer : uLink.MonoBehaviour
{
	[RPC]
	private void Chat(string message)
	{
		Chat(message, Color.white);
	}

	public void Chat(string message, Color color)
	{
		networkView.RPC("Chat", uLink.RPCMode.Others, message, color);
	}
}
