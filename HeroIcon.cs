/*
 * Sets up one icon in the hero selection scroll list and shows that hero's card when clicked. On
 * screens under 480 px tall, Start halves the placement and sets a fixed position by hero name. It
 * then finds the unlock templates and the hero's card by object name, sets the icon sprite, and
 * hides unused parts by moving them to z 3000. OnClick saves the hero's name as "lastHeroSelected"
 * and brings the card to z 0. Every icon's Update then moves any card whose hero is not that saved
 * name to x 3000, so only the selected card stays in view.
 */
using UnityEngine;

public class HeroIcon : MonoBehaviour
{
	
		public string heroName;
		public SimpleSprite heroIcon;
		public Transform featured;
		public Transform featuredText;
		public Transform locked;
		public HeroStats myHeroStats;
		public UIScrollList scrollList;
		public Transform heroCard;
		public Transform unlockPillBug;
		public Transform unlockAllHeroes;
		public EZScreenPlacement placement;
		public Transform iconTransform;
	
		void Start ()
		{
				placement = transform.GetComponent<EZScreenPlacement> ();
				if(Screen.height < 480){					
						placement.allowTransformDrag = true;
						placement.screenPos.x /=2;
						placement.screenPos.y /=2;
						
					    // This is a grid with four columns (x 2.5, 7.03, 0.71, -4.3) and three
					    // rows (y 57, 21, -15.6). A name not listed keeps its position. These
					    // checks use the inspector heroName, since the name is only replaced
					    // further down.
					    if(heroName == "Ravager")
							this.transform.localPosition = new Vector3(2.5f,57,this.transform.localPosition.z);
						else if(heroName == "Soultaker")
							this.transform.localPosition = new Vector3(2.5f,21,this.transform.localPosition.z);
                        else if (heroName == "Crusader")
                            this.transform.localPosition = new Vector3(2.5f, -15.6f, this.transform.localPosition.z);
						else if(heroName == "Sand Queen")
							this.transform.localPosition = new Vector3(7.03f,57,this.transform.localPosition.z);
						else if(heroName == "Mind-Eater")
							this.transform.localPosition = new Vector3(7.03f,21,this.transform.localPosition.z);
						else if(heroName == "Sunbird")
							this.transform.localPosition = new Vector3(7.03f,-15.6f,this.transform.localPosition.z);
						else if(heroName == "Pill Bug")
							this.transform.localPosition = new Vector3(0.71f,57,this.transform.localPosition.z);
						else if(heroName == "Red Storm")
							this.transform.localPosition = new Vector3(0.71f,21,this.transform.localPosition.z);
						else if(heroName == "Ghost Emperor")
							this.transform.localPosition = new Vector3(0.71f,-15.6f,this.transform.localPosition.z);
						else if(heroName == "Shade Countess")
							this.transform.localPosition = new Vector3(-4.3f,57,this.transform.localPosition.z);
						else if(heroName == "Electric Demon")
							this.transform.localPosition = new Vector3(-4.3f,21,this.transform.localPosition.z);
						else if(heroName == "All Heroes")
							this.transform.localPosition = new Vector3(-4.3f,-15.6f,this.transform.localPosition.z);
				}
                featuredText.localPosition = new Vector3(0,-11.48f,-2);
				if(GameObject.Find("UnlockHeroesTemplate(Clone)") != null)
						this.unlockAllHeroes = GameObject.Find ("UnlockHeroesTemplate(Clone)").transform;
						
				// Unlike the all-heroes lookup, this one has no null check, so the scene must
				// contain the pill bug template.
				this.unlockPillBug = GameObject.Find ("UnlockPillbugTemplate(Clone)").transform;
				// Both unlock cards start hidden. When the all-heroes card exists, the pill bug
				// card also takes its x and y.
				if(GameObject.Find("UnlockHeroesTemplate(Clone)") == null){
						this.unlockPillBug.localPosition = new Vector3 (this.unlockPillBug.localPosition.x,this.unlockPillBug.localPosition.y,3000);
				}else{
						this.unlockAllHeroes.localPosition = new Vector3 (this.unlockAllHeroes.localPosition.x,this.unlockAllHeroes.localPosition.y,3000);
						this.unlockPillBug.localPosition = new Vector3 (this.unlockAllHeroes.localPosition.x,this.unlockAllHeroes.localPosition.y,3000);
				}						
				
				
				// The featured badge button and the icon's own button both call OnClick on this
				// component by name.
				this.featured.GetComponent<UIButton> ().scriptWithMethodToInvoke = this.GetComponent<HeroIcon> ();
				this.featured.GetComponent<UIButton> ().methodToInvoke = "OnClick";	
				// Without the all-heroes card, this icon removes itself. Destroy takes effect
				// after the current frame, so the rest of Start still runs.
				if (unlockAllHeroes == null && heroName == "All Heroes"){
						Debug.Log("Destroy");
						Destroy(this.gameObject);
						}				
				// Real heroes take their name from HeroStats. The result "<name>_icon" is the name
				// HeroInformation destroys for "All Heroes".
				if (heroName != "All Heroes")
						heroName = myHeroStats.sName;
				this.gameObject.name = heroName + "_icon";	
				this.GetComponent<UIButton> ().scriptWithMethodToInvoke = this.GetComponent<HeroIcon> ();
				this.GetComponent<UIButton> ().methodToInvoke = "OnClick";
				scrollList = GameObject.Find ("HeroScrollList").GetComponent<UIScrollList> ();
				if (heroName != "All Heroes")
						heroCard = GameObject.Find (myHeroStats.sName + "_card").transform;
				
				if (heroName != null && heroName != "All Heroes") {
						heroIcon.SetMaterial (this.myHeroStats.heroIconsMaterial);
						heroIcon.SetPixelDimensions (new Vector2 (Constants.UV_HERO_ICON.width, Constants.UV_HERO_ICON.height));
						heroIcon.SetLowerLeftPixel (new Vector2 (Constants.UV_HERO_ICON.x, Constants.UV_HERO_ICON.y));					
				}
				// The featured badge and its text stay visible only for a trial offer, and the
				// lock is hidden once the hero is playable.
				if (!heroCard.GetComponent<HeroSelectionTemplate> ().trialOffer) {
						featured.localPosition = new Vector3 (featured.localPosition.x, featured.localPosition.y, 3000);
						featuredText.localPosition = new Vector3 (featuredText.localPosition.x, featuredText.localPosition.y, 3000);
				}
				if (heroCard.GetComponent<HeroStats> ().playable)
						locked.localPosition = new Vector3 (locked.localPosition.x, locked.localPosition.y, 3000);
				
				// Soultaker's icon selects itself at start, so its card is shown by default.
				if (heroName == "Soultaker")
						OnClick ();
				

		}

		void Update ()
		{
				if (heroCard != null) {
						
						
						// All icons run this every frame, so only the card of the saved hero keeps
						// the position OnClick gave it.
						if (PlayerPrefs.GetString ("lastHeroSelected") != myHeroStats.sName)
								this.heroCard.localPosition = new Vector3 (3000, this.heroCard.localPosition.y, this.heroCard.localPosition.z);
						
						// The all-heroes card stays in view only while "All Heroes" is the saved
						// selection.
						if (PlayerPrefs.GetString ("lastHeroSelected") != "All Heroes") 
								if (unlockAllHeroes != null){
										this.unlockAllHeroes.localPosition = new Vector3 (this.unlockAllHeroes.localPosition.x,
												this.unlockAllHeroes.localPosition.y, 3000);						
								}		

				}
			
			
		}
	
		private void SelectAllHeroes ()
		{
		
		}

		public void OnClick ()
		{
				if (heroName != "All Heroes") {
						PlayerPrefs.SetString ("lastHeroSelected", myHeroStats.sName);
	
						// With the all-heroes card present, the hero card takes its x and y,
						// shifted 50 left on short screens. Otherwise it uses x -183, or -270 on
						// short screens, at the pill bug card's y.
						if (GameObject.Find ("UnlockHeroesTemplate(Clone)") != null) {
								if(Screen.height >= 480)
									heroCard.localPosition = new Vector3 (unlockAllHeroes.localPosition.x, unlockAllHeroes.localPosition.y, 0);
								else
									heroCard.localPosition = new Vector3 (unlockAllHeroes.localPosition.x -50, unlockAllHeroes.localPosition.y, 0);
						} else {
								if (Screen.height >= 480)
										heroCard.localPosition = new Vector3 (-183, unlockPillBug.localPosition.y, 0);	
								else
										heroCard.localPosition = new Vector3 (-270, unlockPillBug.localPosition.y, 0);	
						}
				} else {
						PlayerPrefs.SetString ("lastHeroSelected", "All Heroes");
						// Here z 0 brings the card into view, against the z 3000 used to hide it.
						unlockAllHeroes.localPosition = new Vector3 (unlockAllHeroes.localPosition.x, unlockAllHeroes.localPosition.y, 0);	
				}
		}
}
