using UnityEngine;

public class VirtualCurrencyAdsManager : MonoBehaviour {
	
	public bool isPopUp = false;
		
	string currencyName;
	string strVirtualCurrencyAds = string.Empty;
	/// <summary>
	/// Static, so every instance shares the cached PopUpManager and Profile, and one lookup serves
	/// them all.
	/// </summary>
	private static GameObject popUpManager;
	private static GameObject profile; 
		
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () 
	{
		// Renamed on start so that a lookup by this name finds it, whatever the object is called
		// in the scene.
		gameObject.name = "VirtualCurrencyAdsManager";
		strVirtualCurrencyAds = "VCA: Started!";
		isPopUp = true;
		popUpManager = GameObject.Find("PopUpManager");
		profile = GameObject.Find("Profile");
	}
	
	#region AdColony Currency
	
	/// <summary>
	/// Receives the awarded currency name.
	/// </summary>
	/// <param name='name'>
	/// Name.
	/// </param>
	public void receiveAwardedCurrencyName(string name)
	{
	}
	
	/// <summary>
	/// Receives the awarded currency amount.
	/// </summary>
	/// <param name='amount'>
	/// Amount.
	/// </param>
	public void receiveAwardedCurrencyAmount(string amount)
	{
		if(profile == null)
			profile = GameObject.Find("Profile");
		
		// Volume is restored to full. Exactly one crystal is granted whatever the amount string
		// holds.
		AudioListener.volume = 1;
		Error(1 + Strings.ADCOLONY_RECEIVED);
		profile.SendMessage("AddCrystals", 1);
	}
	
	/// <summary>
	/// Notifies when no ads are available
	/// </summary>
	public void notAvailable()
	{
		Error(Strings.ADCOLONY_NOTAVAILABLE);	
	}
	
	/// <summary>
	/// Error the specified error.
	/// </summary>
	/// <param name='error'>
	/// Error.
	/// </param>
	public void Error(string error)
    {
        // Finds the PopUpManager again if the cached reference is null or its object has been
        // destroyed.
        if (popUpManager == null)
        {
            popUpManager = GameObject.Find("PopUpManager");
        }
        popUpManager.SendMessage("ShowMessage", error);
    }
	
	/// <summary>
	/// Shows the message.
	/// </summary>
	/// <returns>
	/// The message.
	/// </returns>
	public string ShowMessage()
	{
		Debug.Log(strVirtualCurrencyAds);
		return strVirtualCurrencyAds;
	}
	
	#endregion
}
