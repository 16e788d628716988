using UnityEngine;

/// <summary>
/// A pop-up window: a title, a message and its buttons. It is shown and hidden by moving it, and it
/// starts hidden. A message shown with an action runs that action when it is closed; the Yes button
/// of a confirmation (OnConfirm) runs the action the PopUpManager holds.
/// </summary>
public class PopUpFrame : MonoBehaviour
{
	public SpriteText titleText;
	public SpriteText messageText;
	public SpriteText buyText;
	public bool confirmed;

	private ConfirmationAction action;
	private Vector3 shownPosition;
	private bool showing;
	private Vector3 hiddenOffset = new Vector3(0f, -20000f, 0f);

	void Awake()
	{
		shownPosition = transform.localPosition;
		transform.localPosition = shownPosition + hiddenOffset;
	}

	public void CreatePopUpButtons(string title, string text, float width, float textOffset)
	{
		CreatePopUpButtons(title, text, width, textOffset, null);
	}

	public void CreatePopUpButtons(string title, string text, float width, float textOffset, ConfirmationAction action)
	{
		this.action = action;
		if(titleText != null)
			titleText.Text = title;
		if(messageText != null) {
			messageText.maxWidth = width;
			Vector3 p = messageText.transform.localPosition;
			messageText.transform.localPosition = new Vector3(textOffset, p.y, p.z);
			messageText.Text = text;
		}
	}

	public void CreatePopUp(string title, string text, int width)
	{
		CreatePopUpButtons(title, text, width, 0f);
	}

	public void MovePopUp(Vector3 newPosition)
	{
		shownPosition = newPosition;
		transform.localPosition = showing ? shownPosition : shownPosition + hiddenOffset;
	}

	public void OnSelect()
	{
		showing = true;
		transform.localPosition = shownPosition;
	}

	public void OnDismiss()
	{
		showing = false;
		transform.localPosition = shownPosition + hiddenOffset;
		ConfirmationAction pending = action;
		action = null;
		if(pending != null)
			pending.Confirm();
	}

	public void OnDismissClickSound()
	{
		if(PopUpManager.instance != null)
			PopUpManager.instance.PlayClickSound();
		OnDismiss();
	}

	public void OnConfirm()
	{
		confirmed = true;
		OnDismissClickSound();
		if(PopUpManager.instance != null && PopUpManager.instance.confirmationAction != null) {
			ConfirmationAction pending = PopUpManager.instance.confirmationAction;
			PopUpManager.instance.confirmationAction = null;
			pending.Confirm();
		}
	}
}
