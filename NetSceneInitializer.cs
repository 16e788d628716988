/*
 * Sets up a networked match scene and settles how it ends. Start picks the client or server map
 * name and turns off input, then InitializeScene sets the minion count, loads that map additively
 * and starts a coroutine that calls UpdateScene, which sizes the server's minion spawner, wakes
 * every unit and removes the buffer camera. Nexus destruction, time-outs and survival all lead to
 * OnMatchOver, which sets matchOver and, on victory, copies stats from NetAIStats into fields and
 * saves secondary objectives to the profile. QuitMatch records wins, defeats and best time before
 * loading the menu, and ShowMessage with Update fades the feedback label.
 */
using UnityEngine;
using System.Collections;

public class NetSceneInitializer : MonoBehaviour 
{
	/// <summary>
	/// Points at the first live copy; Awake sets it and OnDestroy clears it only for that same
	/// copy.
	/// </summary>
	public static NetSceneInitializer instance;
	/// <summary>
	/// True only on the copy that claimed the static instance, so destroying a duplicate leaves the
	/// live copy's reference alone.
	/// </summary>
	private bool bInstance;
	
	// DOMINANCE
	private int KillingSpree;
	
	/// <summary>
	/// This and the fields up to intactAllTowers are filled by PopulateObjectives from aiStats, and
	/// only when the match is won.
	/// </summary>
	private int deadRedMinions;
	
	private int deadTowers;
	
	private bool dominance;
	
	private bool specificHero;
	
	private bool intactNexus;
	
	private bool intactTower;
	
	private bool intactAllTowers;	
		
	public float cash;
	
	public GameObject hudCamera;
	
	public int TotalMinionsPerTeam = 12;

	private int blueLane;

	private int redLane;

	private int firstRedLane;

	private GameObject minionRed;
	
	private GameObject minionBlue;
	
	public Texture2D[] xMap;
	
	private GameObject CameraBuffer;
	
	private int blueSideLayer;
	
	public bool matchOver = false;
	
	public float totalHeroesLevel = 0;

	public SpriteText feedbackMessagesLabel;
	
	/// <summary>
	/// Current alpha of the feedback label; ShowMessage sets it to 1 and Update fades it while
	/// hideMessage is true.
	/// </summary>
	private float messageAlpha;
	
	private bool hideMessage;
	
	/// <summary>
	/// Holds the RGB of the last shown message so the fade in Update keeps that colour while only
	/// alpha changes.
	/// </summary>
	private Color messageColor;
	
	private Analytics analytics;
	
	private NetAIStats aiStats;
	
	public bool isClient = false;
	
	private string[] heroNames = { "01Orc", "02Paladin", "03Soultaker", "04SandQueen", "05MindEater", "06Phoenix", "07PillBug", "08RedStorm", "09GhostEmperor" };
	
	private string[] bossNames = { "51ImprovedOrc", "52ImprovedPaladin", "53ImprovedSoultaker", "54ImprovedSandQueen", "55ImprovedMindEater", "56ImprovedPhoenix", "57ImprovedPillBug", "58ImprovedRedStorm" };
	
	private string[] tmpEnemyTeam = new string[] { string.Empty, string.Empty, string.Empty }; 

	public NetNexus blueNexus;
	
	public NetNexus redNexus;
	
	private int tmpEnemyTeamIndex = 0;

	int random;
	
	bool enemyInvalid = false;
	
	float lastTimeSaved = 0f;
	
	private void Awake() 
	{
		blueSideLayer = LayerMask.NameToLayer("BlueSide");
		
		//Creating single static instance
		if(instance == null) 
		{
			// A duplicate scene initializer destroys its own GameObject instead, so only one copy
			// ever runs Start.
			instance = this;
			bInstance = true;
		}
		else
			Destroy(gameObject);		
	}

	// Use this for initialization
	void Start () 
	{	

		if(isClient)
		{
			// These names must be set before InitializeScene, which reads unityMap to pick the
			// minion count and the level to load.
			MapInfoLoader.stageName = "client";
			MapInfoLoader.unityMap = "client";
		}
		else
		{
			MapInfoLoader.stageName = "server";
			MapInfoLoader.unityMap = "server";
		}
		// DISABLE WARNING MESSAGE
		if(feedbackMessagesLabel != null)
			feedbackMessagesLabel.SetColor(new Color(1f,1f,1f,0));
		
		//EXISTE APENAS PARA ESPERAR TODOS OS JOGADORES LOGAREM AO MESMO TEMPO.
		CameraBuffer = GameObject.Find("CameraBuffer");
		
		// DISABLE USER INPUT UNTIL LOADING IS FULLY LOADED
		if(NetInputController.GetInstance() != null)
			NetInputController.instance.EnableInputs = false;
					
		// START INITIALIZATION PROCESS
		InitializeScene();
	}
	
	public void InitializeScene()
	{		
		//LOADS SCENE OBJECTIVES
		aiStats = GameObject.Find("AIStats").GetComponent<NetAIStats>();
		
		// The server, client and Map1 maps get 12 minions per team; any other map gets 8.
		if(MapInfoLoader.unityMap == "Map1" || MapInfoLoader.unityMap == "server" || MapInfoLoader.unityMap == "client")
			TotalMinionsPerTeam = 12;
		else
			TotalMinionsPerTeam = 8;
						
		// The map is added to the current scene, so this object, the HUD camera and the input
		// controller stay loaded.
		Application.LoadLevelAdditive(MapInfoLoader.unityMap);
		
		// Integer Random.Range excludes the maximum, so each lane is either 0 or 1.
		blueLane = Random.Range(0,2);
		
		redLane = Random.Range(0,2);
		
		// Divides whatever level total was set beforehand by 3; for example, a total of 30 becomes
		// 10, which gives a quick-match victory bonus of 5 × 10 = 50.
		totalHeroesLevel/= 3;

		//VICTORY BONUS
		if(MapInfoLoader.isQuickMatch)
		{
			MapInfoLoader.victoryBonus = (int)(5f*totalHeroesLevel);
		}

		StartCoroutine(LoadingLevel());
	}
	
	
	private IEnumerator LoadingLevel()
	{
		// UpdateScene runs only after the coroutine resumes from this yield.
		yield return !Application.isLoadingLevel;
		
		UpdateScene();
	}
	
	// Update is called once per frame
	void Update () 
	{		
		if(hideMessage)
		{
			// Each frame moves alpha towards 0 by a fraction of 2 × smoothDeltaTime of what is
			// left; at 60 fps that removes about 3% per frame.
			messageAlpha = Mathf.Lerp(messageAlpha,0,1*(2*Time.smoothDeltaTime));
				
			feedbackMessagesLabel.SetColor(new Color(messageColor.r,messageColor.g,messageColor.b,messageAlpha));	
			
			// Ends the fade and stops Update from setting the label colour.
			if(messageAlpha == 0)
				hideMessage = false;
		}
	}
		
	
	public void OnTimeOver()
	{	
		OnMatchOver(false);
		
	}
	
	public void OnSurvive()
	{	
		OnMatchOver(true);
		
		// Stores the main objective as done for this map id, after the match is marked over.
		Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_MAIN_OBJECTIVE, 1, true);
	}
	
	public void OnDestroyNexus(int layer)
	{
		// In the tutorial, every nexus loss is handed to TutorialManager, and layers and matchOver
		// are not checked.
		if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.TUTORIAL)
		{
			TutorialManager.instance.DestroyedNexus();
		}
		else
		{
			// Only a red nexus counts as a win, and the matchOver check stops a second result once
			// the match has ended.
			if(layer == LayerMask.NameToLayer("RedStructures") && !matchOver)
			{
				if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.DESTROY_NEXUS)
				{
					OnMatchOver(true);
					
					Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_MAIN_OBJECTIVE, 1, true);
				}
				else if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.TIME_ATTACK)
				{
					// In time attack, destroying the red nexus wins only while the timer is above
					// zero; otherwise nothing is recorded here.
					if(aiStats.matchTimer > 0f)
					{
						OnMatchOver(true);
					
						Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_MAIN_OBJECTIVE, 1, true);
					}
				}
				
				
			}
			else
			{
				// A blue nexus loss ends the match as a defeat under destroy-nexus and time
				// attack, and under survival only while the timer is at least zero.
				if(layer == LayerMask.NameToLayer("BlueStructures") && !matchOver)
				{
					if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.DESTROY_NEXUS & !matchOver)
					{
						OnMatchOver(false);
					}
					else 
					{
						if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.TIME_ATTACK && !matchOver)
						{
							OnMatchOver(false);	
						}
						else
						{
							if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.SURVIVAL && !matchOver)
							{
								if(aiStats.matchTimer >= 0f)
									OnMatchOver(false);	
							}
						}
					}
				}
			}
		}
		
		
	}
	
	private void PopulateObjectives()
	{	
		// Copies the end-of-match figures from NetAIStats so that SetSecundaryObjectivesBonus can
		// test them.
		KillingSpree = aiStats.GetKillingSpreeBonus();
		
		deadRedMinions = aiStats.GetMatchDeadRedMinion();
		
		deadTowers = aiStats.GetMatchDeadRedTower();
		
		dominance = aiStats.GetDominance();
		
		specificHero = aiStats.GetSpecificHero();
		
		intactNexus = aiStats.GetIntactNexus();
		
		intactTower = aiStats.GetIntactTower();
		
		intactAllTowers = aiStats.GetAllTowersIntact();
		
	}
	
	private void SetGoldBonus()
	{
		//STORE VALUE
		float goldEarnedMinion = 0;
		
		float goldEarnedTower = 0;
		
		
		
		// Adds goldPerMinion once per dead red minion; for example, 10 minions at 5 gold give 50.
		for(int i = 0; i < deadRedMinions; i++)
		{
			goldEarnedMinion+=aiStats.goldPerMinion;	
		}
		
		for(int i = 0; i < deadTowers; i++)
		{
			goldEarnedTower+=aiStats.goldPerTower;	
		}
	}
	
	private void SetSecundaryObjectivesBonus()
	{
		// Each objective type is checked against both slots, so one condition can complete slot
		// one, slot two or both, each saved under its own key.
		if(MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.KILLING_SPREE)
		{
			if(KillingSpree >= MapInfoLoader.killsSpreeQuantityObjective)
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE, 1, true);
			}
		}
		
		if(MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.KILLING_SPREE)
		{
			if(KillingSpree >= MapInfoLoader.killsSpreeQuantityObjective)
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1, true);
			}
		}
		
		if(MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.DOMINANCE)
		{
			if(dominance)
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE, 1, true);
			}
		}
		
		if(MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.DOMINANCE)
		{
			if(dominance)
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1, true);
			}
		}
		
		if(MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.BONUS)
		{
			// The bonus objective counts as done when any invincibility bonus time above zero was
			// recorded.
			if(aiStats.GetBonusInvincibility() > 0f)
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE, 1, true);
			}
		}
		
		if(MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.BONUS)
		{
			if(aiStats.GetBonusInvincibility() > 0f)
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1, true);
			}
		}
		
		if(MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.KILL_HERO)
		{
			if(specificHero)
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE, 1, true);
			}	
		}
		
		if(MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.KILL_HERO)
		{
			if(specificHero)
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1, true);
			}	
		}
		
		if(MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.KEEP_TOWERS)
		{
			// Keeping towers means no blue tower was lost in the match.
			if(aiStats.GetMatchDeadBlueTower() == 0)
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE, 1, true);
			}	
		}
		
		if(MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.KEEP_TOWERS)
		{
			if(aiStats.GetMatchDeadBlueTower() == 0)
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1, true);
			}	
		}
		
		if(MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.SOURCE_NO_DAMAGE)
		{
			if(intactNexus)
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE, 1, true);
			}	
		}
		
		if(MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.SOURCE_NO_DAMAGE)
		{
			if(intactNexus)
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1, true);
			}	
		}
		
		if(MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.ONE_TOWER_NO_DAMAGE)
		{
			if(intactTower)
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE, 1, true);
			}	
		}
		
		if(MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.ONE_TOWER_NO_DAMAGE)
		{
			if(intactTower)
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1, true);
			}	
		}
		
		if(MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.ALL_TOWERS_NO_DAMAGE)
		{
			if(intactAllTowers)
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE, 1, true);
			}	
		}
		
		if(MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.ALL_TOWERS_NO_DAMAGE)
		{
			if(intactAllTowers)
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1, true);
			}	
		}
	}
	
	public void OnMatchOver()
	{		
		matchOver = true;
	}
	
	/// <summary>
	/// Stats and objective rewards are gathered only on victory; a defeat just sets matchOver.
	/// </summary>
	public void OnMatchOver(bool Victorious)
	{		
		matchOver = true;
				
		if(Victorious)
		{
			PopulateObjectives();
			SetGoldBonus();
			SetSecundaryObjectivesBonus();
		}
	}
	
	//UPDATE SCENE (MINIONS, UNITS, BUFFER CAMERA)
	private void UpdateScene()
	{	
		//DEACTIVE HEALTH BAR PARA HEROIS CONTROLADOS POR PLAYERS
		NetHealthBar.deactiveBar = false;
		
		// Only the server sizes the spawner: half the per-team total, so 12 gives 6 and 8 gives 4.
		if(uLink.Network.isServer)
		{
			NetSpawnMinion spawnMinionController = GameObject.Find("SpawnController").GetComponent<NetSpawnMinion>();
			
			spawnMinionController.maxMinions = Mathf.FloorToInt(TotalMinionsPerTeam/2);
		}

		
		//FIND ALL OBJECTS WITH ATTRIBUTES CONTROLLER
		NetAttributesController[] units = FindSceneObjectsOfType(typeof(NetAttributesController)) as NetAttributesController[];
		
		//FOREACH UNIT FOUND
		for(int i = 0; i < units.Length; i++)
		{
			// Path managers are looked up only on the server, while every peer wakes its
			// characters in the next call.
			if(uLink.Network.isServer)
			{
				//FIND PATH MANAGER IN SCENE
				units[i].BroadcastMessage("FindPathManager",SendMessageOptions.DontRequireReceiver);
			}
			
			//INITIATE BILBOARD CONTROLLER
			units[i].BroadcastMessage("AwakeCharacter",SendMessageOptions.DontRequireReceiver);
		}
		
		//KILL BUFFER CAMERA
		Destroy(CameraBuffer);
	}
	
	public void StartXPOrbPerSecond()
	{
		aiStats.StartXpOrbOvertime();
	}
	
	//DESTROY ALL (INPUT, HUD, SCENE INITIALIZER)
	public void CleanScene()
	{
		// Destroying this object also runs OnDestroy, which clears the static instance.
		Destroy(NetInputController.instance.gameObject);
		
		Destroy(hudCamera);
						
		Destroy(gameObject);
	}
	
	public void QuitMatch()
	{				
		// Reads the stored best time for this map; a value of 0 or less is taken as no record yet.
		lastTimeSaved = Profile.instance.RestoreFloat(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_BEST_TIME);
		
		if(aiStats.GetMatchWin())
		{
			Profile.instance.Save(SaveKey.WINS, 1, false);
			
			// A faster time replaces the record; for example, a stored 300 and a new 250 save 250,
			// and a stored 0 always saves.
			if(lastTimeSaved <= 0 || lastTimeSaved > aiStats.GetMatchTime())
			{
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_BEST_TIME, aiStats.GetMatchTime(), true);
			}
		}
		else
		{
			Profile.instance.Save(SaveKey.DEFEATS, 1, false);
		}
		
		AudioManager.instance.StopMusic();
		
		// Mutes all audio before the menu loads.
		AudioListener.volume = 0;
		
		LoadingManager.instance.SetLoadingLevel("MainMenu_02",false,true,true);
	}
	
	void OnDestroy()
	{
		// Only the copy that set the static instance clears it.
		if(bInstance)
		{
			instance = null;
		}
	}
	
	public void ShowMessage(string Message)
	{
		hideMessage = false;
		
		messageColor = Color.white;
		
		feedbackMessagesLabel.SetColor(messageColor);
		
		messageAlpha = 1;
		
		// Text is upper-cased; a null message keeps the previous text but still resets colour and
		// alpha.
		if(feedbackMessagesLabel != null && Message != null)
			feedbackMessagesLabel.Text = Message.ToUpper();
			
		// After 3 seconds, the parameterless HideMessage starts the fade in Update.
		Invoke("HideMessage",3);
	}
	
	public void ShowMessage(string Message, Color MessageColor)
	{
		hideMessage = false;
	
		messageColor = MessageColor;
		
		feedbackMessagesLabel.SetColor(messageColor);
		
		messageAlpha = 1;
	
		if(feedbackMessagesLabel != null && Message != null)
			feedbackMessagesLabel.Text = Message.ToUpper();
	
		Invoke("HideMessage",3);
	}
	
	public void HideMessage()
	{
		hideMessage = true;
	}
	
	public void HideMessage(bool HideImmediatly)
	{
		if(!HideImmediatly)
			hideMessage = true;
		else
		{
			// Setting alpha to 0 here means the next Update writes a transparent colour once and
			// then turns the fade off.
			hideMessage = true;
			
			messageAlpha = 0f;
			
			feedbackMessagesLabel.Text = string.Empty;
		}
	}
	
	public void SetNexus(NetNexus nexus, int layer)
	{
		// Any layer other than BlueStructures is stored as the red nexus.
		if(layer == LayerMask.NameToLayer("BlueStructures"))
		{
			blueNexus = nexus;
		}
		else
		{
			redNexus = nexus;
		}
	}
}
