using UnityEngine;

/// <summary>
/// The glow around the HUD store button, lit while the store can be used.
/// </summary>
public class BtnStoreGlowEffect : MonoBehaviour
{
	public void SetEffectActive(bool active)
	{
		foreach(Renderer r in GetComponentsInChildren<Renderer>())
			r.enabled = active;
	}
}
