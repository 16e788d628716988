// Stand-in for the China Mobile billing plug-in (CmBillingAndroid): there is no operator billing here, so each billing
// answers the caller's callback with "<billingIndex>|2" (failed) on the next frame, as the plug-in reports results.
using UnityEngine;

public class CmBillingAndroid
{
	static CmBillingAndroid instance;
	public static CmBillingAndroid Instance { get { return instance ?? (instance = new CmBillingAndroid()); } }

	public void InitializeApp() { }
	// The operator's sound setting; sound stays on.
	public bool IsMusicEnabled() { return true; }

	public void DoBilling(bool useSms, bool isRepeated, string billingIndex, string gameObjectName, string callbackMethod)
	{
		NextFrame.Post(() =>
		{
			GameObject go = GameObject.Find(gameObjectName);
			if (go != null) go.SendMessage(callbackMethod, billingIndex + "|2", SendMessageOptions.DontRequireReceiver);
		});
	}

	// The operator's exit dialog, then the application quits.
	public void ExitWithUI() { Application.Quit(); }
}
