using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The chat lines received from the game server (ChatClient.Chat), newest last; the oldest line
/// goes once maxMessages are shown.
/// </summary>
public class MessageList : MonoBehaviour
{
	public int maxMessages = 8;

	public readonly List<KeyValuePair<string, Color>> messages = new List<KeyValuePair<string, Color>>();

	public void AddMessage(string message, Color color)
	{
		messages.Add(new KeyValuePair<string, Color>(message, color));
		if (messages.Count > maxMessages)
			messages.RemoveAt(0);
		if (guiText != null)
		{
			string text = string.Empty;
			foreach (KeyValuePair<string, Color> line in messages)
				text += line.Key + "\n";
			guiText.text = text;
		}
	}
}
