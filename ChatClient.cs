/*
 * Turns keystrokes into a one-line chat prompt drawn with guiText. Enter opens the prompt, and a
 * second Enter sends the typed text to the server through the Chat RPC and closes it. Messages
 * arriving through Chat are added to messageList. A half-second repeating timer toggles the
 * cursor.
 */
using UnityEngine;
using uLink;

public class ChatClient : uLink.MonoBehaviour
{
	public MessageList messageList;
	public string prefix = "> ";
	public string cursor = "_";

	private string input = string.Empty;
	private bool showCursor = true;

	public static bool isEnabled = false;
	
	private void Awake()

	{
		InvokeRepeating("BlinkCursor", 0.5f, 0.5f);
	}
	
	private void BlinkCursor()
	{
		showCursor = !showCursor;
	}
	
	private void Update()
	{
		foreach (char c in Input.inputString)
		{
			if (c == '\b') // Backspace
			{
				if (isEnabled == true && input.Length != 0)
				{
					input = input.Substring(0, input.Length - 1);
				}
			}
			else if ((c == '\n') || (c == '\r')) // Return/Enter
			{
				if (isEnabled == true && input.Length != 0)
				{
					networkView.RPC("Chat", uLink.RPCMode.Server, input);
					input = string.Empty;
				}
				isEnabled = !isEnabled;
			}
			else if (isEnabled == true)
			{
				input += c;
			}			
		}

		// The prompt is forced shut while this peer is not a client or before the local player's
		// data exists, whatever the Enter presses did.
		if (!uLink.Network.isClient || uLink.Network.player.localData == null)
		{
			isEnabled = false;
		}
		guiText.enabled = isEnabled;
		guiText.text = prefix + input + (showCursor ? cursor : string.Empty);
	}
	
	[RPC]
	private void Chat(string message, Color color)
	{
		messageList.AddMessage(message, color);
	}
}
