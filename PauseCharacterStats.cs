/*
 * Drives the pause-menu character panel: it shows the selected hero's stats with next-level
 * previews, the selected skill's per-level values, and a skill upgrade button. The panel is shown
 * and hidden by moving it on or off screen, while the HUD and time scale are changed through the
 * Options component found in Start. Hero data comes from NetInputController.instance.myHeroes,
 * indexed by selectedHero. SelectHero and SelectSkill change the two indices and rerun the Refresh
 * methods, which rebuild their labels from the current hero data.
 */
using UnityEngine;

public class PauseCharacterStats : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so if several instances exist, the last one to wake is the one reached through
	/// this field.
	/// </summary>
	public static PauseCharacterStats instance;

	#region heroes

	public SpriteText heroName;

	public SimpleSprite[] heroIcons;
	public Transform[] heroBorders;
	public Transform[] skillBorders;

	public EZScreenPlacement heroSelectionMark;
	public EZScreenPlacement skillSelectionMark;

	//Character texts/////////////////
	public SpriteText nextLevel;
	public SpriteText btnStatsText;
	public SpriteText btnCharacterText;
	public SpriteText skillCurrentLevelText;
	public SpriteText skillNextLevelText;
	public SpriteText useSkillPointsText;
	public SpriteText heroLevelCurrent;

	public SpriteText heroLevelCurrentHealth;
	public SpriteText heroLevelCurrentDamage;
	public SpriteText heroLevelCurrentArmor;
	public SpriteText heroLevelCurrentMovement;
	public SpriteText heroLevelCurrentRange;

	public UIProgressBar heroLevelCurrentArmorBar;
	public UIProgressBar heroLevelCurrentDamageBar;
	public UIProgressBar heroLevelCurrentHealthBar;
	public UIProgressBar heroLevelCurrentMovementBar;
	public UIProgressBar heroLevelCurrentRangeBar;

	public SpriteText heroLevelNextHealth;
	public SpriteText heroLevelNextDamage;
	public SpriteText heroLevelNextArmor;
	public SpriteText heroLevelNextMovement;
	public SpriteText heroLevelNextRange;

	public Renderer[] heroNextLevelArrows;

	public SpriteText skillName;
	public SpriteText skillDescription;

	public SimpleSprite[] skillIcons;

	public SpriteText[] skillAttributesNames;
	public SpriteText[] skillLevelCurrentAttributes;
	public SpriteText[] skillLevelNextAttributes;

	public Renderer[] skillNextLevelArrows;


	public UIProgressBar skillLevelBar;
	public SpriteText skillLevelText;

	public UIButton skillLevelUp;
	public SpriteText skillUseSkillPoints;
	public SpriteText skillPointsLeft;

	/// <summary>
	/// Index into NetInputController.instance.myHeroes and heroBorders; it starts at 0, so the
	/// first hero is shown until SelectHero is called.
	/// </summary>
	private int selectedHero;
	/// <summary>
	/// Zero-based skill index, while SelectSkill and the server count skills from 1.
	/// </summary>
	private int selectedSkill;

	#endregion

	private Options options;

	void Awake(){
		instance = this;
	}

	void Start(){

		// Looked up by object name, and the show and hide methods call into it, so the scene needs
		// an object named Pause that carries an Options component.
		options = GameObject.Find("Pause").GetComponent<Options>();
		
		
		for(int i = 0; i < heroIcons.Length; i++){
			heroIcons[i].SetPixelDimensions(new Vector2(Constants.UV_HERO_ICON.width,Constants.UV_HERO_ICON.height));
			heroIcons[i].SetLowerLeftPixel(new Vector2(Constants.UV_HERO_ICON.x,Constants.UV_HERO_ICON.y));
		}
		
		// Each skill icon takes its atlas rectangle from the entry with the same index in
		// Constants.UV_SKILL_ICONS, which needs at least as many entries as skillIcons.
		for(int i = 0; i < skillIcons.Length; i++){
			skillIcons[i].SetPixelDimensions(new Vector2(Constants.UV_SKILL_ICONS[i].width,Constants.UV_SKILL_ICONS[i].height));
			skillIcons[i].SetLowerLeftPixel(new Vector2(Constants.UV_SKILL_ICONS[i].x,Constants.UV_SKILL_ICONS[i].y));
		}

		//hero characters
		nextLevel.Text = Strings.MULTIPLAYER_NEXT_LEVEL;
		btnStatsText.Text= Strings.PAUSE_STATS;
		btnCharacterText.Text= "["+Strings.PAUSE_CHARACTERS+"]";
		skillCurrentLevelText.Text = Strings.PAUSE_CURRENT_LEVEL;
		skillNextLevelText.Text = Strings.PAUSE_NEXT_LEVEL;
		useSkillPointsText.Text= Strings.PAUSE_USE_SKILL_POINT;
		//hero characters
	}

	#region userSelection

	public void ShowCharacterStats(){
		// The panel is shown by moving it to the origin and hidden by moving it to y -2000, the
		// same spot used by ShowGameStats and HideCharacterStats.
		transform.position = new Vector3(0,0,22);
		NetSceneInitializer.instance.HideMessage(true);

		// Freezes game time while the panel is open, as Options.Pause does, but not in multiplayer, where the
		// match goes on; HideCharacterStats restores it through Options.Resume or by setting it back to 1.
		if(!options.isMultiplayer) Time.timeScale = 0;
		options.HideHUD();

		RefreshHeroIcons();
		// The selection mark is reattached to the remembered hero, so reopening the panel keeps
		// the last selection.
		heroSelectionMark.relativeObject = heroBorders[selectedHero];
		RefreshCharacterStatus();
		RefreshSkillIcons();
		RefreshSkillPanel();
	}
	
	public void ShowGameStats(){
		transform.position = new Vector3(0,-2000,22);
		
		options.ShowGameStats();
	}
	
	public void HideCharacterStats(){
		options.ShowHUD();
		
		transform.position = new Vector3(0,-2000,22);
		// Undoes the freeze from ShowCharacterStats: through Options.Resume if Options reports the
		// game paused, otherwise by setting the time scale straight back to 1.
		if(options.paused){
			options.Resume();
		}else{
			Time.timeScale = 1;
		}
		
	}

	//heroes
	void RefreshHeroIcons(){
		// Loops over the player's heroes rather than the icon slots, so heroIcons needs at least
		// as many entries as myHeroes; any extra slots keep the material they already had.
		for(int i = 0; i < NetInputController.instance.myHeroes.Length; i++){
			heroIcons[i].SetMaterial(NetInputController.instance.myHeroes[i].heroStats.heroIconsMaterial);
			heroIcons[i].SetPixelDimensions(new Vector2(Constants.UV_HERO_ICON.width,Constants.UV_HERO_ICON.height));
			heroIcons[i].SetLowerLeftPixel(new Vector2(Constants.UV_HERO_ICON.x,Constants.UV_HERO_ICON.y));
		}
	}
	
	void RefreshSkillIcons(){
		for(int i = 0; i < skillIcons.Length; i++){
			// Every skill icon uses the selected hero's icon material, with its atlas rectangle
			// chosen per slot from Constants.UV_SKILL_ICONS.
			skillIcons[i].SetMaterial(NetInputController.instance.myHeroes[selectedHero].heroStats.heroIconsMaterial);
			skillIcons[i].SetPixelDimensions(new Vector2(Constants.UV_SKILL_ICONS[i].width,Constants.UV_SKILL_ICONS[i].height));
			skillIcons[i].SetLowerLeftPixel(new Vector2(Constants.UV_SKILL_ICONS[i].x,Constants.UV_SKILL_ICONS[i].y));
		}
	}

	public void RefreshCharacterStatus(){
		var tempHero = NetInputController.instance.myHeroes[selectedHero];
		
		heroName.Text = tempHero.heroStats.displayName;
		heroLevelCurrent.Text = Strings.MENU_LEVEL +tempHero.levelCurrent;
		
		// The texts show raw stat values, and each progress bar below maps a stat onto 0 to 1 as
		// (value - low) / span. For example, movement 117.5 gives (117.5 - 75) / 85 = 0.5, and
		// health 290 gives (290 - 70) / 440 = 0.5.
		heroLevelCurrentArmor.Text = tempHero.armor.ToString();
		heroLevelCurrentDamage.Text= tempHero.damage.ToString();
		heroLevelCurrentHealth.Text= tempHero.hpMax.ToString();
		heroLevelCurrentMovement.Text= tempHero.movement.ToString();
		heroLevelCurrentRange.Text= tempHero.attackRange.ToString();
		
		//between 75 and 160
		heroLevelCurrentMovementBar.Value= ((tempHero.movement-75f)/(85f));
		//between 12 and 34
		heroLevelCurrentArmorBar.Value= ((tempHero.armor)/(22f));
		//between 70 and 510
		heroLevelCurrentHealthBar.Value= ((tempHero.hpMax-70f)/(440f));
		//between 7 and 52
		heroLevelCurrentDamageBar.Value= ((tempHero.damage-7f)/(45f));
		//between 2.5 and 12
		heroLevelCurrentRangeBar.Value= ((tempHero.attackRange-2.5f)/9.5f);
		
		
		// Heroes below level 30 get a preview of the current value plus the per-level increase,
		// for example armor 20 with 2 per level shows 22. At level 30 or above, the arrows are
		// hidden and the previews are blanked.
		if(NetInputController.instance.myHeroes[selectedHero].levelCurrent < 30){
			
			foreach(Renderer nextLevelArrow in heroNextLevelArrows){
				nextLevelArrow.enabled = true;
			}
			
			heroLevelNextArmor.Text = (tempHero.armor + tempHero.armorIncreasePerLevel).ToString(); 
			heroLevelNextDamage.Text = (tempHero.damage + tempHero.damageIncreasePerLevel).ToString(); 
			heroLevelNextHealth.Text = (tempHero.hpMax + tempHero.hpMaxIncreasePerLevel).ToString(); 
			heroLevelNextMovement.Text = (tempHero.movement + tempHero.movementIncreasePerLevel).ToString(); 
			heroLevelNextRange.Text = (tempHero.attackRange + tempHero.attackIncreasePerLevel).ToString(); 
		}else{
			
			foreach(Renderer nextLevelArrow in heroNextLevelArrows){
				nextLevelArrow.enabled = false;
			}
			
			heroLevelNextArmor.Text = string.Empty;
			heroLevelNextDamage.Text = string.Empty;
			heroLevelNextHealth.Text =string.Empty;
			heroLevelNextMovement.Text = string.Empty;
			heroLevelNextRange.Text = string.Empty;
		}
		
	}

	/// <summary>
	/// Rebuilds the skill panel from Strings.HERO_STRINGS, keyed by the hero's AutoID, and from the
	/// selected skill's current and maximum rank in the hero's skillController.
	/// </summary>
	public void RefreshSkillPanel(){
		var tempHero = NetInputController.instance.myHeroes[selectedHero];
		var heroId = tempHero.heroStats.AutoID;
		
		skillName.Text = Strings.HERO_STRINGS[heroId].SkillsDescriptions[selectedSkill].SkillName;
		skillDescription.Text = Strings.HERO_STRINGS[heroId].SkillsDescriptions[selectedSkill].SkillDescription;
		
		
		// Every row is blanked first, so rows beyond the current skill's stat count stay empty.
		// The current-value, next-value and arrow arrays are indexed alongside
		// skillAttributesNames and need at least as many entries.
		for(int i = 0; i < skillAttributesNames.Length; i++){
			skillAttributesNames[i].Text = string.Empty;
			skillLevelCurrentAttributes[i].Text = string.Empty;
			skillLevelNextAttributes[i].Text = string.Empty;
			skillNextLevelArrows[i].enabled = false;
		}
		
		// SkillStatValues is indexed by rank: at rank 2, the current column shows value [1] and
		// the next column shows value [2]. At rank 0, the current column stays blank.
		for(int i = 0; i < Strings.HERO_STRINGS[heroId].SkillsDescriptions[selectedSkill].SkillStats.Length; i++){
			skillAttributesNames[i].Text = Strings.HERO_STRINGS[heroId].SkillsDescriptions[selectedSkill].SkillStats[i].SkillStatName;
			
			if(tempHero.skillController.skillLevels[selectedSkill] > 0){
				skillLevelCurrentAttributes[i].Text = Strings.HERO_STRINGS[heroId].SkillsDescriptions[selectedSkill].SkillStats[i].SkillStatValues[tempHero.skillController.skillLevels[selectedSkill]-1];
			}else{
				skillLevelCurrentAttributes[i].Text = string.Empty;
			}
			
			if(tempHero.skillController.skillLevels[selectedSkill] < tempHero.skillController.maxSkillLevels[selectedSkill]-1){
				skillLevelNextAttributes[i].Text = Strings.HERO_STRINGS[heroId].SkillsDescriptions[selectedSkill].SkillStats[i].SkillStatValues[tempHero.skillController.skillLevels[selectedSkill]];
				skillNextLevelArrows[i].enabled = true;
			}
			
		}
		
		// The upgrade button, its label and the points count are shown only when the hero has
		// unspent skill points and a high enough level for the next rank.
		if(tempHero.skillPoints > 0){
			// Skill index 3 needs a hero level of 5 times the next rank: level 5 to go from rank
			// 0, and level 10 to go from rank 1.
			if(selectedSkill == 3){
				if(tempHero.levelCurrent >= 5*(tempHero.skillController.skillLevels[selectedSkill]+1)){
					skillPointsLeft.Text = Strings.EVENT_FEEDBACK_INCREASE_SKILL_LEVEL.ToUpper() +": "+ tempHero.skillPoints;
					
					skillLevelUp.renderer.enabled=true;
					skillUseSkillPoints.renderer.enabled=true;
					skillPointsLeft.renderer.enabled=true;
				}else{
					skillLevelUp.renderer.enabled=false;
					skillUseSkillPoints.renderer.enabled=false;
					skillPointsLeft.renderer.enabled=false;
				}
			}else{
				// Other skills need a hero level of 2 times the current rank plus 1: level 1 to go
				// from rank 0, and level 5 to go from rank 2.
				if(tempHero.levelCurrent >= 2*tempHero.skillController.skillLevels[selectedSkill]+1){
					skillPointsLeft.Text = Strings.EVENT_FEEDBACK_INCREASE_SKILL_LEVEL.ToUpper() +": "+ tempHero.skillPoints;
					
					skillLevelUp.renderer.enabled=true;
					skillUseSkillPoints.renderer.enabled=true;
					skillPointsLeft.renderer.enabled=true;
				}else{
					skillLevelUp.renderer.enabled=false;
					skillUseSkillPoints.renderer.enabled=false;
					skillPointsLeft.renderer.enabled=false;
				}
			}
		}else{
			skillLevelUp.renderer.enabled=false;
			skillUseSkillPoints.renderer.enabled=false;
			skillPointsLeft.renderer.enabled=false;
		}
		
		// The fill is the current rank over the maximum rank, so 2 of 4 gives 0.5; the float cast
		// keeps this from being integer division.
		skillLevelBar.Value= ((float)tempHero.skillController.skillLevels[selectedSkill]/tempHero.skillController.maxSkillLevels[selectedSkill]);
		skillLevelText.Text = Strings.MENU_LEVEL + tempHero.skillController.skillLevels[selectedSkill];
	}

	public void IncreaseSkillLevel(){
		// The upgrade goes to the server, as the HUD's level-up button sends it (skills count from 1 there), and the panel
		// is refreshed right after and again when the server's level-up comes back (UpdateSkillLevelUp).
		NetInputController.instance.IncreaseSkillLevel(selectedSkill+1);
		RefreshSkillPanel();
		options.HideHUD();
		NetSceneInitializer.instance.HideMessage(true);
	}
	
	//heroes
	public void SelectHero(int hero){
		// Takes a zero-based index into myHeroes and heroBorders, moves the selection mark onto
		// that border, then refreshes the stats, the skill panel and the skill icons for the new
		// hero.
		selectedHero = hero;
		heroSelectionMark.relativeObject = heroBorders[selectedHero];
		heroSelectionMark.PositionOnScreen();
		
		RefreshCharacterStatus();
		RefreshSkillPanel();
		RefreshSkillIcons();
	}
	
	public void SelectSkill(int skill){
		// The argument counts from 1 and is stored zero-based, so SelectSkill(1) selects
		// skillBorders[0] and the hero's first skill rank.
		selectedSkill = skill-1;
		skillSelectionMark.relativeObject = skillBorders[selectedSkill];
		skillSelectionMark.PositionOnScreen();
		
		RefreshSkillPanel();
	}
	#endregion

}
