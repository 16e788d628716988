/*
 * Applies the inspector-set color to this object's GUIText material at Awake.
 */
using UnityEngine;

public class GUITextColor : MonoBehaviour
{
	public Color textColor = Color.white;

	private void Awake()
	{
		base.guiText.material.color = this.textColor;
	}
}
