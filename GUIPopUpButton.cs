/*
 * Opens a pop-up panel through the panel manager only when its name label has text, and dismisses
 * both on request.
 */
using UnityEngine;

public class GUIPopUpButton : MonoBehaviour
{
	public UIPanelManager PanelManager;
	
	public UIPanel PopUpPanel;
	
	public SpriteText popUpName;
	
	private void Start()
	{
	}
	
	private void OnSelect()
	{
		if (this.popUpName.Text != string.Empty)
		{
			this.PanelManager.BringIn(this.PopUpPanel);
		}
	}
	
	private void OnDismiss()
	{
		this.PanelManager.Dismiss();
		this.PopUpPanel.Dismiss();
	}
}
