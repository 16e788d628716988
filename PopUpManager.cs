/*
 * A scene-wide singleton that looks up its popup frames by object name in Awake and offers calls
 * to show waiting, message, confirmation, purchase-confirmation and not-enough-currency popups.
 * Each show call fills a frame with CreatePopUpButtons and then opens it through OnSelect, and the
 * message variants first dismiss the waiting popup. The IAP waiting popup starts a coroutine that
 * adds a fixed step each frame until a time limit is reached. When the limit is hit, it shows an
 * error only if the IAP component still reports that it is trying to connect. Confirmation calls
 * store their action in the public confirmationAction field.
 */
using UnityEngine;
using System.Collections;

public class PopUpManager : MonoBehaviour 
{
	
	public AudioClip audioClick;
	public AudioClip audioBack;
	public Camera GUICamera;
	private PopUpFrame waitingPopUp;
	private PopUpFrame confirmationPopUp;
	private PopUpFrame messagePopUp;	
	private PopUpFrame notEnoughCash;
	private PopUpFrame confirmationPurchasePopUp;
	
	/// <summary>
	/// Only the first manager to wake sets this, and bInstance records ownership so that OnDestroy
	/// clears the static only for that copy.
	/// </summary>
	public static PopUpManager instance;
	private bool bInstance = false;
	#region GLOBAL VARIABLES
	public ConfirmationAction confirmationAction;
	private IAP iap;
	private float deltaTime;
	#endregion

	#region SOUNDS 
	public void PlayClickSound()
	{
		AudioManager.instance.Play(audioClick);
	}
	#endregion
	
	public void PlayBackSound()
	{
		AudioManager.instance.Play(audioBack);	
	}

	void Awake()
	{
		// Singleton

		if(instance == null)
		{
			instance = this;
			bInstance = true;
			
			if(GUICamera != null)
			{
				// Update POPUP with camera reference
				gameObject.BroadcastMessage("SetCamera", GUICamera );
			}
		}
		else
		{
			// Destroy(this) removes only this component, not its GameObject, and the return skips
			// the lookups below.
			Destroy(this);
			return;
		}
		
		// Takes the IAP component from the first of three named objects found, in this order; if
		// none exist, iap stays null and WaitingPopUpIAPDismiss shows nothing.
		if(GameObject.Find("StoreKitManager") != null)
		{
			iap = GameObject.Find("StoreKitManager").GetComponent<IAP>();
		}
		else if(GameObject.Find("IABAndroidManager") != null)
		{
			iap = GameObject.Find("IABAndroidManager").GetComponent<IAP>();
		}
		else if (GameObject.Find("MoVendAndroidManager") != null)
		{
			iap = GameObject.Find("MoVendAndroidManager").GetComponent<IAP>();
		}

		waitingPopUp = GameObject.Find("WaitingPopUp").GetComponent<PopUpFrame>();
		confirmationPopUp = GameObject.Find("ConfirmationPopUp").GetComponent<PopUpFrame>();
		messagePopUp = GameObject.Find("MessagePopUp").GetComponent<PopUpFrame>();
		notEnoughCash = GameObject.Find("NotEnoughCash").GetComponent<PopUpFrame>();
		// The purchase popup is optional; ShowConfirmationPurchasePopUp returns early when it was
		// not found.
		if(GameObject.Find("ConfirmationPurchasePopUp") != null)
		{
			confirmationPurchasePopUp = GameObject.Find("ConfirmationPurchasePopUp").GetComponent<PopUpFrame>();
		}
	}
	
	void Start () 
	{

		if(GUICamera != null)
		{
			// Update POPUP with camera reference
			gameObject.BroadcastMessage("SetCamera", GUICamera );
		}
			
		// Captured once, so the wait coroutine adds the same step every frame; with a step of 0.02
		// and a limit of 20 it runs 1000 frames.
		deltaTime = Time.deltaTime;
	}
	
	public void BringIn(PopUpFrame popUp)
	{
		popUp.OnSelect();
	}

	public void Dismiss(PopUpFrame popUp)
	{
		popUp.OnDismiss();
	}
	
	#region IAPPopUps
	public void WaitingPopUpIAP(string message)
	{
		WaitingPopUpIAP(message, Strings.IAP_FAIL, 20f);
	}
	
	public void WaitingPopUpIAP(string message, string errorMessage, float time)
	{
		waitingPopUp.CreatePopUpButtons(" ", message, 200f, 0f);
		
		BringIn(waitingPopUp);
		
		// timer is one field shared by every running wait coroutine, so a new call resets the
		// count they all read.
		timer = 0f;
		StartCoroutine(DismissWaitingCoroutine(time, errorMessage));
	}
	
	private float timer = 0f;
	
	IEnumerator DismissWaitingCoroutine(float time, string error)
	{
		while(timer < time)
		{
			timer += deltaTime;
			
			yield return null;
		}
		
		timer = 0f;
		
		WaitingPopUpIAPDismiss(error);
	}
	
	public void WaitingPopUpIAPDismiss(string error)
	{
		if(iap != null)
		{
			if(iap.tryingToConnect)
			{
				// ShowMessage also dismisses the waiting popup, and clearing tryingToConnect stops
				// a later timeout from repeating the error.
				ShowMessage(error);
				iap.tryingToConnect = false;
			}
		}
	}
	
	#endregion
	
	public void MovePopup(PopUpFrame popUp, Vector3 newPosition)
	{
		popUp.MovePopUp(newPosition);
	}

	public void WaitingPopUp(string message)
	{
		waitingPopUp.CreatePopUpButtons(" ", message, 200f, 0f);
		
		BringIn(waitingPopUp);
	}

	public void WaitingPopUp(string message, float width, float textOffset)
	{
		waitingPopUp.CreatePopUpButtons(" ", message, width, textOffset);
		
		BringIn(waitingPopUp);
	}

	public void ShowMessage(string message)
	{
		Dismiss(waitingPopUp);
		
		messagePopUp.CreatePopUpButtons(" ", message, 200f, 0f);
		
		BringIn(messagePopUp);
	}
	
	public void ShowMessage(string[] message)
	{
		Dismiss(waitingPopUp);
		
		// message[0] becomes the title and message[1] the body, so the array needs at least two
		// entries.
		messagePopUp.CreatePopUpButtons(message[0], message[1], 200f, 0f);
		
		BringIn(messagePopUp);
	}
	
	public void ShowMessage(string message, int width, float textOffset)
	{
		Dismiss(waitingPopUp);
		
		messagePopUp.CreatePopUpButtons(" ", message, width, textOffset);
		
		BringIn(messagePopUp);
	}
	
	public void ShowMessageWithAction(string message, ConfirmationAction action)
	{
		Dismiss(waitingPopUp);
		
		messagePopUp.CreatePopUpButtons(" ", message, 200f, 0, action);
		
		BringIn(messagePopUp);
	}

	public void DismissWaiting()
	{
		waitingPopUp.OnDismiss();
	}

	public void ShowConfirmation(ConfirmationAction action)
	{
		confirmationAction = action;
		// Reset before showing so that an earlier answer is not carried into this confirmation.
		confirmationPopUp.confirmed = false;
		
		confirmationPopUp.CreatePopUpButtons(confirmationAction.title, confirmationAction.text, 200f, 0f);
		
		BringIn(confirmationPopUp);
	}
	
	public void ShowConfirmationPurchasePopUp(int price, bool isGold, ConfirmationAction action)
	{
		if(confirmationPurchasePopUp == null)
		{
			return;
		}
		
		confirmationAction = action;
		confirmationPurchasePopUp.confirmed = false;
		
		confirmationPurchasePopUp.CreatePopUpButtons(confirmationAction.title, confirmationAction.text, 200f, 0f);
		
		if(isGold)
		{
			// The suffix marks the currency, "#" when isGold and "@" otherwise; a gold price of 50
			// gives POPUP_BUY followed by " 50#".
			confirmationPurchasePopUp.buyText.Text = Strings.POPUP_BUY + " " + price + "#";
		}
		else
		{
			confirmationPurchasePopUp.buyText.Text = Strings.POPUP_BUY + " " + price + "@";
		}
		
		BringIn(confirmationPurchasePopUp);
	}
	
	public void NotEnoughGoldPopUp()
	{
		notEnoughCash.CreatePopUpButtons(" ", Strings.GOLD_NOTENOUGH  + Strings.BUY_MORE, 100f, 0f);
		// Opens the frame directly with OnSelect and leaves any waiting popup open.
		notEnoughCash.OnSelect();
	}
	
	public void NotEnoughCrystalsPopUp()
	{
		notEnoughCash.CreatePopUpButtons(" ", Strings.CRYSTALS_NOTENOUGH  + Strings.BUY_MORE, 100f, 0f);
		notEnoughCash.OnSelect();
	}
	
	void OnDestroy()
	{
		if(bInstance)
		{
			instance = null;
		}
	}
}
