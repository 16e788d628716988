/*
 * Tracks one match from the blue side's point of view: it registers heroes into a six-slot roster,
 * runs the match clock, levels up red-side units on map-defined timers, and hands out XP and orbs
 * when units die. Death reports bump red or blue counters, call SetBonus to reward the opposing
 * heroes standing nearby, then move the victim to the Morto layer. On the server, OnStartMatch
 * announces the roster and starts a per-second XP and orb trickle, while clients dismiss loading
 * and schedule a charge; both start the timer label. The getters expose the counters and the
 * objective checks against MapInfoLoader values. Start must run first, since every side check
 * compares against layer numbers it looks up.
 */
using uLink;
using UnityEngine;
using uLobby;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Xml.Serialization;


public class NetAIStats : MonoBehaviour
{
	/// <summary>
	/// Red towers gain a level each time the enemyLevelUpTimeTower interval elapses in Update.
	/// </summary>
	public List<NetAttributesController> redTowers;
	/// <summary>
	/// Read by GetIntactTower and GetAllTowersIntact.
	/// </summary>
	public List<NetAttributesController> blueTowers;
	public NetAttributesController redNexus;

	public NetAttributesController blueNexus;

	/// <summary>
	/// Per-side, per-lane minion lists scanned by GetMaxMinonWaypoint; the red ones are also
	/// levelled up in Update.
	/// </summary>
	public List<NetAttributesController> redMinionsInLaneA;
	public List<NetAttributesController> redMinionsInLaneB;
	public List<NetAttributesController> blueMinionsInLaneA;
	public List<NetAttributesController> blueMinionsInLaneB;

	/// <summary>
	/// Layer numbers filled in by Start; until then they are all 0, so side checks elsewhere only
	/// work after Start.
	/// </summary>
	private int redSideLayer;
	private int blueSideLayer;
	private int mortoLayer;
	private int redStructuresLayer;
	private int blueStructuresLayer;

	private int maxValue;

	public float xpPerMinion;
	public float goldPerMinion;
	public float xpPerTower;
	public float goldPerTower;
	public float xpPerHero;
	public float goldPerHero;
	public float goldDominance;
	public float goldInvincibility;
	public float goldKillingSpree;
	public float goldSpeedrun;

	/// <summary>
	/// Counts red hero deaths whose sName matches MapInfoLoader.enemyHeroNameObjective.
	/// </summary>
	private int totalSpecificHeroKilll;

	public int crystalBonus;
	
	public SpriteText timerLabel;
	/// <summary>
	/// Red heroes killed since the last blue hero died; blueKillingSpree keeps the best such
	/// streak.
	/// </summary>
	private int tmpBlueKillingSpree;
	private int blueKillingSpree;


	//Global stats
	private int globalDeadRedMinion;
	private int globalDeadRedHero;
	private int globalDeadRedTower;

	private int achievementDeadRedMinion;
	private int achievementDeadRedHero;
	private int achievementDeadRedTower;

	private int matchDeadRedMinion;
	private int matchDeadRedHero;
	private int matchDeadBlueHero;
	private int matchDeadRedTower;
	private int matchDeadBlueTower;

	private int globalMatchWins;
	private int achievementMatchWins;
	private bool winThisMatch;

	/// <summary>
	/// Indexed by skill number minus one, so valid skills are 1 to 4.
	/// </summary>
	private int[] globalSkillCast = new int[4];
	private int[] achievementSkillCast = new int[4];
	private int[] matchSkillCast = new int[4];

	private float timeMatch;

	private int random;

	public float timeToBonus;

	public int matchTimer;
	/// <summary>
	/// Seconds added to matchTimer on each SubTimer tick.
	/// </summary>
	private int timeCount = 1;

	/// <summary>
	/// Slots 0-2 hold blue heroes and 3-5 red heroes; SetBonus and OnStartMatch rely on this split.
	/// </summary>
	public NetAttributesController[] matchPlayers = new NetAttributesController[6];
	/// <summary>
	/// Next free slot for each side; SetHero advances the matching one after each registration.
	/// </summary>
	private int indexRed = 3;
	private int indexBlue;

	private float redSourceLevelUpTime;
	private float redTowerLevelUpTime;
	private float redMinionLevelUpTime;
	private float redHeroesLevelUpTime;

	private bool bOutOfAttackWarn = false;

	private bool matchStarted;
	public float orbPerMinion = 1;
	public float orbPerTower = 2;
	public float orbPerHero = 3;
	public float xpPerSecond = 3;
	public float orbPerSecond = 3;
	public float maxDistanceToEarnXP = 10;

	//Tapjoy variables
	private TapJoy tapjoy;

	//Analytics variables
	private Analytics analytics;

	private NetAttributesController tempAttr;

	/// <summary>
	/// Places the hero in its side's next slot and gives it that index, then calls SetMatchIndex
	/// again on every other registered hero with its existing index; blue heroes land in 0, 1, 2
	/// and red in 3, 4, 5 in arrival order, and a hero on neither side layer is ignored.
	/// </summary>
	public void SetHero(NetAttributesController hero)
	{
		if (hero.myLayer == blueSideLayer)
		{
			matchPlayers[indexBlue] = hero;
			matchPlayers[indexBlue].SetMatchIndex(indexBlue);
			for (int i = 0; i < matchPlayers.Length; i++)
			{
				if (i == indexBlue)
					continue;
				if (matchPlayers[i] != null)
				{
					matchPlayers[i].SetMatchIndex(matchPlayers[i].matchIndex);					
				}
			}
			indexBlue++;
		}
		else if (hero.myLayer == redSideLayer)
		{
			matchPlayers[indexRed] = hero;
			matchPlayers[indexRed].SetMatchIndex(indexRed);
			for (int i = 0; i < matchPlayers.Length; i++)
			{
				if (i == indexRed)
					continue;
				if (matchPlayers[i] != null)
				{
					matchPlayers[i].SetMatchIndex(matchPlayers[i].matchIndex);					
				}
			}
			indexRed++;
		}
	}

	void Update()
	{
		// Nothing advances once the match is over, including timeMatch.
		if(!NetSceneInitializer.instance.matchOver) {
		timeMatch += Time.deltaTime;
		
		//Handling enemy level up.
		if(MapInfoLoader.enemyLevelUpTimeSource != 0) {
		redSourceLevelUpTime += Time.deltaTime;
		if (redSourceLevelUpTime >= MapInfoLoader.enemyLevelUpTimeSource) {
			redNexus.IncreaseLevel();
			redSourceLevelUpTime = 0;
			}
		}
		
		if(MapInfoLoader.enemyLevelUpTimeTower != 0) {
		redTowerLevelUpTime += Time.deltaTime;
		if (redTowerLevelUpTime >= MapInfoLoader.enemyLevelUpTimeTower) {
			foreach(NetAttributesController attributes in redTowers) {
				attributes.IncreaseLevel();
				}
			redTowerLevelUpTime = 0;
			}
		}
		
		if(MapInfoLoader.enemyLevelUpTimeMinion != 0) {
		redMinionLevelUpTime += Time.deltaTime;
		if (redMinionLevelUpTime >= MapInfoLoader.enemyLevelUpTimeMinion) {
			foreach(NetAttributesController attributes in redMinionsInLaneA) {
				attributes.IncreaseLevel();
				}
			foreach(NetAttributesController attributes in redMinionsInLaneB) {
				attributes.IncreaseLevel();
				}
			redMinionLevelUpTime = 0;
			}
		}
		
		if(MapInfoLoader.enemyLevelUpTimeHeroes != 0) {
		redHeroesLevelUpTime += Time.deltaTime;
		if (redHeroesLevelUpTime >= MapInfoLoader.enemyLevelUpTimeHeroes) {
			
			redHeroesLevelUpTime = 0;
			}
		}
		}
	}

	public float GetMatchTime()
	{
		return timeMatch;
	}

	public float GetTimeToBonus()
	{
		return timeToBonus;
	}
	void SubTimer()
	{
		matchTimer += timeCount;
		
		TimeSpan t = TimeSpan.FromSeconds(matchTimer);
		string answer=string.Format("{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds, t.Milliseconds);

		timerLabel.Text = "@"+answer;
	}

	public void RemoveTimerText()	{
		timerLabel.Text = string.Empty;
		
	}
	/// <summary>
	/// Called by OnStartMatch on the server; starts the self-rescheduling XpOrbOverTime loop one
	/// second later.
	/// </summary>
	public void StartXpOrbOvertime()
	{
			
		Invoke("XpOrbOverTime", 1);
	}
	/// <summary>
	/// Once a second, every registered hero gets XP of twice the whole minutes in matchTimer and
	/// orbs equal to the whole minutes, e.g. at 150 s each gets 4 XP and 2 orbs, and nothing in the
	/// first minute. The new totals are broadcast through the SetNewXpOrb RPC.
	/// </summary>
	public void XpOrbOverTime()
	{
		// Returning here without re-invoking ends the loop for good once the match is over.
		if(NetSceneInitializer.instance.matchOver) return;
		
		if(matchStarted)
		{
			for (int i = 0; i < matchPlayers.Length; i++)
			{
				if (matchPlayers[i]!=null)
				{
					
					
					TimeSpan t = TimeSpan.FromSeconds(matchTimer);
		
					xpPerSecond = (int)t.TotalMinutes * 2;
					matchPlayers[i].xpCurrent += xpPerSecond;
					// At most one IncreaseLevel happens per tick, however far XP passes the
					// threshold.
					if(matchPlayers[i].xpCurrent >= matchPlayers[i].xpNextLevel)
					{
						matchPlayers[i].SetCurrentXP(-matchPlayers[i].xpNextLevel);
						matchPlayers[i].IncreaseLevel();
					}
					
					orbPerSecond = (float)t.TotalMinutes;
					matchPlayers[i].currOrbs += (int)orbPerSecond;
					
					matchPlayers[i].gameObject.uLinkNetworkView().RPC("SetNewXpOrb",uLink.RPCMode.All,matchPlayers[i].xpCurrent,matchPlayers[i].xpNextLevel,matchPlayers[i].currOrbs);
				}
			}
		}
		
		// Reschedules itself, so the loop keeps running even while matchStarted is false.
		Invoke("XpOrbOverTime", 1);
	}



	public void OnStartMatch()
	{
		// Later calls return at once, because matchStarted is set at the end of the first call.
		if(matchStarted) {
			return;
		}
		if (uLink.Network.isServer)
		{
			GameServer server = (GameServer)FindObjectOfType(typeof(GameServer));
			LobbyGameServer lServer = (LobbyGameServer)FindObjectOfType(typeof(LobbyGameServer));
			string[] accountIDs = new string[matchPlayers.Length];
			
			for (int i = 0; i < matchPlayers.Length; i++)
			{
				if (matchPlayers[i] != null)
				{
					// Each filled slot becomes accountID and name separated by a newline; empty
					// slots get a fixed placeholder.
					accountIDs[i] = matchPlayers[i].accountID + "\n" + matchPlayers[i].sName;
				}
				else
				{
					accountIDs[i] = "_|||_null_|||_";
				}
			}
			
			// UTC start time, newline, server port, then six blocks each opened by _###_ and
			// closed by a newline and a team digit, 0 for slots 0-2 and 1 for slots 3-5.
			string matchString = DateTime.UtcNow.ToString() + "\n" + lServer.serverPort + "_###_" + accountIDs[0] + "\n0_###_" + accountIDs[1] + "\n0_###_" + accountIDs[2] + "\n0_###_" + accountIDs[3] + "\n1_###_" + accountIDs[4] + "\n1_###_" + accountIDs[5] + "\n1";
			server.SetMatchStart(matchString);
			StartXpOrbOvertime();
		}else{
			
			if(LoadingManager.instance!=null) LoadingManager.instance.DismissLoading();
			AudioManager.instance.PlayMusic();
			// Clients charge a free match or crystals only after 60 seconds; OnDestroy cancels
			// this if the component goes away first.
			Invoke ("DecreaseFreeMatchOrCrystals",(60));
		}
		NetInputController.instance.EnableInputs = true;
		
		matchTimer = 0;
		// The first tick runs immediately, so the label shows @00:01 right after start.
		InvokeRepeating("SubTimer", 0, 1);
		matchStarted = true;
	}
	
	void DecreaseFreeMatchOrCrystals() {
		NetInputController.instance.heroInfo.DecreaseFreeMatchOrCrystal();
	}
	
	/// <summary>
	/// TapJoy comes from whichever of the two manager objects exists; analytics stays null if its
	/// object is absent, which SetMatchWin checks.
	/// </summary>
	void Start()
	{
		if (GameObject.Find("TapjoyManager") != null)
		{
			tapjoy = GameObject.Find("TapjoyManager").GetComponent<TapJoy>();
		}
		else if (GameObject.Find("TapjoyAndroidManager") != null)
		{
			tapjoy = GameObject.Find("TapjoyAndroidManager").GetComponent<TapJoy>();
		}


		if (GameObject.Find("Analytics") != null)
			analytics = GameObject.Find("Analytics").GetComponent<Analytics>();
		
		timerLabel = GetComponentInChildren<SpriteText>();

		mortoLayer = LayerMask.NameToLayer("Morto");
		redSideLayer = LayerMask.NameToLayer("RedSide");
		blueSideLayer = LayerMask.NameToLayer("BlueSide");
		redStructuresLayer = LayerMask.NameToLayer("RedStructures");
		blueStructuresLayer = LayerMask.NameToLayer("BlueStructures");
	}

	/// <summary>
	/// Only a blue-layer winner counts: it reports the map id with the match length in whole
	/// 120-second blocks, e.g. 250 s gives 2, and bumps the win counters.
	/// </summary>
	public void SetMatchWin(int layer)
	{
		if (layer == blueSideLayer)
		{
			if(analytics != null) {
			analytics.ClearData();
			analytics.AddData (MapInfoLoader.id.ToString(), Mathf.FloorToInt(timeMatch / 120).ToString());
			analytics.SendData (SaveKey.FLURRY_TIME);
			}
		
			globalMatchWins += 1;
			achievementMatchWins += 1;
			winThisMatch = true;
		}
	}

	/// <summary>
	/// skill is 1-based; 1 to 4 map to array slots 0 to 3.
	/// </summary>
	public void SetSkillCast(int skill)
	{
		this.globalSkillCast[skill - 1]++;
		this.achievementSkillCast[skill - 1]++;
		this.matchSkillCast[skill - 1]++;
	}

	/// <summary>
	/// Server only. Rewards heroes of the side opposing the dead unit: a red victim pays blue slots
	/// 0-2, a blue victim pays red slots 3-5, and each loop stops at the first empty slot.
	/// </summary>
	public void SetBonus(GameObject go, float xpBonus, float goldBonus, float orbBonus)
	{
		if (uLink.Network.isServer && go.GetComponent<NetAttributesController>() != null)
		{
			NetAttributesController attr = go.GetComponent<NetAttributesController>();

			if (go.layer == redSideLayer || go.layer == redStructuresLayer) 
			{
				float xp;
				float diference;
				int close = 0;

				// First pass counts the nearby heroes so each share can be cut when several are
				// close.
				for (int j = 0; j < (matchPlayers.Length / 2); j++) {
					

					if (matchPlayers [j] == null)
						break;

					if(Vector3.Distance(matchPlayers[j].transform.position, go.transform.position) <= maxDistanceToEarnXP)
					{
						close++;
					}
					
				}

				for (int i = 0; i < (matchPlayers.Length / 2); i++)
				{
					if (matchPlayers[i] == null)
						break;
					
					if(Vector3.Distance(matchPlayers[i].transform.position, go.transform.position) <= maxDistanceToEarnXP)
					{
						xp = xpBonus;	
						matchPlayers[i].xpTotalAmount+=matchPlayers[i].xpNextLevel;
					
						// The level ratio is rounded to two decimals, e.g. 3/7 = 0.4286 becomes
						// 0.43.
						diference = matchPlayers[i].levelCurrent;
						diference /= attr.levelCurrent;

						diference *= 100;
						diference = Mathf.Round(diference);
						diference /= 100;

						// Example: xpBonus 10, hero level 4, victim level 2 gives ratio 2, so
						// 10/sqrt(2) = 7.07, times 4*7 = 198; with two heroes close that becomes
						// 119, with three or more 79.
						xp *= (1 / Mathf.Sqrt(diference));

						xp *= matchPlayers[i].levelCurrent*7;
					
						// less xp when more than one hero is close
						if(close > 2) xp *= .4f; else if(close > 1) {
							xp *= .6f;
						}
					
						matchPlayers[i].xpCurrent += xp;
					
						if(matchPlayers[i].xpCurrent >= matchPlayers[i].xpNextLevel)
						{
							matchPlayers[i].SetCurrentXP(-matchPlayers[i].xpNextLevel);
							matchPlayers[i].IncreaseLevel();
						}
					
						matchPlayers[i].currOrbs +=orbBonus;
					
						matchPlayers[i].gameObject.uLinkNetworkView().RPC("SetNewXpOrb",uLink.RPCMode.All,matchPlayers[i].xpCurrent,matchPlayers[i].xpNextLevel,matchPlayers[i].currOrbs);
					}
				}
			} else if (go.layer == blueSideLayer || go.layer == blueStructuresLayer) {
				float xp;
				float diference;	
				int close = 0;

				
				for (int y = matchPlayers.Length / 2; y < matchPlayers.Length; y++) {
					
					
					if (matchPlayers [y] == null)
						break;
					
					if(Vector3.Distance(matchPlayers[y].transform.position, go.transform.position) <= maxDistanceToEarnXP)
					{
						close++;
					}
				}

				
				for (int i = matchPlayers.Length / 2; i < matchPlayers.Length; i++)
				{
					if (matchPlayers[i] == null)
						break;
					
					if(Vector3.Distance(matchPlayers[i].transform.position, go.transform.position) <= maxDistanceToEarnXP)
					{
						xp = xpBonus;
						matchPlayers[i].xpTotalAmount+=matchPlayers[i].xpNextLevel;
						
						diference = matchPlayers[i].levelCurrent;
						diference /= attr.levelCurrent;

						diference *= 100;
						diference = Mathf.Round(diference);
						diference /= 100;

						xp *= (1 / Mathf.Sqrt(diference));

						// Same formula as the red-victim branch, but with factor 8 per hero level
						// instead of 7.
						xp *= matchPlayers[i].levelCurrent*8;
				
						// less xp when more than one hero is close
						if(close > 2) xp *= .4f;
						else if(close > 1) {
							xp *= .6f;
						}
						
						matchPlayers[i].xpCurrent += xp;
						
						if(matchPlayers[i].xpCurrent >= matchPlayers[i].xpNextLevel)
						{
							matchPlayers[i].SetCurrentXP(-matchPlayers[i].xpNextLevel);
							matchPlayers[i].IncreaseLevel();
						}
						
						matchPlayers[i].currOrbs +=orbBonus;
						
						matchPlayers[i].gameObject.uLinkNetworkView().RPC("SetNewXpOrb",uLink.RPCMode.All,matchPlayers[i].xpCurrent,matchPlayers[i].xpNextLevel,matchPlayers[i].currOrbs);
					}
				}
			}
		}
	}

	/// <summary>
	/// Only red deaths raise the kill counters; deaths on either side trigger SetBonus.
	/// </summary>
	public void SetDeadMinion(GameObject go)
	{
		if (go.layer == redSideLayer)
		{
			globalDeadRedMinion += 1;
			achievementDeadRedMinion += 1;
			matchDeadRedMinion += 1;
			SetBonus(go, xpPerMinion, goldPerMinion, orbPerMinion);
		}
		else if (go.layer == blueSideLayer)
		{
			SetBonus(go, xpPerMinion, goldPerMinion,orbPerMinion);
		}

		// Moving the object to the Morto layer makes a repeat report for it skip both branches
		// above, so a death is rewarded once while it stays on that layer.
		if (go.layer != mortoLayer)
		{
			go.layer = mortoLayer;
			if (uLink.Network.isServer)
			{
				go.uLinkNetworkView().RPC("SetMortoLayer", uLink.RPCMode.All);
			}
		}
	}

	public void SetDeadHero(GameObject go)
	{
		tempAttr = go.GetComponent<NetAttributesController>();
		
		if (go.layer == redSideLayer)
		{
			globalDeadRedHero += 1;
			achievementDeadRedHero += 1;
			matchDeadRedHero += 1;
			// Extends the current blue streak; it is reset when a blue hero dies.
			tmpBlueKillingSpree += 1;
			SetBonus(go, xpPerHero, goldPerHero, orbPerHero);
			if (tempAttr.sName == MapInfoLoader.enemyHeroNameObjective)
			{
				totalSpecificHeroKilll ++;
			}
		}
		else if (go.layer == blueSideLayer)
		{
			matchDeadBlueHero += 1;
			SetBonus(go, xpPerHero, goldPerHero, orbPerHero);
			// Before resetting, keep the longest streak seen.
			if (tmpBlueKillingSpree > blueKillingSpree) blueKillingSpree = tmpBlueKillingSpree;
			tmpBlueKillingSpree = 0;
		}

		if (go.layer != mortoLayer)
		{
			go.layer = mortoLayer;
			if (uLink.Network.isServer)
			{
				go.uLinkNetworkView().RPC("SetMortoLayer", uLink.RPCMode.All);
			}
		}


	}

	/// <summary>
	/// Towers are recognised by the structures layers rather than the side layers.
	/// </summary>
	public void SetDeadTower(GameObject go)
	{
		if (go.layer == redStructuresLayer)
		{
			globalDeadRedTower += 1;
			achievementDeadRedTower += 1;
			matchDeadRedTower += 1;
			SetBonus(go, xpPerTower, goldPerTower, orbPerTower);
		}
		else if (go.layer == blueStructuresLayer)
		{
			matchDeadBlueTower += 1;
			SetBonus(go, xpPerTower, goldPerTower, orbPerTower);
		}

		if (go.layer != mortoLayer)
		{
			go.layer = mortoLayer;
			if (uLink.Network.isServer)
			{
				go.uLinkNetworkView().RPC("SetMortoLayer", uLink.RPCMode.All);
			}
		}
	}

	/// <summary>
	/// Folds a still-running streak into the best value, so a streak not yet ended by a blue death
	/// counts too.
	/// </summary>
	public int GetKillingSpreeBonus()
	{
		if (tmpBlueKillingSpree > blueKillingSpree)
		{
			blueKillingSpree = tmpBlueKillingSpree;
			tmpBlueKillingSpree = 0;
		}
		return blueKillingSpree;
	}

	public int GetGlobalDeadRedMinion()
	{
		return globalDeadRedMinion;
	}

	public int GetAchievementDeadRedMinion()
	{
		return achievementDeadRedMinion;
	}
	public int GetMatchDeadRedMinion()
	{
		return matchDeadRedMinion;
	}
	public int GetGlobalDeadRedHero()
	{
		return globalDeadRedHero;
	}
	public int GetAchievementDeadRedHero()
	{
		return achievementDeadRedHero;
	}
	public int GetMatchDeadBlueHero()
	{
		return matchDeadBlueHero;
	}
	public int GetMatchDeadRedHero()
	{
		return matchDeadRedHero;
	}
	public int GetGlobalDeadRedTower()
	{
		return globalDeadRedTower;
	}
	public int GetAchievementDeadRedTower()
	{
		return achievementDeadRedTower;
	}
	public int GetMatchDeadRedTower()
	{
		return matchDeadRedTower;
	}
	public int GetMatchDeadBlueTower()
	{
		return matchDeadBlueTower;
	}
	public int GetGlobalRedSkillCast(int skill)
	{
		return globalSkillCast[skill - 1];
	}
	public int GetAchievementRedSkillCast(int skill)
	{
		return achievementSkillCast[skill - 1];
	}
	public int GetMatchRedSkillCast(int skill)
	{
		return matchSkillCast[skill - 1];
	}
	public int GetGlobalMatchWins()
	{
		return globalMatchWins;
	}
	public int GetAchievementMatchWins()
	{
		return achievementMatchWins;
	}
	public bool GetMatchWin()
	{
		return this.winThisMatch;
	}
	public bool GetIntactNexus()
	{
		return false;
	}
	/// <summary>
	/// True as soon as one blue tower is at full health; false for an empty list.
	/// </summary>
	public bool GetIntactTower()
	{
		foreach (NetAttributesController attr in this.blueTowers)
		{
			if (attr.hpCurrent == attr.hpMax) return true;
		}
		return false;
	}
	/// <summary>
	/// True only if no blue tower is damaged; an empty list also gives true.
	/// </summary>
	public bool GetAllTowersIntact()
	{
		foreach (NetAttributesController attr in this.blueTowers)
		{
			if (attr.hpCurrent < attr.hpMax) return false;
		}
		return true;
	}
	
	public bool GetSpecificHero()
	{
		if(totalSpecificHeroKilll >= MapInfoLoader.killsHeroQuantityObjective) {
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Ratio of red to blue hero deaths with integer division, treating 0 blue deaths as 1; e.g. 5
	/// and 2 give 2, and 1 and 0 give 1.
	/// </summary>
	public bool GetDominance()
	{
		int v = 0;
		if (this.GetMatchDeadBlueHero() == 0)
		{
			v = 1;
		}
		else
		{
			v = this.GetMatchDeadBlueHero();
		}

		return ((this.GetMatchDeadRedHero() / v) >= MapInfoLoader.dominanceObjective) ? true : false;
	}

	private bool GetInvincibility(int index)
	{
		return false;
	}
	

	public float GetBonusInvincibility()
	{
		
		float gold = 0;
		return gold;
	}

	/// <summary>
	/// side is compared with layer numbers. Returns the furthest laneWayPoint among that lane's
	/// minions whose PlayMaker FSM flag isValid is true, or 0 when none qualify or lane and side
	/// match no list.
	/// </summary>
	public int GetMaxMinonWaypoint(int lane, int side)
	{
		maxValue = 0;
		if (lane == 1 && side == redSideLayer)
		{
			foreach (NetAttributesController attr in this.redMinionsInLaneA)
			{
				if (attr.laneWayPoint > maxValue && attr.GetComponent<PlayMakerFSM>().Fsm.GetFsmBool("isValid").Value) maxValue = attr.laneWayPoint;
			}
		}
		else if (lane == 2 && side == redSideLayer)
		{
			foreach (NetAttributesController attr in this.redMinionsInLaneB)
			{
				if (attr.laneWayPoint > maxValue && attr.GetComponent<PlayMakerFSM>().Fsm.GetFsmBool("isValid").Value) maxValue = attr.laneWayPoint;
			}
		}
		else if (lane == 1 && side == blueSideLayer)
		{
			foreach (NetAttributesController attr in this.blueMinionsInLaneA)
			{
				if (attr.laneWayPoint > maxValue && attr.GetComponent<PlayMakerFSM>().Fsm.GetFsmBool("isValid").Value) maxValue = attr.laneWayPoint;
			}
		}
		else if (lane == 2 && side == blueSideLayer)
		{
			foreach (NetAttributesController attr in this.blueMinionsInLaneB)
			{
				if (attr.laneWayPoint > maxValue && attr.GetComponent<PlayMakerFSM>().Fsm.GetFsmBool("isValid").Value) maxValue = attr.laneWayPoint;
			}
		}
		
		return maxValue;
	}

	/// <summary>
	/// Drops the client's pending DecreaseFreeMatchOrCrystals call if it has not fired yet.
	/// </summary>
	void OnDestroy() 
	{
		CancelInvoke("DecreaseFreeMatchOrCrystals");	
	}
}
