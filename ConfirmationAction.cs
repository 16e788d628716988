using UnityEngine;

/// <summary>
/// What a pop-up does when the player confirms it: the named method is sent to the target object.
/// </summary>
public class ConfirmationAction
{
	public GameObject target;
	public string method;
	public string title;
	public string text;

	public ConfirmationAction(GameObject target, string method) : this(target, method, " ", string.Empty)
	{
	}

	public ConfirmationAction(GameObject target, string method, string title, string text)
	{
		this.target = target;
		this.method = method;
		this.title = title;
		this.text = text;
	}

	public void Confirm()
	{
		if(target != null)
			target.SendMessage(method);
	}
}
