using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Analytics on the "Analytics" object: callers fill an event's parameters (ClearData, AddData) and
/// send it under a name (SendData). Events are recorded on this machine and logged; nothing is sent
/// outside.
/// </summary>
public class Analytics : MonoBehaviour
{
	private Dictionary<string, string> data = new Dictionary<string, string>();

	// Every event sent, in order: its name and a copy of its parameters.
	public readonly List<KeyValuePair<string, Dictionary<string, string>>> events = new List<KeyValuePair<string, Dictionary<string, string>>>();

	public void ClearData()
	{
		data.Clear();
	}

	public void AddData(string key, string value)
	{
		data[key] = value;
	}

	public void SendData(string eventName)
	{
		events.Add(new KeyValuePair<string, Dictionary<string, string>>(eventName, new Dictionary<string, string>(data)));
		Debug.Log("Analytics event " + eventName + " (" + data.Count + " values)");
	}
}
