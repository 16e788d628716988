/*
 * Manages four hero slots in the multiplayer setup screen and turns taps on them into hero
 * selection or a stats pop-up. SetTemplate fills one slot with a multiplayer and a single-player
 * stats object and stores this component and the slot index on both, so a later purchase can reach
 * back through BoughtHero. Per-slot flags (unavailable, bought, free) decide what a tap does.
 * SelectHero starts a touch and Update settles it: holding one second opens the pop-up, releasing
 * sooner selects an owned or free hero, and scrolling the hero list cancels.
 */
using System;
using UnityEngine;

public class MultiplayerHeroIconTemplate : MonoBehaviour
{
	public UIButton[] button;

	public SimpleSprite[] icon;

	public Transform[] blackScreen;

	public Transform[] locked;

	public Transform[] explanationMark;

	private MultiplayerSetupMatch multiplayerSetupMatch;

	/// <summary>
	/// Multiplayer stats per slot, indexed 0 to 3; these are what get selected or shown in the
	/// pop-up.
	/// </summary>
	private HeroStats[] myHeroStats = new HeroStats[4];

	/// <summary>
	/// Single-player stats paired with each slot; they are passed to the pop-up alongside the
	/// multiplayer stats.
	/// </summary>
	private HeroStats[] mySingleHeroStats = new HeroStats[4];

	/// <summary>
	/// Set by SetHeroUnavailable; a tap on such a slot does nothing except end the touch.
	/// </summary>
	private bool[] unavailable = new bool[4];

	private bool[] boughtHero = new bool[4];

	private bool[] freeHero = new bool[4];

	private bool didTouch;

	private float touchTimer;

	private HeroStatsPopUp heroStatsPopup;

	private int selectedIndex;

	/// <summary>
	/// Scroll position captured when the touch began; any change means the player is dragging the
	/// list.
	/// </summary>
	private float intialScrollValue;

	public void SetTemplate(HeroStats heroStats, HeroStats singlePlayerStats, int index)
	{
		this.heroStatsPopup = GameObject.Find("HeroStatsPopUp").GetComponent<HeroStatsPopUp>();
		this.didTouch = false;
		this.multiplayerSetupMatch = GameObject.Find("MultiplayerSetupMatch").GetComponent<MultiplayerSetupMatch>();
		singlePlayerStats.myIconTemplate = this;
		singlePlayerStats.myIconTemplateIndex = index;
		heroStats.myIconTemplate = this;
		heroStats.myIconTemplateIndex = index;
		this.myHeroStats[index] = heroStats;
		this.mySingleHeroStats[index] = singlePlayerStats;
		// A hero counts as owned if it is playable or its saved unlock flag equals 1.
		if (heroStats.playable || Profile.instance.RestoreInt(heroStats.sName + SaveKey.HERO_UNLOCKED) == 1)
		{
			this.locked[index].localPosition = new Vector3(this.locked[index].localPosition.x, this.locked[index].localPosition.y, -2000f);
			this.boughtHero[index] = true;
		}
		// Every slot starts with its black screen moved to z -2000, the same position
		// SetHeroAvailable uses.
		this.blackScreen[index].localPosition = new Vector3(this.blackScreen[index].localPosition.x, this.blackScreen[index].localPosition.y, -2000f);
	}

	public void SetIcons()
	{
		// SetTemplate must have filled each slot whose icon is non-null, because the material is
		// read from myHeroStats.
		for (int i = 0; i < this.icon.Length; i++)
		{
			if (this.icon[i] != null)
			{
				this.icon[i].SetMaterial(this.myHeroStats[i].heroIconsMaterial);
				this.icon[i].SetPixelDimensions(new Vector2(Constants.UV_HERO_ICON.width, Constants.UV_HERO_ICON.height));
				this.icon[i].SetLowerLeftPixel(new Vector2(Constants.UV_HERO_ICON.x, Constants.UV_HERO_ICON.y));
			}
		}
	}

	public void DestroyFrame(int index)
	{
		// Destroys the icon's parent object, the whole frame; the slot's stats and flags are left
		// in place.
		UnityEngine.Object.DestroyImmediate(this.icon[index].gameObject.transform.parent.gameObject);
	}

	public void SelectHero(int index)
	{
		this.selectedIndex = index;
		this.touchTimer = 0f;
		this.didTouch = true;
		this.intialScrollValue = this.multiplayerSetupMatch.heroIconScrollList.ScrollPosition;
	}

	private void Update()
	{
		if (!this.didTouch)
		{
			return;
		}
		if (this.intialScrollValue != this.multiplayerSetupMatch.heroIconScrollList.ScrollPosition)
		{
			this.StopTouch();
		}
		this.touchTimer += Time.deltaTime;
		// The hold threshold is one second of frame time, e.g. about 60 frames at 60 fps; the
		// pop-up opens and the touch ends.
		if (this.touchTimer >= 1f)
		{
			this.touchTimer = 1f;
			this.heroStatsPopup.BringIn(this.myHeroStats[this.selectedIndex], this.mySingleHeroStats[this.selectedIndex]);
			this.didTouch = false;
		}
		if (this.TouchEnd())
		{
			if (!this.unavailable[this.selectedIndex])
			{
				// Owned or free heroes are selected; a locked one opens the pop-up instead.
				if (this.boughtHero[this.selectedIndex] || this.freeHero[this.selectedIndex])
				{
					this.multiplayerSetupMatch.SelectHero(this.myHeroStats[this.selectedIndex]);
				}
				else
				{
					this.heroStatsPopup.BringIn(this.myHeroStats[this.selectedIndex], this.mySingleHeroStats[this.selectedIndex]);
				}
			}
			this.StopTouch();
		}
	}

	public void StopTouch()
	{
		this.didTouch = false;
		this.touchTimer = 0f;
	}

	public bool TouchStart()
	{
		// On iPhone and Android only a single finger counts, so a two-finger touch neither starts
		// nor ends a tap.
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
		{
			return Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Began;
		}
		return Input.GetMouseButtonDown(0);
	}

	public bool TouchEnd()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
		{
			return Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Ended;
		}
		return Input.GetMouseButtonUp(0);
	}

	public void SetHeroAvailable(int index)
	{
		// Empty slots are skipped, which lets SetAllHeroAvailable loop over all four even when
		// fewer heroes were set.
		if (this.myHeroStats[index] == null)
		{
			return;
		}
		this.unavailable[index] = false;
		this.blackScreen[index].localPosition = new Vector3(this.blackScreen[index].localPosition.x, this.blackScreen[index].localPosition.y, -2000f);
	}

	public void SetHeroUnavailable(int index)
	{
		this.unavailable[index] = true;
		// z 1 brings the black screen back over the icon, opposite of the -2000 used when
		// available.
		this.blackScreen[index].localPosition = new Vector3(this.blackScreen[index].localPosition.x, this.blackScreen[index].localPosition.y, 1f);
	}

	public void SetAllHeroAvailable()
	{
		for (int i = 0; i < 4; i++)
		{
			this.SetHeroAvailable(i);
		}
	}

	public bool CheckHeroPickup(int index)
	{
		// True only for an owned or free hero that is marked unavailable; a locked hero gives
		// false.
		if (this.freeHero[index] || this.boughtHero[index])
		{
			return this.unavailable[index];
		}
		return false;
	}

	public void BoughtHero(int index)
	{
		this.locked[index].localPosition = new Vector3(this.locked[index].localPosition.x, this.locked[index].localPosition.y, -2000f);
		this.boughtHero[index] = true;
	}

	public void SetFreeHero(int index)
	{
		// Clears the lock and raises the explanation mark to z -1.
		this.locked[index].localPosition = new Vector3(this.locked[index].localPosition.x, this.locked[index].localPosition.y, -2000f);
		this.explanationMark[index].localPosition = new Vector3(this.locked[index].localPosition.x, this.locked[index].localPosition.y, -1f);
		this.freeHero[index] = true;
	}
}
