/*
 * Tints this object's renderer material when a SetColor message arrives.
 */
using UnityEngine;

public class SetColorOnMessage : MonoBehaviour
{
	private void SetColor(Color color)
	{
		base.renderer.material.color = color;
	}
}
