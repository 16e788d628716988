using UnityEngine;

/// <summary>
/// Runs the tutorial match. Destroying the enemy nexus ends it (NetSceneInitializer.OnDestroyNexus).
/// </summary>
public class TutorialManager : MonoBehaviour
{
	public static TutorialManager instance;

	public bool finished;

	private void Awake()
	{
		instance = this;
	}

	private void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	public void DestroyedNexus()
	{
		finished = true;
		if (NetSceneInitializer.instance != null)
			NetSceneInitializer.instance.OnMatchOver();
	}
}
