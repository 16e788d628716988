using UnityEngine;

/// <summary>
/// Video ad stub. Both award checks always return false, and ShowMessage always returns an empty
/// string.
/// </summary>
public class VirtualCurrencyAds : MonoBehaviour {

	public bool videoReady = false;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () 
	{
		DontDestroyOnLoad(gameObject);
	}
	
	/// <summary>
	/// Starts the ads.
	/// </summary>
	public void StartMe()
	{
	}
	
	/// <summary>
	/// Plays the video.
	/// </summary>
	public void PlayVideo()
	{
	}
	
	#region Update
	
	/// <summary>
	/// Checks if video is ready.
	/// </summary>
	public void CheckVideoReady()
	{
		// A true flag is consumed on the first check, so each ready signal counts once.
		if (!videoReady)
			return;
			
		videoReady = false;
	}
	#endregion
	
	/// <summary>
	/// Determines whether an award avaiable is avaiable.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance is award avaiable avaiable; otherwise, <c>false</c>.
	/// </returns>
	public bool IsAwardAvaiable(string zone)
	{
		return false;
	}

	/// <summary>
	/// Determines whether an award avaiable is avaiable.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance is award avaiable avaiable; otherwise, <c>false</c>.
	/// </returns>
	public bool IsAwardAvaiable(int zoneSlot)
	{
		return false;
	}
	
	/// <summary>
	/// Shows the message.
	/// </summary>
	/// <returns>
	/// The message.
	/// </returns>
	public string ShowMessage()
	{	
		return string.Empty;
	}
}
