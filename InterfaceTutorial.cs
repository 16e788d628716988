/*
 * Runs a step-by-step interface tutorial. Each Show method opens a pop-up with a text from Strings
 * and places a fading mask over one HUD element. NextPass advances currPass and raises a flag, and
 * FixedUpdate acts on that flag on its next tick, changing the text and highlight or dismissing
 * the pop-up. One live instance is kept in the static field, and later copies destroy themselves
 * in Start. The highlight methods rely on the sizes and material that SetMaskSize stores 0.13 s
 * after Start.
 */
using UnityEngine;

public class InterfaceTutorial : MonoBehaviour {
	
	/// <summary>
	/// Steps are compared against currPass after NextPass has incremented it: ShowMapTutorial sets
	/// 0, so one NextPass gives 1 and shows the second map text.
	/// </summary>
	private const int TUTORIAL_MAP_PASS 		= 1;
	/// <summary>
	/// ShowHeroesTutorial sets 2, so one NextPass reaches 3 and closes the pop-up.
	/// </summary>
	private const int TUTORIAL_HEROES_PASS		= 3;
	
	public AudioClip audioClick;    
	public AudioClip audioBack;


	public Transform 	interfaceHighLights;
	public PopUpFrame	tutorialPopUp;
	
	public UIScrollList	mapScrollList;

	private MapSelectionTemplate map1;

	
	public SimpleSprite	heroesHud;
	public UIButton		skillHud;
	public UIButton		itemHud;
	
	public static InterfaceTutorial 	instance;
		
	/// <summary>
	/// Set by NextPass and cleared in FixedUpdate, so a step change takes effect on the next
	/// physics tick.
	/// </summary>
	private bool	doNextPass;
	
	private int currPass;
	private Vector2 maskSize = new Vector2();
	/// <summary>
	/// Off-screen point where HideHighlights parks the mask.
	/// </summary>
	private Vector3 disposePosition;
	
	Material	maskMaterial;
	Color		maskColor;
	float 		maskWidth;
	float 		maskHeight;
	
	float		maskAlpha;
	private	bool 		maskActive;
	
	
	private bool showingTutorial;
	
	public void PlayClickSound()
    {
        AudioManager.instance.Play(audioClick);        
    }

    public void PlayBackSound()
    {
        AudioManager.instance.Play(audioBack);
    }

	
	/// <summary>
	/// Only the registered instance clears the static field, so destroying a duplicate leaves the
	/// live instance in place.
	/// </summary>
	void OnDestroy() {
		if(instance == this) {
			instance = null;
		}
	}
	
	// Use this for initialization
	void Start () {
		if(instance == null) {
			instance = this;
		} else {
			Destroy(gameObject);
			return;
		}
		
		currPass 		= 0;
		doNextPass 		= false;
		
		// The first map entry; its image and secondaryObjectives are the two targets highlighted
		// in the map steps.
		map1 = mapScrollList.GetItem(0).gameObject.GetComponent<MapSelectionTemplate>();
		
		interfaceHighLights.gameObject.SetActiveRecursively(false);
		disposePosition = new Vector3(0, -20000, 0);
		
		
		Invoke("SetMaskSize", 0.13f);
	}
	
	/// <summary>
	/// itemHud's size becomes the reference unit for mask scaling, so highlighting itemHud itself
	/// gives a scale of 1 on screens 600 pixels tall or more.
	/// </summary>
	public void SetMaskSize() {
		maskWidth 		= itemHud.width;
		maskHeight 		= itemHud.height;
		maskMaterial	= interfaceHighLights.GetChild(0).renderer.material;
		maskColor		= Color.white;
	}
	
	
	
	

	
	public void ShowMapTutorial() {
		
		
		// Resetting to 0 makes the next NextPass land on TUTORIAL_MAP_PASS.
		currPass = 0;
		PopUp(Strings.TUTO_INTERFACE_MAP1);
		
		tutorialPopUp.OnSelect();
		
		
		HighlightInterfaceObject(map1.image);
		showingTutorial = true;
	}
	
	
	/// <summary>
	/// Opens no pop-up or highlight; it only sets the step, so the next NextPass reaches 3 and
	/// dismisses.
	/// </summary>
	public void ShowHeroesTutorial() {
		currPass = 2;
		showingTutorial = true;
	}
	
	/// <summary>
	/// Leaves currPass unchanged, so the next step depends on whichever Show method ran before.
	/// </summary>
	public void ShowSkillsTutorial() {
		
		HideHighlights();
		
		PopUp(Strings.TUTO_INTERFACE_HEROES2);
		
		tutorialPopUp.OnSelect();
		
		
		HighlightInterfaceObject(skillHud);
		
		showingTutorial = true;
	}
	
	/// <summary>
	/// From step 3, a NextPass gives 4, which falls to the default case and dismisses.
	/// </summary>
	public void ShowItemTutorial() {
		
		currPass = 3;
		PopUp(Strings.TUTO_INTERFACE_ITEM1);
		
		tutorialPopUp.OnSelect();
		
		HighlightInterfaceObject(itemHud);
		
		showingTutorial = true;
	}
	
	
	
	
	
	
	
	
	void NextPass() {
		
		// Clicks are ignored unless a Show method has set showingTutorial.
		if(showingTutorial) {
			PlayClickSound();
			
			doNextPass = true;
			currPass++;
		}
	}
	
	public void PopUp(string text) {
		// Width is 85% of screen width, doubled on screens under 360 pixels tall: an 800x320
		// screen gives 2 * 680 = 1360.
		tutorialPopUp.CreatePopUpButtons(string.Empty, text, (Screen.height < 360 ? 2.0f : 1) * (Screen.width * 0.85f), 0 );
	}
	
	
	public void FixedUpdate() {
		
		if(doNextPass) {
			switch(currPass) {
			case TUTORIAL_MAP_PASS:
				HideHighlights();
				PopUp(Strings.TUTO_INTERFACE_MAP2);
				HighlightInterfaceObject(map1.secondaryObjectives);
				break;
			// Because default shares the heroes branch, every step other than 1 (for example 2 or
			// 4) dismisses the pop-up and hides the mask.
			default:
			case TUTORIAL_HEROES_PASS:
				tutorialPopUp.OnDismiss();
				HideHighlights();
				break;
			}
			doNextPass = false;
		}
		
		if(maskActive) {
			// Eases toward 0.8: with a smoothed frame time of 0.02 s, each tick closes 4% of the
			// gap, so alpha goes 0, 0.032, 0.063 and so on.
			maskAlpha = Mathf.Lerp(maskAlpha, 0.8f, 2 * Time.smoothDeltaTime);
			maskColor.a = maskAlpha;
			maskMaterial.color = maskColor;
		}
	}
	
	
	
	/// <summary>
	/// Scale is the target size over the itemHud size, halved on screens under 600 pixels tall: a
	/// 100-wide target with maskWidth 50 gives 2, or 1 on a small screen.
	/// </summary>
	public void HighlightInterfaceObject(UIButton target) {
		interfaceHighLights.gameObject.SetActiveRecursively(true);
		
		
		if(Screen.height < 600) {
			maskSize.x = target.width / (maskWidth * 2);
			maskSize.y = target.height / (maskHeight * 2);
		} else {
			maskSize.x = target.width / maskWidth;
			maskSize.y = target.height / maskHeight;
		}
		
		
		interfaceHighLights.position = new Vector3(target.transform.position.x, target.transform.position.y, -170);
	
		interfaceHighLights.localScale = maskSize;
		// Assigning parent through the property keeps the world position just set, so the mask
		// stays centred on the target and then moves with it.
		interfaceHighLights.parent = target.transform;
		
		// Alpha restarts at 0 so FixedUpdate fades the mask in again for each new target.
		maskAlpha = 0;
		
		maskColor.a = maskAlpha;
		maskMaterial.color = maskColor;
		maskActive = true;
	}
	
	public void HighlightInterfaceObject(SimpleSprite target) {
		interfaceHighLights.gameObject.SetActiveRecursively(true);
		
		
		if(Screen.height < 600) {
			maskSize.x = target.width / (maskWidth * 2);
			maskSize.y = target.height / (maskHeight * 2);
		} else {
			maskSize.x = target.width / maskWidth;
			maskSize.y = target.height / maskHeight;
		}
		
		
		interfaceHighLights.position = new Vector3(target.transform.position.x, target.transform.position.y, -170);
	
		interfaceHighLights.localScale = maskSize;
		interfaceHighLights.parent = target.transform;
		
		maskAlpha = 0;
		
		maskColor.a = maskAlpha;
		maskMaterial.color = maskColor;
		maskActive = true;
		
		
	}
	
	/// <summary>
	/// With rescale false, the small-screen halving is skipped and the full size ratio is used on
	/// every screen.
	/// </summary>
	public void HighlightInterfaceObject(SimpleSprite target, bool rescale) {
		interfaceHighLights.gameObject.SetActiveRecursively(true);
		
		if(rescale) {
			if(Screen.height < 600) {
				maskSize.x = target.width / (maskWidth * 2);
				maskSize.y = target.height / (maskHeight * 2);
			} else {
				maskSize.x = target.width / maskWidth;
				maskSize.y = target.height / maskHeight;
			}
		} else {
			maskSize.x = target.width / maskWidth;
			maskSize.y = target.height / maskHeight;	
		} 
		
		
		
		interfaceHighLights.position = new Vector3(target.transform.position.x, target.transform.position.y,-170);
	
		interfaceHighLights.localScale = maskSize;
		interfaceHighLights.parent = target.transform;

		maskAlpha = 0;
		
		maskColor.a = maskAlpha;
		maskMaterial.color = maskColor;
		maskActive = true;
	}
	
	public void HighlightInterfaceObject(UIButton target, int offsetX, int offsetY) {
		
	}
	
	
	/// <summary>
	/// The object stays active and its alpha is not reset here; the next highlight call resets the
	/// alpha to 0.
	/// </summary>
	public void HideHighlights() {
		interfaceHighLights.parent 		= null;
		interfaceHighLights.position 	= disposePosition;
		interfaceHighLights.localScale 	= Vector3.one;
		
		maskActive = false;
	}
}
