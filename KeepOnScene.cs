using UnityEngine;

/// <summary>
/// An object kept across scene loads; only one lives at a time, so a copy in a scene that is
/// loaded again destroys itself.
/// </summary>
public class KeepOnScene : MonoBehaviour
{
	public static KeepOnScene instance;

	private void Awake()
	{
		if (instance != null && instance != this)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	private void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}
}
