using UnityEngine;

/// <summary>
/// The game server's side of the chat: sends a line to every client's ChatClient, which shares
/// this object's network view in the match scene.
/// </summary>
public class ChatServer : uLink.MonoBehaviour
{
	public void Chat(string message, Color color)
	{
		networkView.RPC("Chat", uLink.RPCMode.Others, message, color);
	}
}
