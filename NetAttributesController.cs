/*
 * Keeps the stats and combat state of one unit in a networked match: a hero, minion, tower or
 * source. The server is authoritative: damage, healing, levels, buffs, health-over-time effects
 * and respawn timers change only there. Clients receive the values through uLink state sync and
 * RPCs, and use them to drive the HUD, sounds and selection markers. Awake caches layers and UI
 * slots first. SetLayers then assigns the team, and AwakeCharacter does the one-time setup that
 * unlocks FixedUpdate. After that, FixedUpdate runs every physics step, ticking cooldowns, buffs,
 * health-over-time effects, respawn countdowns and the return-to-altar steering.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class NetAttributesController : uLink.MonoBehaviour {

	#region ENUMS
	//0 = Hero | 1 = Minion | 2 = Tower | 3 = Source
	public enum CharacterType {
		Hero, Minion, Tower, Source
	}
	
	/// <summary>
	/// Aura effects keep applying while the source is in range and expire only after buffDuration
	/// spent out of range. Duration effects expire once their timer passes the duration.
	/// BuffBehaviour never ticks a Permanent buff, so it stays until RemoveBuff or DebuffAll, while
	/// a Permanent health-over-time effect keeps ticking.
	/// </summary>
	public enum EffectManagement {
		Aura, Duration, Permanent
	}

	/// <summary>
	/// RefreshBuffValues adds each type to its matching *Buff field, and None falls through without
	/// effect.
	/// </summary>
	public enum BuffType {
		None, HealthBuff, ArmorBuff, DamageBuff, MovementBuff, AbilityRegenerationBuff, AttackRangeBuff
	}
	
	/// <summary>
	/// Set on the server by the QuitMatch and BackgroundedApplication RPCs sent from the owning
	/// client.
	/// </summary>
	public enum Connection_Status {
		CONNECTED, QUIT, BACKGROUNDED, LOST_CONNECTION
	}
	#endregion
	
	/// <summary>
	/// AwakeCharacter binds this to the FSM int named "damage". On the server, RefreshDamage writes
	/// floor(damage) + damageBuff into it every step, and ServerShot reads it back as the
	/// projectile damage.
	/// </summary>
	public HutongGames.PlayMaker.FsmInt FSMDamage;
	public CharacterType characterType;
	
	/// <summary>
	/// Next slot of lstAmmunition to fire. It advances round robin only when a shot succeeds.
	/// </summary>
	private int shootIndex = 0;
	private const string TAG_MINION = "Minion";
	private const string TAG_HERO = "Hero";
	
	/// <summary>
	/// The effective maximum is hpMax + hpMaxBuff, and SetCurrentHealth never lets hpCurrent rise
	/// above that sum.
	/// </summary>
	public int hpMax;
	public int hpMaxIncreasePerLevel = 0;
	public int hpMaxBuff = 0;
	public int hpCurrent;

	public float xpCurrent = 0;
	public float xpTotalAmount = 0; // Amount of xp that the minion/hero has

	/// <summary>
	/// Recomputed from the level and xpPowerPerLevel in IncreaseAttributes and AwakeCharacter.
	/// </summary>
	public float xpNextLevel;	
	/// <summary>
	/// The exponent used by the next-level xp formula. LoadHeroStats overwrites it from heroStats.
	/// </summary>
	public float xpPowerPerLevel{
		get{
			return this.XpPowerPerLevel;
		}
		set{
			this.XpPowerPerLevel = value;
		}
	}
	private float XpPowerPerLevel = 1.4f;
	
	/// <summary>
	/// The rate at which skill cooldowns fill: each fixed step adds fixedDeltaTime times
	/// (abilityRegeneration + abilityRegenerationBuff). If the sum is zero or less, skill cooldowns
	/// stop filling.
	/// </summary>
	public float abilityRegeneration;
	public float abilityRegenerationIncreasePerLevel;
	public float abilityRegenerationBuff = 0;
	public float abilityCurrent = 0;
	
	public float damage;
	public float damageIncreasePerLevel;
	/// <summary>
	/// An int because RefreshBuffValues truncates each damage buff contribution before adding it.
	/// </summary>
	public int damageBuff = 0;
	
	public bool isRanged = false;
	
	public float movement;	
	public float movementIncreasePerLevel = 0f;
	public float movementBuff = 0;
	
	public float armor = 0;
	public float armorIncreasePerLevel = 0;
	public int armorBuff = 0;
	
	public float attackIncreasePerLevel = 0;
	public float attackRangeBuff = 0;
	
	public int levelCurrent = 1;

	public int LaneNumber = 0;
	public bool isPlayer = false;
	public bool isNetworkPlayer = false;
	
	public GameObject target;	
	
	/// <summary>
	/// Elapsed fill per skill slot, compared against cooldownToCast. The indexes match
	/// skillController.skillState and the four cooldownBar entries.
	/// </summary>
	public float[] cooldownSkills;
	public float[] cooldownToCast;
	
	public System.Collections.Generic.List<SkinAttributes> skins
	{
		get{
			return this.skinsList;
		}
	}
	private List<SkinAttributes> skinsList = new List<SkinAttributes>();

	public float[] cooldownItems;
	public float[] cooldownToUseItem;

	/// <summary>
	/// Filled in Awake only for the local player, from the Skill01Slot..Skill04Slot and
	/// Item01Slot..Item05Slot objects.
	/// </summary>
	public UIProgressBar[] cooldownBar = new UIProgressBar[4];
	UIProgressBar[] itemCooldownBar = new UIProgressBar[5];

	GameObject[] levelUpButton = new GameObject[4];
	UIProgressBar[] skillLevelBar = new UIProgressBar[4];

	
	/// <summary>
	/// Server countdown in seconds while the FSM bool isDead is set. It is synced to proxies
	/// rounded to a short. RespawnHero raises nextRespawnHero by 5 each time, so the waits run 10,
	/// 15, 20 seconds and so on.
	/// </summary>
	public float respawnHero = 10;
	private float nextRespawnHero = 10;
	
	private int blueLayer;
	private int redLayer;
	private int blueStructureLayer;
	private int redStructureLayer;
	/// <summary>
	/// The layer dead units sit on. The ground clamps in FixedUpdate skip units on it, and a unit
	/// on it above y 1 is parked far away.
	/// </summary>
	private int mortoLayer;
	public int myLayer;
	public string myStringLayer;
	
	public NetHealthManager NetHealthManager;
	public PlayMakerFSM behavior;
	public PlayMakerFSM behaviorPlayer;
	public NetFSMWrapper Wrapper;
	
	private SteeringAgentComponent steeringAgent;
	private HutongGames.PlayMaker.FsmBool isValid;
	
	private SphereCollider myAttackRange;
	private SphereCollider myViewRange;
	
	public float attackRange;
	public float viewRange;
	public float chaseRange;
	
	public bool readyToSpawn = false;
	
	public int minionSide = 0;
	
	public string sName;
	public bool playable;
	
	private Transform[] heroIcons = new Transform[3];
	private SimpleSprite[] heroIconsMaterial = new SimpleSprite[3];
	private SpriteText[] levelSprite = new SpriteText[3];
	private GameObject[] levelSpriteParent = new GameObject[3];
	public int crystals = 0;
	public float gold = 0;
	private Transform[] skillSlots = new Transform[4];
	public int crystalLevelUp;
	public int nextUltimateSkill = 5;
	
	private Transform feedbackTransform;
	
	private float feedbackTowerSourceAttackedInterval = 15f;
	
	private Vector3 disableFeedbackPosition;
	
	public int laneWayPoint = 0;
	public bool bLeveledUp = false;
	public bool bAwakened = false;
	public int totalDead = 0;
	
	public bool[] resetSkill = new bool[4];
	
	private NetLaneWaypointController laneA;
	private NetLaneWaypointController laneB;
	
	/// <summary>
	/// Client-side countdown for the local dead player. SetClientDeadTime grows it by 5 per death,
	/// the same way the server grows respawnHero.
	/// </summary>
	public float spawnContClient = 10;
	private float nextTimeContClient = 10 ;
	private Transform myTransform;
	
	private int heroSlot = 0;
	/// <summary>
	/// AwakeCharacter sets -1 for minions, -2 for towers and -3 for sources. Heroes get their index
	/// from SetMatchIndex. The value is passed as the aggressor index with every hit, and only
	/// indexes of 0 or more reach PostMatchMP.AddKill.
	/// </summary>
	public int matchIndex = -1;
	public int tmpHeroSlot = 0;

	public bool returningToAltar = false;
	
	public Transform PivotTop;
	public Transform PivotHead;
	public Transform PivotRip;
	public Transform PivotFeet;
	public Transform PivotCamera;
	public Transform PivotOffset;
	
	public Transform cameraTarget;
	public Transform fxDeath;
	
	public Material minimapAlertMaterial;
	private Material minimapOriginalMaterial;
	
	/// <summary>
	/// Number of material toggles in one minimap alert. At 0.3 s between toggles, 12 toggles last
	/// about 3.6 s.
	/// </summary>
	private int minimapFeedbackTimes = 12;
	
	private Transform stunEffect;
	
	private SpriteText nameSprite;
	private SpriteText hpText;
	private SpriteText xpText;
	
	UIProgressBar hpBar;
	UIProgressBar xpBar;
	
	[HideInInspector]
	public GameObject characterModel;
	
	public int skillPoints;
	public NetSkillController skillController;
	int random;
	
	public List<Renderer> heroRenderer;
	
	private float movementCap = 175;
	
	public bool cannotAttack = false;
	public bool isInvincible = false;
	public bool isInvisible = false;
	public bool disableSkills = false;
	
	/// <summary>
	/// Per-index offsets used by SetTowerAttributes and SetSourceAttributes. Index 0 applies the
	/// largest reduction and index 2 leaves the stats unchanged.
	/// </summary>
	public int[] TowerHp = new int[]{-120, -60, 0};
	public int[] TowerDamage = new int[]{-4, -2, 0};
	public int[] SourceHp = new int[]{-200, -100, 0};
	
	/// <summary>
	/// Both are cleared when the unit reaches zero HP.
	/// </summary>
	public bool mantainOpponent = false;
	public GameObject myLastOpponent;
	
	public Transform ancora1;
	
	private GameObject targetOpponent;
	private Transform enemyFeedback;
	private Transform sourceFeedback;
	private Transform towerFeedback;
	
	private Transform blueEnemyFeedback;
	private Transform blueSourceFeedback;
	private Transform blueTowerFeedback;
	
	private Transform redEnemyFeedback;
	private Transform redSourceFeedback;
	private Transform redTowerFeedback;
	
	public Transform spawnPoint;
	
	/// <summary>
	/// Active buffs. BuffBehaviour ticks them, RefreshBuffList drops the expired ones and
	/// RefreshBuffValues sums the rest into the *Buff fields.
	/// </summary>
	public List<BuffAttributes> listBuffAttributes = new List<BuffAttributes>();
	
	/// <summary>
	/// Countdown that throttles the tower and source under-attack alerts to one per
	/// feedbackTowerSourceAttackedInterval seconds.
	/// </summary>
	private float lastTowerSourceAttackedTime = 0f;
	
	public AudioSource soundEffect;
	public AudioClip levelUpAudio;
	public AudioClip respawAudio;
	public AudioClip deathAudio;
	
	public HeroStats heroStats;
	
	/// <summary>
	/// Projectile pool. It starts with the prefab at index 0, and AwakeCharacter or ServerShot
	/// expands it to totalAmmunition inactive clones.
	/// </summary>
	public List<NetAmmunition> lstAmmunition = new List<NetAmmunition>();
	public int totalAmmunition = 10;
	
	[HideInInspector]
	public Renderer shadow;
	
	public bool isBoss = false;
	
	public AudioSource attackSound1;
	public AudioSource attackSound2;
	
	public bool isDead = false;
	
	public int skinIndex = 0;
	
	SpriteText orbsText;
	/// <summary>
	/// The server copy is what BuyItemServer checks and spends; the client copy feeds the orb
	/// label. AwakeCharacter starts every unit at 300.
	/// </summary>
	public float currOrbs;

	[HideInInspector]
	public bool demonRain = false;
	
	private uLinkNetworkView nv;
	
	// NETWORK STUFF :
	
	public GameObject netOpponent;
	public string accountID;
	public string userName;
	
	/// <summary>
	/// True between BuyItemClient and BuyItemResponse, while a purchase request is waiting for the
	/// server.
	/// </summary>
	public bool waitForShopResponse;
	
	float movementTotal;
	bool hasShot = false;
	int minimapFeedbackRepeated = 0;
	
	public Connection_Status connection_status = Connection_Status.CONNECTED;
	/// <summary>
	/// Once true, ConfirmPing no longer re-arms the Disconnection timer.
	/// </summary>
	private bool disconnected = false;
	
	#region INITIALIZATION
	
	/// <summary>
	/// Runs before AwakeCharacter. It caches components, layer ids and HUD references, and decides
	/// the unit type from its tag.
	/// </summary>
	void Awake ()
	{
		this.skillController = base.GetComponent<NetSkillController>();
		this.cooldownItems = new float[5];
		this.cooldownToUseItem = new float[5];
		
		// Skins are gathered from the "Skins" child once, and SetSkin later picks one by
		// skinIndex.
		if (base.transform.FindChild("Skins") != null)
		{
			SkinAttributes[] skins = base.transform.FindChild("Skins").GetComponentsInChildren<SkinAttributes>();
			foreach(SkinAttributes skin in skins)
			{
				this.skinsList.Add(skin);
			}
		}
		
		// Layer ids are cached so the team checks elsewhere can compare plain ints.
		this.redLayer = LayerMask.NameToLayer("RedSide");
		this.blueLayer = LayerMask.NameToLayer("BlueSide");
		this.redStructureLayer = LayerMask.NameToLayer("RedStructures");
		this.blueStructureLayer = LayerMask.NameToLayer("BlueStructures");
		this.mortoLayer = LayerMask.NameToLayer("Morto");
		this.myLayer = base.gameObject.layer;
		
		if (base.transform.FindChild("Graphics/_high/shadow") != null)
			this.shadow = base.transform.FindChild("Graphics/_high/shadow").GetComponent<Renderer>();			
		
		// isPlayer must already be set when Awake runs, or the HUD arrays stay empty. The names
		// are built from the index, so i = 0 looks up "Skill01Slot" and item i = 4 looks up
		// "Item05Slot/Cooldown".
		if (this.isPlayer)
		{
			for(int i = 0; i < this.skillSlots.Length; i++){
                this.skillSlots[i] = GameObject.Find("Skill0"+(i+1).ToString()+"Slot").transform;
				this.cooldownBar[i] = this.skillSlots[i].FindChild("Cooldown").GetComponent<UIProgressBar>();
				this.levelUpButton[i] = this.skillSlots[i].FindChild("LevelUp").gameObject;
				this.skillLevelBar[i] = this.skillSlots[i].FindChild ("SkillLevelBar").GetComponent<UIProgressBar>();
			}
			
			for(int i = 0; i < this.itemCooldownBar.Length; i++)
			{
				this.itemCooldownBar[i] = GameObject.Find("Item0"+(i+1).ToString()+"Slot/Cooldown").GetComponent<UIProgressBar>();
			}
		}
		
		// Each pivot kind maps to one field. If two anchors share a kind, the later one in the
		// child order wins.
		AnchorPivot[] anchorPivots = base.GetComponentsInChildren<AnchorPivot> ();
		foreach(AnchorPivot anchor in anchorPivots)
		{
			switch (anchor.pivotPosition) {
				case AnchorPivot.PivotPosition.head:
					PivotHead = anchor.transform;
					break;
				case AnchorPivot.PivotPosition.top:
					PivotTop = anchor.transform;
					break;
				case AnchorPivot.PivotPosition.rip:
					PivotRip = anchor.transform;
					break;
				case AnchorPivot.PivotPosition.feet:
					PivotFeet = anchor.transform;
					break;
				case AnchorPivot.PivotPosition.cameraTarget:
					this.cameraTarget = anchor.transform;
					break;
				case AnchorPivot.PivotPosition.cameraPivot:
					this.PivotCamera = anchor.transform;
					break;
				case AnchorPivot.PivotPosition.offsetPivot:
					this.PivotOffset = anchor.transform;
					break;
				default:
					break;
			}
		}
		

		// Tags of non-hero units map to a type and a negative matchIndex. Heroes are left
		// untouched here and are typed in AwakeCharacter.
		if (base.gameObject.tag == TAG_MINION) {
			this.matchIndex 		= -1;
			this.characterType = CharacterType.Minion;
		} else if (base.gameObject.tag == "Tower") {
			this.characterType = CharacterType.Tower;
			this.matchIndex 		= -2;
		} else if (base.gameObject.tag == "Nexus") {
			this.characterType = CharacterType.Source;
			this.matchIndex 		= -3;
		}
		
		// The inspector prefab is replaced by a live instance, parented to the head pivot when one
		// exists. The zero local position makes DeathFX play right at that pivot.
		if (this.fxDeath != null) {			
			this.fxDeath = (Transform)Instantiate(this.fxDeath);
			if (this.PivotHead != null) {
				this.fxDeath.parent = PivotHead;
			} else {
				this.fxDeath.parent = base.transform;
			}
			this.fxDeath.localPosition = Vector3.zero;
		}
	}
	
	/// <summary>
	/// Minions named with "Minion" get 3D audio settings here. The SoundEffect child is required
	/// for them, since soundEffect is used without a null check.
	/// </summary>
	void Start () {
		if (name.Contains (TAG_MINION)) {
			
			if (base.transform.Find("SoundEffect") != null)
				this.soundEffect = base.transform.Find("SoundEffect").GetComponent<AudioSource>();
			
			if (base.transform.Find("AttackMinion") != null)
			{
				this.attackSound1 = base.transform.Find("AttackMinion").GetComponent<AudioSource>();
				this.attackSound2 = base.transform.Find("AttackMinion").GetComponent<AudioSource>();
			}
			
			this.soundEffect.dopplerLevel = 1.0f;
			this.soundEffect.minDistance = 3;
			this.soundEffect.maxDistance = 22;
			
		}
	}
	
	/// <summary>
	/// Assigns the unit and its ViewRange and AttackRange triggers to the team whose layer name
	/// equals sLayer, and activates the triggers. A name that matches neither side leaves the
	/// layers as they are but still caches sLayer.
	/// </summary>
	public void SetLayers(string sLayer){
		
		this.myStringLayer = sLayer;
		
		myAttackRange = base.transform.Find("AttackRange").GetComponent<SphereCollider>();
		myViewRange = base.transform.Find("ViewRange").GetComponent<SphereCollider>();
		
		if (sLayer == LayerMask.LayerToName(redLayer)) {			
			base.gameObject.layer = this.redLayer;
			if (myViewRange != null) {
				myViewRange.gameObject.layer = LayerMask.NameToLayer("TriggerRed");
				myViewRange.gameObject.active = true;
			}
			if (myAttackRange != null) {
				myAttackRange.gameObject.layer = LayerMask.NameToLayer("TriggerRed");
				myAttackRange.gameObject.active = true;
			}
		} else if (sLayer == LayerMask.LayerToName(blueLayer)){
			base.gameObject.layer = this.blueLayer;
			if (myViewRange != null) {
				myViewRange.gameObject.layer = LayerMask.NameToLayer("TriggerBlue");
				myViewRange.gameObject.active = true;
			}
			if (myAttackRange != null) {
				myAttackRange.gameObject.layer = LayerMask.NameToLayer("TriggerBlue");
				myAttackRange.gameObject.active = true;
			}
		}
		
		myLayer = base.gameObject.layer;
		
		// Non-player units re-colour their floating health bar for the new side.
		if (!this.isPlayer) 
		{
			base.GetComponent<NetHealthManager>().healthBar.gameObject.GetComponent<NetHealthBar>().SetLayerSide();
		}
		
		// On clients spawnPoint is filled once: blue-layer units use BlueSpawn1, and every other
		// layer uses RedSpawn1.
		if(uLink.Network.isClient && this.spawnPoint == null){
			if (myLayer == blueLayer) { 
				this.spawnPoint = GameObject.Find("BlueSpawn1").transform;
			}
			else {
				this.spawnPoint = GameObject.Find("RedSpawn1").transform;
			}
		}
	}
	
	/// <summary>
	/// For the local player, a skill is usable only if its own slot is Ready and the FSM is not in
	/// "Skill" or "Skill Anticipation". AI units also refuse while any slot is Using or
	/// Anticipation, or while the FSM is attacking.
	/// </summary>
	public bool GetCanUseSkill(int skill)
	{
		if (this.isPlayer) {
			return (this.skillController.skillState[skill] == NetSkillController.state.Ready && behavior.ActiveStateName != "Skill" && behavior.ActiveStateName != "Skill Anticipation");
		} else {
			bool available = true;
			foreach(NetSkillController.state state in base.GetComponent<NetSkillController>().skillState){
				if(state == NetSkillController.state.Using || state == NetSkillController.state.Anticipation) available = false;
			}
			if (behavior.ActiveStateName == "Skill" || behavior.ActiveStateName == "Attack" || behavior.ActiveStateName == "Skill Anticipation") available = false;
			return available;
		}
	}
	
	/// <summary>
	/// Shows one selection marker on the FSM's current Opponent, chosen by the opponent's tag, and
	/// parks the other two markers under feedbackTransform at disableFeedbackPosition. It returns
	/// early if there is no opponent.
	/// </summary>
	[RPC]
	public void SetOpponentFeedback()
	{
		if (this.behavior.Fsm.GetFsmGameObject("Opponent").Value == null) {
			return;
		}
		Transform opponent = this.behavior.Fsm.GetFsmGameObject("Opponent").Value.transform;
		// Blue-layer units use the blue* markers, which AwakeCharacter binds to the children named
		// SelectionRed*. Red-layer units use the reverse set.
		if (myLayer == this.blueLayer) {
			this.enemyFeedback = this.blueEnemyFeedback;
			this.towerFeedback = this.blueTowerFeedback;
			this.sourceFeedback = this.blueSourceFeedback;
		} else {
			this.enemyFeedback = this.redEnemyFeedback;
			this.towerFeedback = this.redTowerFeedback;
			this.sourceFeedback = this.redSourceFeedback;
		}
		
		// Heroes and minions share the same marker. An opponent with any other tag leaves all
		// three markers where they are.
		if (opponent.tag == TAG_HERO || opponent.tag == TAG_MINION) {
			this.enemyFeedback.parent = opponent;
			this.enemyFeedback.rotation = Quaternion.identity;
			this.enemyFeedback.localPosition = Vector3.zero;
			this.towerFeedback.parent = this.feedbackTransform;
			this.towerFeedback.localPosition = this.disableFeedbackPosition;
			this.sourceFeedback.parent = this.feedbackTransform;
			this.sourceFeedback.localPosition = this.disableFeedbackPosition;
		} else if (opponent.tag == "Tower") {
			this.towerFeedback.parent = opponent;
			this.towerFeedback.rotation = Quaternion.identity;
			this.towerFeedback.localPosition = Vector3.zero;
			this.enemyFeedback.parent = this.feedbackTransform;
			this.enemyFeedback.localPosition = this.disableFeedbackPosition;
			this.sourceFeedback.parent = this.feedbackTransform;
			this.sourceFeedback.localPosition = this.disableFeedbackPosition;
		} else if (opponent.tag == "Nexus") {
			this.sourceFeedback.parent = opponent;
			this.sourceFeedback.rotation = Quaternion.identity;
			this.sourceFeedback.localPosition = Vector3.zero;
			this.enemyFeedback.parent = this.feedbackTransform;
			this.enemyFeedback.localPosition = this.disableFeedbackPosition;
			this.towerFeedback.parent = this.feedbackTransform;
			this.towerFeedback.localPosition = this.disableFeedbackPosition;
		}
	}
	
	/// <summary>
	/// enemyFeedback stays null until SetOpponentFeedback has chosen a side, and the early return
	/// relies on the three markers being chosen together.
	/// </summary>
	public void DisableOpponentFeedback()
	{
		if (this.enemyFeedback == null) {
			return;
		}
		this.enemyFeedback.parent = this.feedbackTransform;
		this.enemyFeedback.localPosition = this.disableFeedbackPosition;
		this.towerFeedback.parent = this.feedbackTransform;
		this.towerFeedback.localPosition = this.disableFeedbackPosition;
		this.sourceFeedback.parent = this.feedbackTransform;
		this.sourceFeedback.localPosition = this.disableFeedbackPosition;
	}
	#endregion
    
	#region LEVELS
	
	/// <summary>
	/// The minimap icon is shown only once the unit has also been awakened.
	/// </summary>
	public void SetReadyToSpawn()
	{
		readyToSpawn = true;
		if (bAwakened == true && NetHealthManager != null)
			NetHealthManager.mapX.renderer.enabled = true;
	}
	
	private void RefreshLevelLabel()
	{
		if (NetHealthManager == null) {
			return;
		}
		NetHealthManager.UpdateLevel(levelCurrent);
	}
	
	/// <summary>
	/// In debug builds, the M key makes the local player ask the server to run StunEffect on
	/// itself.
	/// </summary>
	void Update(){
		
		if (Input.GetKeyUp(KeyCode.M) && Debug.isDebugBuild && this.isPlayer)
		{
			if (base.networkView != null)
				base.networkView.RPC("StunEffect", uLink.RPCMode.Server);			
		}

		
		// Camera rig for the local living hero on the client. cameraTarget eases toward a pivot
		// ahead of the hero while running, and toward an offset pivot otherwise.
		if(uLink.Network.isClient && cameraTarget != null && isPlayer && !isDead)
		{			
			if (this.transform.position.x < 1000f ){
			
				// Both pivots are detached from the hero so they can be placed in world space
				// without inheriting its rotation.
				if (cameraTarget.parent != null)
					cameraTarget.parent = null;

				if (PivotOffset.parent != null)
					PivotOffset.parent = null;

				// The offset grows with the follow distance. With a distance of 10, xOffset =
				// -0.25 * 8 = -2 and zOffset = -0.3 * 8 = -2.4.
				float xOffset = -(0.25f * ((Camera.main.GetComponent<SmoothFollow>().distance - 2)));
				float zOffset = -(0.3f  * ((Camera.main.GetComponent<SmoothFollow>().distance - 2)));
				
				PivotOffset.position = new Vector3(this.transform.position.x + xOffset, this.transform.position.y, this.transform.position.z + zOffset);
				
				if (PivotCamera != null) {
					// The hero's yaw picks how far ahead of the hero PivotCamera sits: one setting
					// for yaw between 30 and 150 degrees, another for yaw between 210 and 330.
					if(this.transform.localEulerAngles.y > 30 && this.transform.localEulerAngles.y < 150) {
						if (PivotCamera.localPosition.z != 1.8f)
							PivotCamera.localPosition = new Vector3(0, 0, 1.5f);
									
						}
					if(this.transform.localEulerAngles.y > 210 && this.transform.localEulerAngles.y < 330) {
						if (PivotCamera.localPosition.z != 2.1f)
							PivotCamera.localPosition = new Vector3(0, 0, 2.5f);
								
					}
				}
					
				
				// Each frame, Lerp moves the target 2.5 * deltaTime of the remaining gap. At 60
				// fps that is about 4% per frame, which gives a smooth trailing follow.
				if (characterModel.animation.IsPlaying("run")){
					if (cameraTarget.transform.position != PivotCamera.position) {
						cameraTarget.transform.position = Vector3.Lerp (cameraTarget.transform.position, PivotCamera.position, 2.5f * Time.deltaTime );		
					}
				} else {
					if (cameraTarget.transform.position != PivotOffset.position) {
						cameraTarget.transform.position = Vector3.Lerp (cameraTarget.transform.position, PivotOffset.position, 2.5f * Time.deltaTime );		
					}
				}
			}
		}
	}	

	/// <summary>
	/// For example, the first call moves the countdown from 10 to 15 and the next one to 20.
	/// </summary>
	public void SetClientDeadTime()
	{
		nextTimeContClient += 5;
		spawnContClient = nextTimeContClient;
	}
	
	/// <summary>
	/// Toggles every listed hero renderer and the shadow together, so a hidden hero leaves no
	/// shadow behind.
	/// </summary>
	public void ActiveHeroRenderer(bool active)
	{
		foreach (Renderer heroPart in heroRenderer) {
			heroPart.enabled = active;
		}
		if (this.shadow != null)
			this.shadow.enabled = active;
	}
	
	
	/// <summary>
	/// Does nothing until AwakeCharacter sets bAwakened. The order inside is: target checks, stat
	/// refresh, buffs, health over time, ground clamps, cooldowns, respawn, alert timer, then altar
	/// return.
	/// </summary>
	void FixedUpdate()
	{
		if (bAwakened == true) {            
			
			// A unit at zero HP drops its attack target, and the local player also clears the
			// input controller's target.
			if (hpCurrent <= 0) {
				if (isPlayer && uLink.Network.isClient) {
					NetInputController.instance.targetOpponent = null;
				}
				targetOpponent = null;
			}
			
			// When the target dies, the FSM gets "InvalidOpponent" so it leaves the attack, and
			// the local player's selection marker is hidden.
			if (targetOpponent != null && targetOpponent.GetComponent<NetAttributesController>().hpCurrent <= 0) {
				if (isPlayer) {
					if (uLink.Network.isClient) {
						GameObject.Find("InputManager").GetComponent<NetInputController>().targetOpponent = null;
					}
					DisableOpponentFeedback();
				}
				behavior.Fsm.Event("InvalidOpponent");
				targetOpponent = null;
			}
            
            // Refreshed every step, so buff changes reach the steering speed and the FSM damage
            // without an explicit call.
            RefreshMovement();
			RefreshDamage();			
			
			BuffBehaviour();
			HealthOverTimeBehaviour();
			
			// Living units are kept at or above y 0, and their model keeps a zero local offset.
			if (myTransform.position.y < 0 && base.gameObject.layer != this.mortoLayer ) {
				myTransform.position = new Vector3(base.transform.position.x, 0, base.transform.position.z);
			}
			if (this.characterModel.transform.localPosition.y <= 0 && base.gameObject.layer != this.mortoLayer ) {
				characterModel.transform.localPosition = new Vector3(0,0,0);
			}
			
			if (myTransform.position.y > 1 && base.gameObject.layer == this.mortoLayer ) {
				myTransform.position = new Vector3(500000, 500000 ,50000);		
			}
			
			// Only heroes run skill and item cooldowns. Each skill slot is greyed while its level
			// is 0 or while the FSM is in a blocking state, and is un-greyed only when every
			// condition clears and the slot is Ready.
			if (base.gameObject.tag == TAG_HERO) {
				if (this.cooldownSkills.Length > 0 ) {
					for(int i = 0; i<cooldownSkills.Length; i++)
					{
						if (skillController.skillLevels[i] <= 0 && !skillController.inGray[i])
						{
							skillController.Grayscale(i, true);
						}
						if(behavior.ActiveStateName == "Skill" || behavior.ActiveStateName == "Skill Anticipation" || behavior.ActiveStateName == "Dead" || behavior.ActiveStateName == "ZeroHP" || behavior.ActiveStateName == "Stun" ){
							if (!skillController.inGray[i]){
								skillController.Grayscale(i, true);
							}
						}
						
						if(behavior.ActiveStateName != "Skill" && behavior.ActiveStateName != "Skill Anticipation" && behavior.ActiveStateName != "Dead" && behavior.ActiveStateName != "ZeroHP" && behavior.ActiveStateName != "Stun" && skillController.skillLevels[i] > 0 && skillController.skillState[i] == NetSkillController.state.Ready && skillController.inGray[i]){
							skillController.Grayscale(i, false);
						}
						// Feedback para o personagem controlado		
						if (this.isPlayer) {
							// The cancel icon of an initiated skill is visible only while that
							// skill is in Anticipation.
							if (skillController.initiated[i]) {
								if (skillController.skillState[i] == NetSkillController.state.Anticipation) {
									if(!skillController.cancelIcon[i].renderer.enabled) skillController.cancelIcon[i].renderer.enabled = true;
								}else if(skillController.cancelIcon[i].renderer.enabled) skillController.cancelIcon[i].renderer.enabled = false;
							}								
						}			
						
						// Cooldown example: with a regeneration total of 1.5 and cooldownToCast of
						// 6, the fill reaches 6 after 4 real seconds. The slot then resets to 0
						// and becomes Ready.
						if (skillController.skillState[i] == NetSkillController.state.InCooldown){
							if (cooldownSkills[i] < cooldownToCast[i]) {
								if ((this.abilityRegeneration + this.abilityRegenerationBuff) > 0) {
									cooldownSkills[i] += Time.fixedDeltaTime * (this.abilityRegeneration + this.abilityRegenerationBuff);
									if (this.isPlayer) cooldownBar[i].Value = cooldownSkills[i] / cooldownToCast[i];
								}
							}else{
								cooldownSkills[i] = 0;
								skillController.skillState[i] = NetSkillController.state.Ready;
								if (this.isPlayer) cooldownBar[i].Value = 1f;
							}
						}
					}
				}
				
				// The same greying rules apply to item slots, and Empty slots are skipped
				// entirely.
				if (this.cooldownItems.Length > 0)
				{
					for(int i = 0; i < this.cooldownItems.Length; i++)
					{
						if (skillController.itemState[i] == NetSkillController.state.Empty)
							continue;
						
						if(behavior.ActiveStateName == "Skill" || behavior.ActiveStateName == "Skill Anticipation" || behavior.ActiveStateName == "Dead" || behavior.ActiveStateName == "ZeroHP" || behavior.ActiveStateName == "Stun" )
						{
							if (!skillController.itemInGray[i])
							{
								skillController.ItemGrayscale(i, true);
							}
						}
						
						if(behavior.ActiveStateName != "Skill" && behavior.ActiveStateName != "Skill Anticipation" && behavior.ActiveStateName != "Dead" && behavior.ActiveStateName != "ZeroHP" && behavior.ActiveStateName != "Stun" && skillController.itemState[i] != NetSkillController.state.Empty && skillController.itemState[i] == NetSkillController.state.Ready && skillController.itemInGray[i])
						{
							skillController.ItemGrayscale(i, false);
						}

						if (this.isPlayer) 
						{
							if (skillController.itemState[i] == NetSkillController.state.Anticipation) 
							{
								if (!skillController.itemCancelIcon[i].renderer.enabled) skillController.itemCancelIcon[i].renderer.enabled = true;
							}
							else if(skillController.itemCancelIcon[i].renderer.enabled) skillController.itemCancelIcon[i].renderer.enabled = false;
							
							// Only the local player advances item cooldowns. The fill grows by
							// plain fixedDeltaTime, and SetItemReady runs once it reaches
							// cooldownToUseItem.
							if (skillController.itemState[i] == NetSkillController.state.InCooldown)
							{
								if (cooldownItems[i] < cooldownToUseItem[i]) 
								{
									if ((this.abilityRegeneration + this.abilityRegenerationBuff) > 0) 
									{
										cooldownItems[i] += Time.fixedDeltaTime;
										itemCooldownBar[i].Value = cooldownItems[i] / cooldownToUseItem[i];
									}
								} else {
									itemCooldownBar[i].Value = 1f;
									skillController.SetItemReady(i);
								}
							}
						}
					}
				}					
			}
			
			#region RESPAWN HERO
			// Clamped at 0 so the displayed countdown never goes negative.
			if (uLink.Network.isClient && isDead && isPlayer)
			{
				if (this.spawnContClient > 0)
				{
					spawnContClient -= Time.fixedDeltaTime;
				} else {
					spawnContClient = 0;
				}
			}
			
			
			
			// The server counts down while the FSM bool isDead is set. The isDead field is not
			// what drives this countdown.
			if (uLink.Network.isServer && behavior.Fsm.GetFsmBool("isDead").Value && respawnHero > 0)
			{
				this.respawnHero -= Time.fixedDeltaTime;
			}
			
			// Once the timer expires, a "Dead" FSM receives EndDead, and the unit is marked alive
			// and valid with no opponent. This branch repeats every step until something raises
			// respawnHero again.
			if (respawnHero <= 0)
			{
				if (behavior.ActiveStateName == "Disconnected")
				{
					
				} else if (behavior.ActiveStateName == "Dead"){
					this.Wrapper.NetEvent("EndDead");
				}else if (base.gameObject.tag == TAG_HERO) {
					
				}
				
				Wrapper.SetNetBool("isDead", false);
				Wrapper.SetNetBool("isValid", true);
				
				behavior.Fsm.GetFsmGameObject("Opponent").Value = null;
			}
			#endregion		
			
			if (lastTowerSourceAttackedTime > 0) {
				lastTowerSourceAttackedTime -= Time.fixedDeltaTime;
			}
			
			// While returning, the unit drops its opponent and steers to the previous waypoint of
			// its lane, or to spawnPoint once laneWayPoint is 0. For example, laneWayPoint 3
			// targets waypoint index 2. LaneNumber 1 uses LaneA and any other value uses LaneB.
			if (returningToAltar) {
				
				behavior.Fsm.Variables.GetFsmGameObject("Opponent").Value = null;
				
				if (laneWayPoint > 0) {
					if (LaneNumber == 1) { // Superior
						if(myLayer == blueLayer) {
							target.transform.position = laneA.blueWaypoints[laneWayPoint - 1].transform.position;
							Wrapper.NetEvent("Target Set");
						} else if(myLayer == redLayer) {
							target.transform.position = laneA.redWaypoints[laneWayPoint - 1].transform.position;
							Wrapper.NetEvent("Target Set");
						}
					} else { // Inferior
						if(myLayer == blueLayer) {
							target.transform.position = laneB.blueWaypoints[laneWayPoint - 1].transform.position;
							Wrapper.NetEvent("Target Set");
						} else if(myLayer == redLayer) {
							target.transform.position = laneB.redWaypoints[laneWayPoint - 1].transform.position;
							Wrapper.NetEvent("Target Set");
						}
					}
				} else {
					target.transform.position = spawnPoint.position;
					Wrapper.NetEvent("Target Set");
				}
			}
			
			if (base.gameObject.tag == TAG_MINION && behavior.ActiveStateName == "Attack") {
				this.rigidbody.isKinematic = !this.rigidbody.isKinematic;
			}
		}
	}	
	#endregion
	
	#region ATTRIBUTES
	
	/// <summary>
	/// Applies a health change on the server only. Negative values are damage and positive values
	/// are healing. A unit already at 0 HP ignores all changes.
	/// </summary>
	public void SetCurrentHealth(int hpValue, int aggressorIndex, bool ignoreArmor, bool ignoreInvincibility){
		
		if (!uLink.Network.isServer)
		{
			return;
		}
		// A zero change does nothing, and damage to an invincible unit is dropped unless
		// ignoreInvincibility is set.
		if (hpValue == 0 || (isInvincible && hpValue < 0 && !ignoreInvincibility)) {
			return;
		}
		if (hpCurrent > 0) {
			// Armor soaks damage but always leaves at least 1. With -10 damage, armor 3.7 and
			// armorBuff 2: -10 + 5 = -5. With -4 damage and armor 5, the clamp gives 0; Unity's
			// Mathf.Sign(0) is 1, which differs from the original sign, so the hit becomes -1.
			if (!ignoreArmor && hpValue < 0) {
				float hpSign = Mathf.Sign((float)hpValue);
				hpValue = Mathf.Clamp(hpValue + (Mathf.FloorToInt(armor) + armorBuff), hpValue, 0);
				if (Mathf.Sign((float)hpValue) != hpSign) {
					hpValue = Mathf.RoundToInt(1 * hpSign);
				}
			}
			
			hpCurrent += hpValue;
			
			
			if (hpCurrent >= (hpMax + hpMaxBuff)) {
				hpCurrent = hpMax + hpMaxBuff;
			}
			
			// Death sequence: stop any running skill script and the stun effect, send ZeroHP to
			// the FSM, clear the chase state, then schedule the move off-map and the death effect.
			if (hpCurrent <= 0) {
				hpCurrent = 0;
				if (this.behavior.ActiveStateName == "Skill") {
					this.GetComponent<NetSkillController>().skill[this.behavior.Fsm.GetFsmInt("indexSkill").Value].SendMessage("ResetScript");
				}
				if (stunEffect != null) {
					this.stunEffect.SendMessage("Deactivate", SendMessageOptions.DontRequireReceiver);
				}
				if (Wrapper != null) {
					Wrapper.NetEvent("ZeroHP");
				}
				mantainOpponent = false;
				returningToAltar = false;
				myLastOpponent = null;
				isDead = true;				
				
				// Minions leave the map after 2 s and heroes after 4 s, which leaves time for the
				// death animation.
				if (base.gameObject.tag == TAG_MINION) {
					Invoke("MoveFarAway", 2.0f);
				} else if (base.gameObject.tag == TAG_HERO) {
					Invoke("MoveFarAway", 4.0f);
				}
				NetHealthManager.SetHp(hpMax + hpMaxBuff, 0);
				NetHealthManager.mapX.renderer.enabled = false;
	
				Invoke("DeathFX", 1f);
				
				if(this.soundEffect != null)
					AudioManager.instance.Stop(this.soundEffect,true);
				
				if (this.shadow != null)
					this.shadow.enabled = false;
						
				DisableOpponentFeedback();
				
				if(this.cameraTarget != null && base.gameObject.layer != LayerMask.NameToLayer("Morto")) {
					this.cameraTarget.transform.position = base.transform.position;
				}
				
				this.totalDead++;
				
				CheckDeathMessages();
				// Only hero aggressors have an index of 0 or more, so kills by minions, towers and
				// sources are not recorded.
				if (aggressorIndex >= 0) {
					PostMatchMP.instance.AddKill(matchIndex, aggressorIndex);
					
				}
				
			} else {
				// AI heroes get a chance to react to being hit. Every surviving unit also checks
				// for tower and source alerts.
				if (!isPlayer && base.gameObject.tag == TAG_HERO) {
					base.gameObject.SendMessage("CheckAttackedReaction", SendMessageOptions.DontRequireReceiver);
				}
				CheckDamagedMessages();
			}
			NetHealthManager.SetHp(hpMax + hpMaxBuff, hpCurrent);
			if (isPlayer) {
				RefreshHPLabel();
			}
		}
	}
	
	/// <summary>
	/// Client-side only, and only for the local player's own death.
	/// </summary>
	[RPC]
	public void PlayDeathSound()
	{
		if (uLink.Network.isServer)
		{
			return;
		}
		if (	this.isPlayer &&
		    	this.deathAudio != null)
			AudioManager.instance.Play(this.soundEffect, this.deathAudio, false);
	}

	/// <summary>
	/// For example, 150 HP out of 200 + 50 gives 60.
	/// </summary>
	public float GetPercentualHP()
	{
		return ((float)this.hpCurrent / (float)(this.hpMax + this.hpMaxBuff)) * 100.0f;
	}
	
	/// <summary>
	/// Points the movement target at the first waypoint of the unit's own side on the given lane.
	/// </summary>
	public void StartLane(GameObject lane) {
		if (myLayer == blueLayer) {
			if (!isPlayer || !isNetworkPlayer) {
				target.transform.position = lane.GetComponent<NetLaneWaypointController>().blueWaypoints[0].transform.position;
			} 
		}
		if (myLayer == redLayer) {
			if (!isPlayer || !isNetworkPlayer) {
				target.transform.position = lane.GetComponent<NetLaneWaypointController>().redWaypoints[0].transform.position;				
			}
		}
	}
	
	/// <summary>
	/// The first child holding an Animation is treated as the visual model. The FSM receives it
	/// through SetCharacterModelPlayMaker.
	/// </summary>
	public void StartCharacterModel(){
		characterModel = base.GetComponentInChildren<Animation>().gameObject;		
	}
	
	public void SetCharacterModelPlayMaker(){
		behavior.Fsm.GetFsmGameObject("characterModel").Value = characterModel;
	}
	
	private void StartHP() {
		hpCurrent = hpMax + hpMaxBuff;
	}
	
	/// <summary>
	/// Client side of a respawn: the unit is marked alive, the death overlay is hidden, and the
	/// cached team layer is restored.
	/// </summary>
	[RPC]
	private void RespawnHeroClient ()
	{
		this.isDead = false;
		NetInputController.instance.feedbackDeath.enabled = false;
		this.SetLayers(this.myStringLayer);
	}
	
	/// <summary>
	/// Server-only respawn. Passives are deactivated, every buff is cleared and the passives are
	/// reactivated, so only their fresh buffs remain. Stats and ranges are then refreshed before HP
	/// is refilled.
	/// </summary>
	private void RespawnHero(){

		if (!uLink.Network.isServer)
		{
			return;
		}
		if (bAwakened == true) {
			if (NetHealthManager != null)
				NetHealthManager.ShowHealthBar();
			
			SetLayers(myStringLayer);
			CancelInvoke();
			skillController.DeactivateAllPassive();
			DebuffAll();
			skillController.ActivateAllPassive();
			RefreshHpMax();
			StartHP();
			RefreshMovement();
			RefreshAttackRange();			
			RefreshViewAndChaseRange();
			
			// The next death waits 5 s longer than the previous one.
			nextRespawnHero += 5;
			respawnHero = nextRespawnHero;
			
			// Both skill-end events are fired so the FSM leaves any skill state it died in.
			behavior.Fsm.Event("OnFinishedSkill");
			behavior.Fsm.Event("OnFailSkill");
			
			NetRespawnHero();
			
			// The spawn point's height is dropped, so the unit is placed on the ground plane.
			Vector3 myPosition = spawnPoint.transform.position;
			myPosition.y = 0;
			transform.position = myPosition;
			
			if (NetHealthManager != null)
				NetHealthManager.mapX.renderer.enabled = true;
			
			if (base.gameObject.tag == TAG_HERO) {
				this.ActiveHeroRenderer(true);				
				this.networkView.RPC("PlayRespawAudio", uLink.RPCMode.Others);
			}
			if (this.shadow != null)
				this.shadow.enabled = true;
			
		} else if (isNetworkPlayer) {			
			if (NetHealthManager != null)
				NetHealthManager.ShowHealthBar();
			
			SetLayers(myStringLayer);
			
			CancelInvoke();
			DebuffAll();
			
			if (NetHealthManager != null)
				NetHealthManager.mapX.renderer.enabled = true;
		}
	}

	[RPC]
	public void PlayRespawAudio()
	{
		if (uLink.Network.isServer)
		{
			return;
		}
		if (this.respawAudio != null)
			AudioManager.instance.Play(this.soundEffect, this.respawAudio, false);
	}

	/// <summary>
	/// Sends the local player back to the spawn point through the chase component. It is ignored
	/// while the unit is on the dead layer. returningToAltar keeps FixedUpdate and
	/// OnSteeringRequestSucceeded steering until the unit arrives.
	/// </summary>
	public void ReturnToAltar(bool showMessage){
		if (isPlayer) {
			if (this.gameObject.layer == mortoLayer) {
				return;
			}
			
			if (showMessage) {
				NetSceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_RETURN_TO_ALTAR_PLAYER);
			}
			
			returningToAltar = true;
			GetComponent<NetInteraction_Chase>().ClearChaseTarget();
			behavior.Fsm.Variables.GetFsmGameObject("Opponent").Value = null;
			target.transform.position = spawnPoint.position;
			GetComponent<NetInteraction_Chase>().SetChaseTarget(target);
			Wrapper.NetEvent("Target Set"); 
		}
	}
	
	/// <summary>
	/// Parks the unit far outside the playfield and hides its health bar.
	/// </summary>
	void MoveFarAway()
	{
		myTransform.position = new Vector3(-6000,100001,-60001);
		if (NetHealthManager != null)
			NetHealthManager.HideHealthBar();
	}
	
	/// <summary>
	/// Re-initialises the health bar with the effective maximum and then shows the current HP
	/// against it.
	/// </summary>
	public void RefreshHpMax(){
		if (NetHealthManager != null)
		{
			this.NetHealthManager.StartHealth(hpMax + this.hpMaxBuff);
			this.NetHealthManager.SetHp(hpMax + this.hpMaxBuff, hpCurrent);
		}
	}
	
	/// <summary>
	/// Server only. For example, damage 12.9 with damageBuff 3 gives floor 12 + 3 = 15 in the FSM.
	/// </summary>
	public void RefreshDamage(){
		if (uLink.Network.isServer)
		{
			this.FSMDamage.Value = Mathf.FloorToInt(this.damage) + this.damageBuff;
		}
	}
	
	/// <summary>
	/// Converts the movement stat to agent speed by dividing by 70. For example, movement 140 +
	/// buff 35 gives a steering maxSpeed of 2.5. A total of zero or less stops the unit.
	/// </summary>
	public void RefreshMovement()
	{
		if (GetComponent<NetSmoothRigidbody>() != null) 
		{
			if (movement + movementBuff > 0){
				movementTotal = movement + movementBuff;
				if (movementTotal > movementCap) {	
					movementTotal = ((movementTotal - movementCap) / 2) + movementCap;
				}
				GetComponent<NetSmoothRigidbody>().maxSpeed = movementCap / 70;
				GetComponent<NetSmoothRigidbody>().maxDistance = 10;
			} else {
				GetComponent<NetSmoothRigidbody>().maxSpeed = 0;
				GetComponent<NetSmoothRigidbody>().maxDistance = 10;
			}
		}
		if (steeringAgent != null) 
		{
			if (movement + movementBuff > 0){
				steeringAgent.m_maxSpeed = (movement + movementBuff) / 70;
			} else {
				steeringAgent.m_maxSpeed = 0;
			}
		}
	}
	
	/// <summary>
	/// The attack trigger radius is the base range plus any buff.
	/// </summary>
	public void RefreshAttackRange(){
		if (myAttackRange != null) {
			myAttackRange.radius = attackRange + attackRangeBuff;
		}
	}
	
	/// <summary>
	/// Only viewRange is applied; chaseRange is not used here.
	/// </summary>
	public void RefreshViewAndChaseRange(){
		if (myViewRange != null) {
			myViewRange.radius = viewRange;
		}
	}
	
	/// <summary>
	/// Starts a skill cooldown from zero. Proxy views skip it, and so does a negative index.
	/// </summary>
	public void SetCooldown(int indexSkill, float coollingTime){
		if (base.networkView.role != uLink.NetworkRole.Proxy && indexSkill >= 0) {
			cooldownSkills[indexSkill] = 0;
			cooldownToCast[indexSkill] = coollingTime;
            skillController.skillState[indexSkill] = NetSkillController.state.InCooldown;
		}
	}
	
	public void SetCooldownItem(int indexItem, float coollingTime)
	{
		if (base.networkView.role != uLink.NetworkRole.Proxy && indexItem >= 0) {
			cooldownItems[indexItem] = 0;
			cooldownToUseItem[indexItem] = coollingTime;
            skillController.itemState[indexItem] = NetSkillController.state.InCooldown;
		}
	}
	
	public void DisableNet()
	{
		base.GetComponent<uLinkNetworkView>().stateSynchronization = uLink.NetworkStateSynchronization.Off;
	}
	
	/// <summary>
	/// Client-side update of xp and orbs for the local player, followed by a refresh of its labels
	/// and the store cash display.
	/// </summary>
	[RPC]
	public void SetNewXpOrb(float newCurr, float nextLevel, float currOrbs) {
		if (isPlayer && uLink.Network.isClient) {
			//set variables
			this.xpNextLevel = nextLevel;
			xpCurrent = newCurr;
			this.currOrbs = currOrbs;
			//RefreshLabels
			RefreshXPLabel();
			RefreshOrbLabel();

			MultiPlayerStoreManager.instance.UpdateCash();
		}
	}
	
	/// <summary>
	/// Updates the local orb count, then mirrors the same add or overwrite on the server through
	/// SetOrbsRPC.
	/// </summary>
	public void SetOrbs (float Orbs, bool overwrite) {
		if (overwrite) {
			this.currOrbs = Orbs; //overwrite current Orbs
		} else {
			this.currOrbs += Orbs; //append orbs
		}
		
		Debug.Log("Set Orbs: "+Orbs+ " " + overwrite);
		
		base.networkView.RPC("SetOrbsRPC",uLink.RPCMode.Server,Orbs,overwrite);
		
		if (isPlayer && uLink.Network.isClient) {
			RefreshXPLabel();
			RefreshOrbLabel();
		}
	}
	
	/// <summary>
	/// Server only. It stuns for 2 s unless the unit is dead, invincible, invisible or in a spawn
	/// or idle-check state. A running skill script is reset first so it does not finish during the
	/// stun.
	/// </summary>
	[RPC]
	private void StunEffect()
	{
		if (uLink.Network.isServer && gameObject.layer != LayerMask.NameToLayer("Morto") && !isInvincible)
		{
			if (behavior.ActiveStateName == "Waiting Respawn" || behavior.ActiveStateName == "Dead" || behavior.ActiveStateName == "Zero HP" || behavior.ActiveStateName == "Spawn" || behavior.ActiveStateName == "Check Idle" || behavior.ActiveStateName == "start")
			{
				return;
			}
			if (isInvisible)
			{
				return;
			}
			if (behavior.ActiveStateName == "Skill")
			{
				GetComponent<NetSkillController>().skill[behavior.Fsm.GetFsmInt("indexSkill").Value].SendMessage("ResetScript");
			}
			behavior.Fsm.GetFsmFloat("stunTime").Value = 2f;
			behavior.Fsm.Event("ToStun");
		}
	}
	
	[RPC]
	private void SetOrbsRPC(int Orbs, bool overwrite)
	{
		if (overwrite) {
			currOrbs = Orbs;
		} else {
			currOrbs += Orbs;
		}
	}
	
	/// <summary>
	/// Values are truncated for display, so 130.7 out of 260 shows as "130/260".
	/// </summary>
	public void RefreshXPLabel()
	{
		if (this.isPlayer && uLink.Network.isClient)
		{
			xpText.Text = ((int)xpCurrent).ToString () + "/" + ((int)xpNextLevel).ToString ();
			xpBar.Value = xpCurrent / xpNextLevel;
		}
	}
	
	public void RefreshOrbLabel()
	{
		if (this.isPlayer && uLink.Network.isClient)
		{
			orbsText.Text = currOrbs.ToString();
		}
	}

	public void RefreshHPLabel() {
		if (this.isPlayer && uLink.Network.isClient)
		{
			hpText.Text = hpCurrent.ToString () + "/" + (hpMax + hpMaxBuff).ToString ();
			hpBar.Value = (float)hpCurrent / (float)(hpMax + hpMaxBuff);
		}
	}

	
	/// <summary>
	/// Raises the level one step at a time. For example, going from 1 to 4 calls IncreaseLevel
	/// three times. Lower or equal levels do nothing.
	/// </summary>
	public void SetLevel(int level)
	{
		if (this.levelCurrent >= level)
		{
			return;
		}
		
		for (int i = this.levelCurrent; i < level; i++)
			IncreaseLevel();
	}
	
	#region LEVEL - ORBS - BUYITEM
	/// <summary>
	/// Asks the server to buy; the reply arrives at BuyItemResponse on the owner.
	/// </summary>
	public void BuyItemClient(int indexStoreItem, int price)
	{
		waitForShopResponse = true;
		base.networkView.RPC("BuyItemServer",uLink.RPCMode.Server,indexStoreItem,price);
	}

	/// <summary>
	/// The server owns the orb balance. For example, 300 orbs and a price of 250 leaves 50, and the
	/// owner is told the purchase succeeded.
	/// </summary>
	[RPC]
	private void BuyItemServer(int indexStoreItem, int price)
	{
		if (currOrbs >= price) {
			currOrbs -= price;
			base.networkView.RPC("BuyItemResponse",uLink.RPCMode.Owner,true,indexStoreItem,price);
		} else {
			base.networkView.RPC("BuyItemResponse",uLink.RPCMode.Owner,false,indexStoreItem,price);
		}
	}
	
	/// <summary>
	/// Clears the pending flag, shows a popup when orbs ran short, and refreshes the store in
	/// either case.
	/// </summary>
	[RPC]
	private void BuyItemResponse (bool buyed, int indexStoreItem, int price) {
		waitForShopResponse = false;
		if (buyed) {
			if (MultiPlayerStoreManager.instance.ConfirmPurchase(indexStoreItem, price)) {
				//Item comprado!
			}
		} else {
			MultiPlayerStoreManager.instance.NotEnoughOrbsPopUp();
		}
		
		MultiPlayerStoreManager.instance.UpdateStoreSlots();
		MultiPlayerStoreManager.instance.UpdateCash();
		MultiPlayerStoreManager.instance.UpdateButtons();
	}

	/// <summary>
	/// Client side of a level-up. The local player also gains a skill point, and the level-up
	/// buttons light up for skills that can still rise.
	/// </summary>
	[RPC]
	public void LevelUpUpdate(byte levelCurr)
	{
		base.transform.FindChild("Graphics/levelup").BroadcastMessage("Activate",SendMessageOptions.DontRequireReceiver);
		if (isPlayer) {
			this.levelCurrent = levelCurr;
			
			this.skillPoints++;
			
			levelSprite[0].Text = Strings.HUD_LV + levelCurr;
			
			if (!Options.HideInterface) {
				for(int i = 0; i < levelUpButton.Length; i++){
					if(this.skillController.CheckLevelUp(i)){
						levelUpButton[i].active = true;
					}
				}
			}
			if (this.levelUpAudio != null)
				AudioManager.instance.Play(this.soundEffect,this.levelUpAudio,false);
			
			PauseCharacterStats.instance.RefreshCharacterStatus();
		}
		this.GetComponent<NetHealthManager>().healthBar.gameObject.GetComponent<NetHealthBar>().levelLabel.Text = levelCurr.ToString();
	}

	/// <summary>
	/// Server only, capped at level 30. Heroes also broadcast the level-up effect and label to the
	/// other machines.
	/// </summary>
	public void IncreaseLevel()
	{
		if (uLink.Network.isServer)
		{
			if (this.levelCurrent >= 30)
			{
				return;
			}
			
			this.IncreaseStats();
			
			if (base.gameObject.tag == TAG_HERO) {
				base.transform.FindChild("Graphics/levelup").BroadcastMessage("Activate",SendMessageOptions.DontRequireReceiver);
				uLinkExtensions.uLinkNetworkView(base.gameObject).RPC<byte>("LevelUpUpdate", uLink.RPCMode.Others, (byte)levelCurrent);
				
				this.RefreshLevelLabel();
				
				this.CheckLevelUpMessages();
			}
			
			if (this.bAwakened == true){ 
				this.bLeveledUp = true;
			}
		}
	}
	#endregion
	/// <summary>
	/// Runs only where the network view role is Server.
	/// </summary>
	public void IncreaseStats()
	{
		if (base.networkView.role != uLink.NetworkRole.Server)
		{
			return;
		}
		
		this.levelCurrent++;
		this.skillPoints++;
		this.IncreaseAttributes();
		// Current HP rises by the same amount as the max, so a level-up does not change the
		// missing HP.
		this.hpCurrent += this.hpMaxIncreasePerLevel;
		if (this.NetHealthManager != null)
		{
			this.NetHealthManager.MaxHealth = this.hpMax;
			this.NetHealthManager.StartHealth(this.hpMax + this.hpMaxBuff);
			this.NetHealthManager.SetHp(this.hpMax + this.hpMaxBuff, this.hpCurrent);
		}
	}
	
	/// <summary>
	/// Server only. It drops every buff and every health-over-time effect, zeroes the buff fields
	/// and pushes the result to all dependent stats.
	/// </summary>
	public void DebuffAll()
	{
		
		if (base.networkView.role != uLink.NetworkRole.Server)
		{
			return;
		}
		this.listBuffAttributes.Clear();
		this.listHealthOverTime.Clear();
		this.hpMaxBuff = 0;
		this.abilityRegenerationBuff = 0f;
		this.damageBuff = 0;
		this.movementBuff = 0f;
		this.armorBuff = 0;
		this.attackRangeBuff = 0f;
		this.RefreshBuffs();
	}
	
	/// <summary>
	/// Server only. It adds each per-level increment, then recomputes xpNextLevel for the level
	/// already incremented by IncreaseStats.
	/// </summary>
	public void IncreaseAttributes()
	{
		if (base.networkView.role != uLink.NetworkRole.Server)
		{
			return;
		}
		this.hpMax += this.hpMaxIncreasePerLevel;
		this.abilityRegeneration += this.abilityRegenerationIncreasePerLevel;
		this.damage += this.damageIncreasePerLevel;
		this.movement += this.movementIncreasePerLevel;
		this.armor += this.armorIncreasePerLevel;
		this.attackRange += this.attackIncreasePerLevel;
		
		// For level 2 with power 1.4: 2^1.4 ≈ 2.639, times 100 / 10 = 26.39, rounded to 26, times
		// 10 = 260. Level 1 gives 100.
		float testeXP = (Mathf.Pow(this.levelCurrent, this.xpPowerPerLevel) * 100) / 10;
		this.xpNextLevel = (float)(Convert.ToInt32(testeXP)) * 10;
		
	}
	
	#endregion
	
	/// <summary>
	/// One-time setup, guarded by bAwakened. It wires the FSM, pools, ranges, stats and HUD, then
	/// sets bAwakened so FixedUpdate starts working.
	/// </summary>
	public void AwakeCharacter()
	{
		if (bAwakened == false) {			
			currOrbs = 300;
			nv = GetComponent<uLinkNetworkView>();
			
			if (base.gameObject.tag == TAG_MINION) {
				this.characterType = CharacterType.Minion;
				
				if (base.transform.Find("SoundEffect") != null)
					this.soundEffect = base.transform.Find("SoundEffect").GetComponent<AudioSource>();
				
				this.soundEffect.dopplerLevel = 1.0f;
				this.soundEffect.minDistance = 3;
				this.soundEffect.maxDistance = 22;
				
				this.matchIndex = -1;
			} else if (base.gameObject.tag == TAG_HERO) {
				heroSlot = 1;
				
				this.SetSkin();
				
				this.characterType = CharacterType.Hero;

				soundEffect = base.transform.Find("SoundEffect").GetComponent<AudioSource>();
				soundEffect.dopplerLevel = 1.0f;
				soundEffect.minDistance = 3;
				soundEffect.maxDistance = 22;
			} else if (base.gameObject.tag == "Tower") {
				this.characterType = CharacterType.Tower;
				this.matchIndex = -2;
			} else if (base.gameObject.tag == "Nexus") {
				this.characterType = CharacterType.Source;
				this.matchIndex = -3;
			}
			
			this.ancora1 = base.transform.Find("ancora1");
			this.stunEffect = base.transform.FindChild("Graphics/stun");
			
			// The pool grows from the prefab to totalAmmunition inactive clones. For example, with
			// 10: nine clones are added, then slot 0 is swapped for a tenth clone, so the prefab
			// itself is never fired.
			if (this.lstAmmunition.Count > 0) {
				for (int i = 1; i < totalAmmunition; i++) {
					GameObject obj =(GameObject)Instantiate(this.lstAmmunition[0].gameObject, new Vector3(5000,5000,5000), Quaternion.identity);
					obj.active = false;
					this.lstAmmunition.Add(obj.GetComponent<NetAmmunition>());
				}
				GameObject objClone = (GameObject)Instantiate(this.lstAmmunition[0].gameObject, new Vector3(5000,5000,5000), Quaternion.identity);
				objClone.active = false;
				this.lstAmmunition[0] = objClone.GetComponent<NetAmmunition>();
			}
			
			
			this.NetHealthManager = base.GetComponent<NetHealthManager>();
			this.steeringAgent = base.GetComponent<SteeringAgentComponent>();	
			
			// A unit with a single FSM uses it as its behaviour. Otherwise only players and
			// network players use the FSM named "Player".
			PlayMakerFSM[] fsms = base.GetComponentsInChildren<PlayMakerFSM>();
			if (fsms.Length == 1) {
				behavior = fsms[0];
			} else {
				foreach(PlayMakerFSM fsm in fsms) {
					if(fsm.FsmName == "Player"){
						behaviorPlayer = fsm;
					}
				}
				
				if (isPlayer || isNetworkPlayer) {
					behavior = behaviorPlayer;
				}
			}
			
			isValid = behavior.FsmVariables.GetFsmBool("isValid");
			
			this.FSMDamage = behavior.FsmVariables.GetFsmInt("damage");

			behavior.FsmVariables.GetFsmGameObject("statistics").Value = GameObject.Find("AIStats");
			myTransform= base.transform;
			
			
			if (base.transform.Find("AttackRange") != null)
			{
				myAttackRange = base.transform.Find("AttackRange").GetComponent<SphereCollider>();
			}
			
			if (base.transform.Find("ViewRange") != null)
			{
				myViewRange = base.transform.Find("ViewRange").GetComponent<SphereCollider>();
			}
			
			StartCharacterModel();			
			SetCharacterModelPlayMaker();
            
			SetLevel(levelCurrent); // sets level from textboxes on the inspector
            float testeXP = (Mathf.Pow(this.levelCurrent, this.xpPowerPerLevel) * 100) / 10;
			this.xpNextLevel = (float)(Convert.ToInt32(testeXP)) * 10;
			
			
			// The scene must contain LaneA and LaneB, since both are read without null checks.
			laneA = GameObject.Find("LaneA").GetComponent<NetLaneWaypointController>();
			laneB = GameObject.Find("LaneB").GetComponent<NetLaneWaypointController>();
            
			totalDead = 0;
			if (base.GetComponent<NetSkillController>() != null)
			{
				skillController = base.GetComponent<NetSkillController>();
				skillController.StartSkillController();
			}
			
			if (isPlayer) {
				heroIcons[0] = GameObject.Find("_PlayerSlot1/HeroIcon").transform;
				heroIcons[1] = GameObject.Find("_PlayerSlot2/HeroIcon").transform;
				heroIcons[2] = GameObject.Find("_PlayerSlot3/HeroIcon").transform;
				
				heroIconsMaterial[0] = heroIcons[0].GetComponent<SimpleSprite>();
				heroIconsMaterial[1] = heroIcons[1].gameObject.GetComponent<SimpleSprite>();
				heroIconsMaterial[2] = heroIcons[2].gameObject.GetComponent<SimpleSprite>();
				
				levelSprite[0] = GameObject.Find("_PlayerSlot1/BackgroundLevel/HeroLevel").GetComponent<SpriteText>();
				levelSprite[1] = GameObject.Find("_PlayerSlot2/BackgroundLevel/HeroLevel").GetComponent<SpriteText>();
				levelSprite[2] = GameObject.Find("_PlayerSlot3/BackgroundLevel/HeroLevel").GetComponent<SpriteText>();
				for(int i=0;i<levelSprite.Length;i++)
				{
					levelSpriteParent[i] = levelSprite[i].gameObject.transform.parent.gameObject;
				}
				
				nameSprite = GameObject.Find("HeroHUDName").GetComponent<SpriteText>();
				hpText = GameObject.Find("HeroHUDHP").GetComponent<SpriteText>();
				xpText = GameObject.Find("HeroHUDXP").GetComponent<SpriteText>();
				hpBar = GameObject.Find("HPBar").GetComponent<UIProgressBar>();
				xpBar = GameObject.Find("XPBar").GetComponent<UIProgressBar>();
				
                orbsText = GameObject.Find("OrbLabel/Text").GetComponent<SpriteText>();
 
				heroIconsMaterial[0].SetMaterial(heroStats.heroIconsMaterial);
				heroIconsMaterial[0].SetPixelDimensions(new Vector2(Constants.UV_HERO_ICON.width,Constants.UV_HERO_ICON.height));
				heroIconsMaterial[0].SetLowerLeftPixel(new Vector2(Constants.UV_HERO_ICON.x,Constants.UV_HERO_ICON.y));
				
				levelSprite[0].Text = Strings.HUD_LV + levelCurrent;
			}
			
			// HP is filled after the level is applied, so the unit starts at its full leveled
			// maximum.
			StartHP();
			
			if (isPlayer) {
				// The movement target is moved under the scene's "Targets" object so it no longer
				// follows the unit's own transform.
				GameObject targets = GameObject.Find("Targets");
				if (base.transform.Find("target") != null)
				{
					target = base.transform.Find("target").gameObject;
					behavior.FsmVariables.GetFsmGameObject("target").Value = target;
					target.transform.parent = targets.transform;
				}
			} else {
				GameObject targets = GameObject.Find("Targets");
				if (base.transform.Find("target") != null)
				{
					target = base.transform.Find("target").gameObject;
					behavior.FsmVariables.GetFsmGameObject("target").Value = target;
					target.transform.parent = targets.transform;
				}
			}
			
			// AI heroes get an enlarged sensor.
			if (base.gameObject.tag == TAG_HERO) {
				if (base.transform.FindChild("AISensor") != null) {
					base.transform.FindChild("AISensor").localScale = new Vector3(25,25,25);
				}
				if (isPlayer) {
					
					if(heroSlot>0){
						heroIcons[0] = GameObject.Find("_PlayerSlot1/HeroIcon").transform;
						heroIcons[1] = GameObject.Find("_PlayerSlot2/HeroIcon").transform;
						heroIcons[2] = GameObject.Find("_PlayerSlot3/HeroIcon").transform;
						
						heroIconsMaterial[0] = heroIcons[0].GetComponent<SimpleSprite>();
						heroIconsMaterial[1] = heroIcons[1].gameObject.GetComponent<SimpleSprite>();
						heroIconsMaterial[2] = heroIcons[2].gameObject.GetComponent<SimpleSprite>();
						
						levelSprite[0] = GameObject.Find("_PlayerSlot1/BackgroundLevel/HeroLevel").GetComponent<SpriteText>();
						levelSprite[1] = GameObject.Find("_PlayerSlot2/BackgroundLevel/HeroLevel").GetComponent<SpriteText>();
						levelSprite[2] = GameObject.Find("_PlayerSlot3/BackgroundLevel/HeroLevel").GetComponent<SpriteText>();
						for(int i=0;i<levelSprite.Length;i++)
						{
							levelSpriteParent[i] = levelSprite[i].gameObject.transform.parent.gameObject;
						}
						
						nameSprite = GameObject.Find("HeroHUDName").GetComponent<SpriteText>();
						
						hpText = GameObject.Find("HeroHUDHP").GetComponent<SpriteText>();
						xpText = GameObject.Find("HeroHUDXP").GetComponent<SpriteText>();
						hpBar = GameObject.Find("HPBar").GetComponent<UIProgressBar>();
						xpBar = GameObject.Find("XPBar").GetComponent<UIProgressBar>();
					}
					
					// heroSlot is 1-based: slot 1 styles icon and level label index 0.
					heroIconsMaterial[heroSlot - 1].SetMaterial(heroStats.heroIconsMaterial);
					heroIconsMaterial[heroSlot - 1].SetPixelDimensions(new Vector2(Constants.UV_HERO_ICON.width,Constants.UV_HERO_ICON.height));
					heroIconsMaterial[heroSlot - 1].SetLowerLeftPixel(new Vector2(Constants.UV_HERO_ICON.x,Constants.UV_HERO_ICON.y));
					
					levelSprite[heroSlot - 1].Text = Strings.HUD_LV + levelCurrent;
				}
			}
			
			RefreshViewAndChaseRange();
			RefreshAttackRange();
			RefreshHpMax();
			RefreshDamage();
			RefreshMovement();
			RefreshLevelLabel();
			
			// Minions take their side from minionSide: 1 means red and anything else means blue.
			// The side is stored in the FSM and announced to the other machines.
			if (base.gameObject.tag == TAG_MINION) {
				if(minionSide == 1){
					behavior.FsmVariables.GetFsmInt("myLayer").Value = redLayer;
					myLayer = redLayer;
				}else{
					behavior.FsmVariables.GetFsmInt("myLayer").Value = blueLayer;
					myLayer = blueLayer;
				}
				
				base.networkView.RPC("RefreshLayer",uLink.RPCMode.Others);
			} else {
				behavior.FsmVariables.GetFsmInt("myLayer").Value = myLayer;
				
			}
			
			// The original minimap material is cached so MinimapAttackedFeedback can flash between
			// it and the alert material.
			if (minimapAlertMaterial != null && this.NetHealthManager != null) {
				minimapOriginalMaterial = this.NetHealthManager.mapX.renderer.material;
			}
			
			bAwakened = true;

			// Starts the keep-alive cycle: the owning client pings after 15 s, and the server arms
			// a 30 s watchdog.
			if (uLink.Network.isClient && isPlayer) {
				Invoke("PingToServer", 15f);
			} else if (uLink.Network.isServer && isPlayer) {
				Invoke("Disconnection",30f);
			}
			base.BroadcastMessage("StartMe", SendMessageOptions.DontRequireReceiver);
		}
		
		// Everything below runs on every call, including calls after the first one.
		if (isPlayer) {
            RefreshXPLabel();
			RefreshOrbLabel();
		}
		
		// The marker objects are looked up by child name. The name suffix picks the opponent type,
		// Tower or Source, or none for the enemy marker.
		if (base.transform.FindChild("Feedback") != null) {
			feedbackTransform = base.transform.FindChild("Feedback");
			blueEnemyFeedback = feedbackTransform.FindChild("SelectionRed");
			blueTowerFeedback = feedbackTransform.FindChild("SelectionRedTower");
			blueSourceFeedback = feedbackTransform.FindChild("SelectionRedSource");
			redEnemyFeedback = feedbackTransform.FindChild("SelectionBlue");
			redTowerFeedback = feedbackTransform.FindChild("SelectionBlueTower");
			redSourceFeedback = feedbackTransform.FindChild("SelectionBlueSource");
		}
		
		if (base.gameObject.tag == TAG_HERO) {
			base.GetComponent<NetHealthManager>().healthBar.gameObject.GetComponent<NetHealthBar>().SetLayerSide();
		}
		
		// The far-below spot where unused markers are parked instead of being disabled.
		disableFeedbackPosition = new Vector3(0, -5000, 0);
	}
	
	/// <summary>
	/// Pushes every base-plus-buff value into the colliders, health bar, FSM damage and steering.
	/// Call it after any change to the buff fields.
	/// </summary>
	public void RefreshBuffs(){
		RefreshViewAndChaseRange();
		RefreshAttackRange();
		RefreshHpMax();
		RefreshDamage();
		RefreshMovement();
		RefreshLevelLabel();
	}
	
	/// <summary>
	/// Rebuilds the local player's HUD from the current state, after the controlled hero has
	/// switched.
	/// </summary>
	public void ChangeUI(){
		if (isPlayer && uLink.Network.isClient){
			nameSprite.Text = sName.ToUpper();
			
			RefreshHPLabel();
			RefreshXPLabel();
			for(int i = 0; i < skillSlots.Length;i++){
				if (skillController.skillState[i] == NetSkillController.state.Ready) {
					skillController.Grayscale(i, false);
				} else {
					skillController.Grayscale(i, true);
				}

				if (!Options.HideInterface) {
					if(this.skillController.CheckLevelUp(i)){
						levelUpButton[i].active = true;
					} else {
						levelUpButton[i].active = false;
					}
				}
				
				if(skillController.skillLevels[i] <= 0){
					this.skillController.Grayscale(i, true);
					this.cooldownBar[i].Value = 0f;
					this.skillLevelBar[i].Value = 0f;
				} else {
					if (this.skillController.skillState[i] == NetSkillController.state.Ready) {
						skillController.Grayscale(i, false);
					} else {
						skillController.Grayscale(i, true);
					}
					this.skillLevelBar[i].Value = (float)skillController.skillLevels[i]/(float)skillController.maxSkillLevels[i];
					if (skillController.skillState[i] == NetSkillController.state.Ready) {
						cooldownBar[i].Value = 1;
					} else {
						cooldownBar[i].Value = cooldownSkills[i] / cooldownToCast[i];
					}
				}
			}
			
			for(int i = 0; i < skillController.items.Length; i++)
			{
				if (skillController.items[i] != null && skillController.itemState[i] != NetSkillController.state.Empty)
				{
					if (skillController.itemState[i] == NetSkillController.state.Ready) {
						skillController.ItemGrayscale(i, false);
						itemCooldownBar[i].Value = 1f;
					} else {
						skillController.ItemGrayscale(i, true);
					}
				}
			}
		}
	}
	
	#region ATTACKS
	
	#region NEW ATTACKS
	/// <summary>
	/// Fires the next pooled projectile at the opponent. The server reads the opponent from the
	/// FSM, and clients use netOpponent.
	/// </summary>
	public void ServerShot()
	{
		if (uLink.Network.isServer) {
			targetOpponent = behavior.Fsm.GetFsmGameObject("Opponent").Value;
		} else {
			targetOpponent = netOpponent;
		}
		
		if (targetOpponent == null) {
			return;
		}
		
		if (uLink.Network.isClient) {
			this.PlayAttackSound(0);
		}
		
		// A pool that still holds only the prefab is expanded here, in the same way as in
		// AwakeCharacter.
		if(this.lstAmmunition.Count == 1) {
			for (int i = 1; i < totalAmmunition; i++) {
				GameObject obj =(GameObject)Instantiate(lstAmmunition[0].gameObject, new Vector3(5000,5000,5000), Quaternion.identity);
				obj.active = false;
				lstAmmunition.Add(obj.GetComponent<NetAmmunition>());
			}
			GameObject objClone = (GameObject)Instantiate(lstAmmunition[0].gameObject, new Vector3(5000,5000,5000), Quaternion.identity);
			objClone.active = false;
			this.lstAmmunition[0] = objClone.GetComponent<NetAmmunition>();	
		}
		
		lstAmmunition[shootIndex].gameObject.SetActiveRecursively(true);
		
		// Only the server's shot carries damage, the negative of the FSM damage value; client
		// shots carry 0.
		if (uLink.Network.isServer) {
			hasShot = this.lstAmmunition[shootIndex].Shoot(transform.position, this.targetOpponent.transform, -behavior.Fsm.Variables.GetFsmInt("damage").Value, this.matchIndex);
		} else {
			hasShot = this.lstAmmunition[shootIndex].Shoot(transform.position, this.targetOpponent.transform, 0, this.matchIndex);
		}
		
		// The index advances only after a successful shot and wraps around. With a pool of 10,
		// index 9 goes back to 0. A failed shot is switched off again.
		if(hasShot) {
			this.shootIndex++;
			if(this.shootIndex >= this.lstAmmunition.Count) {
				this.shootIndex = 0;
			}
		} else {
			lstAmmunition[shootIndex].gameObject.SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// Client only: index 1 plays attackSound1 and any other index plays attackSound2.
	/// </summary>
	public void PlayAttackSound(int index)
	{		
		if (uLink.Network.isServer)
		{
			return;
		}
		
		if (index == 1) {
			if (this.attackSound1 != null)
				AudioManager.instance.Play(this.attackSound1);
		} else {
		    if (this.attackSound2 != null)
				AudioManager.instance.Play(this.attackSound2);						
		}
	}
	
	/// <summary>
	/// The isRanged field chooses the mode and the isRangedObsolete argument is ignored. Melee
	/// damage is applied only while the target's FSM bool isValid is true. For example, damage 42.7
	/// + buff 5 deals -47.
	/// </summary>
	public void Attack(int idxSound, bool isRangedObsolete) {
		if (isRanged) {
			if (uLink.Network.isServer){
				ServerShot();
			}
		}else {
			targetOpponent = behavior.Fsm.GetFsmGameObject("Opponent").Value;
			if(targetOpponent != null) {
				bool isEnemyProtected = targetOpponent.GetComponent<NetAttributesController>().behavior.FsmVariables.GetFsmBool("isValid").Value;
				if (isEnemyProtected) {
					targetOpponent.GetComponent<NetAttributesController>().SetCurrentHealth(-(int)(damage + damageBuff), this.matchIndex, false, false);
				}
			}
		}
	}
	
	/// <summary>
	/// Uses the unit's own damage fields rather than the FSM value. The index and pool handling
	/// match ServerShot.
	/// </summary>
	public void RangedAttack() {		
		targetOpponent = behavior.Fsm.GetFsmGameObject("Opponent").Value;		
		
		if (targetOpponent == null) {
			return;
		}
		
		lstAmmunition[shootIndex].gameObject.SetActiveRecursively(true);
		
		hasShot = this.lstAmmunition[shootIndex].Shoot(transform.position, targetOpponent.transform, -(int)(damage + damageBuff), this.matchIndex);
		
		if(hasShot) {
			shootIndex++;
			if(shootIndex >= lstAmmunition.Count) {
				shootIndex = 0;
			}
		} else {
			lstAmmunition[shootIndex].gameObject.SetActiveRecursively(false);
		}
	}
	#endregion
	#endregion
	
	/// <summary>
	/// The server raises the skill level, then asks the other machines to mirror it.
	/// </summary>
	[RPC]
	public void IncreaseSkillLevel(int index){
		if (uLink.Network.isServer) {
			this.skillController.LevelUpSkill(index);
			uLinkExtensions.uLinkNetworkView(base.gameObject).RPC<int>("UpdateSkillLevelUp", uLink.RPCMode.Others, index);
		}
	}
	
	/// <summary>
	/// Client mirror of a skill level-up for the local player. A skill that leaves level 0 is
	/// un-greyed and shown with a full cooldown bar.
	/// </summary>
	[RPC]
	private void UpdateSkillLevelUp(int index)
	{
		if (!uLink.Network.isServer && this.isPlayer) {
			if(this.skillController.skillLevels[index] == 0){
				this.skillController.Grayscale(index, false);
				this.cooldownBar[index].Value = 1f;
			}
			
			this.skillController.LevelUpSkill(index);
			
			for(int i = 0; i < this.levelUpButton.Length; i++){
				if (!Options.HideInterface) {
					if(this.skillController.CheckLevelUp(i)){
						this.levelUpButton[i].active = true;
						this.bLeveledUp = true;
					} else {
						this.levelUpButton[i].active = false;
					}
				}
			}
			this.skillLevelBar[index].Value = (float)this.skillController.skillLevels[index]/(float)this.skillController.maxSkillLevels[index];
			
			PauseCharacterStats.instance.RefreshSkillPanel();
		}		
	}
	
	// Netwotk Stuff
	private void uLink_OnSerializeNetworkView(uLink.BitStream stream, uLink.NetworkMessageInfo info) 
	{
		// Writes and reads must stay in the same order and count. Values travel as shorts, and
		// Convert.ToInt16 throws OverflowException above 32767. respawnHero is rounded, so 7.6
		// arrives as 8.
		if (stream.isWriting)
		{			
			stream.Write<short>(Convert.ToInt16(this.hpCurrent), new object[0]);
			stream.Write<short>(Convert.ToInt16(this.hpMax), new object[0]);
			stream.Write<short>(Convert.ToInt16(this.hpMaxBuff), new object[0]);
			stream.Write<short>(Convert.ToInt16(this.levelCurrent), new object[0]);
			stream.Write<short>(Convert.ToInt16(Mathf.RoundToInt(this.respawnHero)), new object[0]);
		}else {
			this.hpCurrent = Convert.ToInt32(stream.Read<short>(new object[0]));
			this.hpMax = Convert.ToInt32(stream.Read<short>(new object[0]));
			this.hpMaxBuff = Convert.ToInt32(stream.Read<short>(new object[0]));
			this.levelCurrent =  Convert.ToInt32(stream.Read<short>(new object[0]));			
			this.respawnHero =  Convert.ToInt32(stream.Read<short>(new object[0]));
		}
	}
	
	private void uLink_OnSerializeNetworkViewOwner(uLink.BitStream stream, uLink.NetworkMessageInfo info)
	{
		if (stream.isWriting) 
		{
			stream.Write<short>(Convert.ToInt16(this.hpCurrent), new object[0]);
			stream.Write<short>(Convert.ToInt16(this.hpMax), new object[0]);
			stream.Write<short>(Convert.ToInt16(this.hpMaxBuff), new object[0]);
			stream.Write<short>(Convert.ToInt16(this.levelCurrent), new object[0]);
		}else {
			// The owner's stream carries the same values except respawnHero, and refreshes the
			// owner's HP and level labels as soon as they arrive.
			this.hpCurrent = Convert.ToInt32(stream.Read<short>(new object[0]));
			this.hpMax = Convert.ToInt32(stream.Read<short>(new object[0]));
			this.hpMaxBuff = Convert.ToInt32(stream.Read<short>(new object[0]));
			this.levelCurrent =  Convert.ToInt32(stream.Read<short>(new object[0]));			
			RefreshHPLabel();
			RefreshLevelLabel();
		}
	}
	
	// -----------------
	
	[RPC]
	private void SetLayer(string layer)
	{
		// RPC entry point for assigning the team side on remote machines.
		this.SetLayers(layer);
	}
	
	[RPC]
	private void SetMortoLayer()
	{
		// Moving to the dead layer takes the unit out of the ground clamps in FixedUpdate.
		base.gameObject.layer = LayerMask.NameToLayer("Morto");
	}
	
	[RPC]
	private void StartRegenerationAnimation()
	{
		// myTransform is filled here when this RPC arrives before AwakeCharacter has cached it.
		if (myTransform == null)
			myTransform = transform;
		
		myTransform.Find("Graphics/altarEffect").SendMessage("Activate", SendMessageOptions.DontRequireReceiver);
	}
	
	[RPC]
	private void StopRegenerationAnimation()
	{
		if (myTransform == null)
			myTransform = transform;
		
		myTransform.Find("Graphics/altarEffect").SendMessage("Deactivate", SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// skinIndex must be a valid index into the skins list; no skins means no change.
	/// </summary>
	public void SetSkin() {
		if (skins != null && skins.Count > 0) {
			skins[skinIndex].InitSkin();
		}
	}
	
	/// <summary>
	/// Shows kill and destroyed messages on clients only. Red structures count as enemy towers, and
	/// hero messages tell enemy, ally and the selected hero apart.
	/// </summary>
	private void CheckDeathMessages() {
        
		if (uLink.Network.isServer)
		{
			return;
		}
		
		if (this.characterType == CharacterType.Tower) {
			if (myLayer == redStructureLayer) {
				NetSceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_ENEMY_TOWER_DESTROYED);
			} else {
				NetSceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_ALLY_TOWER_DESTROYED);
			}
		}
		if (this.characterType == CharacterType.Hero) {
			if (myLayer == redLayer) {
				NetSceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_ENEMY_HERO_KILLED + sName);
			} else	if (gameObject != NetInputController.instance.hero) {
				NetSceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_ALLY_HERO_KILLED + sName);		
			} else if (gameObject == NetInputController.instance.hero) {
				NetSceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_SELECTED_HERO_KILLED);				
			}
		}
	}
	
	/// <summary>
	/// Called every 0.3 s. Each call swaps the minimap icon between its original and alert
	/// materials. After minimapFeedbackTimes calls it stops and restores the original.
	/// </summary>
	private void MinimapAttackedFeedback()
	{
		if (this.NetHealthManager == null) {
			return;
		}
		
		minimapFeedbackRepeated++;
		
		if (this.NetHealthManager.mapX.renderer.material == minimapOriginalMaterial) {
			this.NetHealthManager.mapX.renderer.material = minimapAlertMaterial;
		} else {
			this.NetHealthManager.mapX.renderer.material = minimapOriginalMaterial;
		}
		
		if (minimapFeedbackRepeated >= minimapFeedbackTimes) {
			CancelInvoke("MinimapAttackedFeedback");
			minimapFeedbackRepeated = 0;
			
			this.NetHealthManager.mapX.renderer.material = minimapOriginalMaterial;

		}
	}
	
	/// <summary>
	/// Alerts only for blue-side towers and sources, at most once per throttle window. Each alert
	/// also starts a minimap flash when an alert material is set.
	/// </summary>
	private void CheckDamagedMessages() {
		
		if (lastTowerSourceAttackedTime <= 0) {
			if (this.characterType == CharacterType.Tower) {
				if (this.myLayer == blueStructureLayer) {
					NetSceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_ALLY_TOWER_UNDER_ATTACK);
					lastTowerSourceAttackedTime = feedbackTowerSourceAttackedInterval;
					if (minimapAlertMaterial != null) {
						InvokeRepeating("MinimapAttackedFeedback", 0.3f, 0.3f);
					}
				}
			} else if (this.characterType == CharacterType.Source) {
				if (this.myLayer == blueStructureLayer) {
					NetSceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_ALLY_SOURCE_UNDER_ATTACK);
					lastTowerSourceAttackedTime = feedbackTowerSourceAttackedInterval;
					if (minimapAlertMaterial != null) {
						InvokeRepeating("MinimapAttackedFeedback", 0.3f, 0.3f);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// A selected hero gets its own message; other blue-layer heroes get the ally message prefixed
	/// with their name.
	/// </summary>
	private void CheckLevelUpMessages() {
		if (gameObject == NetInputController.instance.hero) {
			NetSceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_SELECTED_HERO_LEVEL_UP);			
		} else if (gameObject.layer == blueLayer) {
			NetSceneInitializer.instance.ShowMessage(sName + Strings.EVENT_FEEDBACK_ALLY_HERO_LEVEL_UP);			
		}
	}
	
	/// <summary>
	/// Invoked 1 s after death, so the effect plays once the death animation has begun.
	/// </summary>
	void DeathFX(){
		if (this.fxDeath != null) {			
			this.fxDeath.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Copies the hero's base stats from heroStats. Buff fields are left as they are. A missing
	/// heroStats is logged before the copy is attempted.
	/// </summary>
	public void LoadHeroStats(){
		
		if (this.heroStats == null) {
			Debug.LogError("Missing HeroStats Prefab");
		}
		
		this.sName								= heroStats.sName;
		
		this.hpMax								= heroStats.hpMax;
		this.hpMaxIncreasePerLevel				= heroStats.hpMaxIncreasePerLevel;
		this.hpCurrent							= heroStats.hpCurrent;
		
		this.xpCurrent							= heroStats.xpCurrent;
		this.xpNextLevel						= heroStats.xpNextLevel;
		this.xpPowerPerLevel					= heroStats.xpPowerPerLevel;
		
		this.abilityRegeneration				= heroStats.abilityRegeneration;
		this.abilityRegenerationIncreasePerLevel= heroStats.abilityRegenerationIncreasePerLevel;
		
		this.damage								= heroStats.damage;
		this.damageIncreasePerLevel				= heroStats.damageIncreasePerLevel;
		
		this.movement							= heroStats.movement;
		this.movementIncreasePerLevel			= heroStats.movementIncreasePerLevel;
		
		this.armor								= heroStats.armor;
		this.armorIncreasePerLevel				= heroStats.armorIncreasePerLevel;
		
		this.attackRange						= heroStats.attackRange;
		this.viewRange							= heroStats.viewRange;
		this.chaseRange							= heroStats.chaseRange;
		this.attackIncreasePerLevel				= heroStats.attackIncreasePerLevel;
		
		this.levelCurrent						= heroStats.levelCurrent;
	}
	
	/// <summary>
	/// For AI heroes following minions, arrival switches them to idle. A returning unit counts as
	/// home once within 1.5 units of spawnPoint.
	/// </summary>
	private void OnSteeringRequestSucceeded() {
		if (base.gameObject.tag == TAG_HERO && !isPlayer && behavior.ActiveStateName == "Follow Minions") {
			base.transform.FindChild("Graphics").GetComponent<Animation>().CrossFade("idle");
		}
		
		if (returningToAltar) {
			Wrapper.NetEvent("OnNavigationRequestSucceeded");
			if (Vector3.Distance(myTransform.position, spawnPoint.position) < 1.5) {
				returningToAltar = false;
			}
		}
		
	}
	
	/// <summary>
	/// For AI heroes following minions, a found path starts the run animation.
	/// </summary>
	private void OnPathRequestSucceeded() {
		if (base.gameObject.tag == TAG_HERO && !isPlayer && behavior.ActiveStateName == "Follow Minions") {
			base.transform.FindChild("Graphics").GetComponent<Animation>().CrossFade("run");
		}
	}
	
	/// <summary>
	/// At level 30, xp is held one below the threshold. For example, with xpNextLevel 9000,
	/// xpCurrent stays at 8999.
	/// </summary>
	public void SetCurrentXP(float bonusXP) {
		if (levelCurrent >= 30 && xpCurrent + bonusXP > xpNextLevel) {
			xpCurrent = xpNextLevel-1;
		} else {
			xpCurrent += bonusXP;
		}
	}
	
	#region NETWORK STUFF
	
	/// <summary>
	/// Relays an FSM event by its index. The server re-sends client-sent events to everyone else,
	/// buffered, except the two navigation events. Only the server actually fires the event.
	/// </summary>
	[RPC]
	private void Eventz(byte eventIdx, uLink.NetworkMessageInfo info)
	{
		uLink.NetworkPlayer sender = info.sender;
		
		if (sender.isClient && behavior.Fsm.Events[eventIdx].Name != "SetChase" && behavior.Fsm.Events[eventIdx].Name != "OnNavigationRequestSucceded")
		{
			base.networkView.RPC("Eventz",uLink.RPCMode.OthersBuffered,eventIdx);
		}
		
		if (uLink.Network.isServer) 
		{
            behavior.Fsm.Event(behavior.Fsm.Events[eventIdx].Name);
		}
	}
	
	/// <summary>
	/// Tells the other machines to run RespawnHeroClient, and only from the server's view.
	/// </summary>
	void NetRespawnHero()
	{
		if (base.networkView.role == uLink.NetworkRole.Server) {
			base.networkView.RPC("RespawnHeroClient", uLink.RPCMode.Others);
		}
	}
	
	#endregion
	#region MP CONNECTION
	
	/// <summary>
	/// Server-assigned index, mirrored to the other machines through SyncMatchID.
	/// </summary>
	public void SetMatchIndex(int index)
	{
		if (uLink.Network.isServer) {
			this.matchIndex = index;
			this.networkView.RPC("SyncMatchID", uLink.RPCMode.Others, matchIndex);
		}
	}

	[RPC]
	void SyncMatchID (int index) {
		this.matchIndex = index;
	}
	
	/// <summary>
	/// A combined ID is split on the "_||||||_" separator: the first part is the account and the
	/// second is the display name. A plain ID fills both. The raw string is forwarded, so every
	/// receiver splits it the same way.
	/// </summary>
	public void SetAccountID(string ID) {
		if (uLink.Network.isServer) {
			if (ID.Contains("_||||||_")) {
				string[] IDs = ID.Split(new string[] {"_||||||_"},System.StringSplitOptions.None);
				this.accountID = IDs[0];
				this.userName = IDs[1];
			} else {
				this.accountID = ID;
				this.userName = ID;
			}
			
			this.networkView.RPC("SyncAccountID", uLink.RPCMode.Others, ID);
		}
	}

	/// <summary>
	/// Also writes the display name onto the unit's floating health bar.
	/// </summary>
	[RPC]
	void SyncAccountID (string ID) {
		if (ID.Contains("_||||||_")) {
			string[] IDs = ID.Split(new string[] {"_||||||_"},System.StringSplitOptions.None);
			this.accountID = IDs[0];
			this.userName = IDs[1];
		} else {
			this.accountID = ID;
			this.userName = ID;
		}
		
		base.GetComponent<NetHealthManager>().healthBar.gameObject.GetComponent<NetHealthBar>().namelLabel.Text = this.userName;
	}
	
	/// <summary>
	/// Client only. It returns early when ServerTime is before DateTimeExpire. Otherwise it spends
	/// a free match, confirmed to the server, or saves the negative crystal price to the profile.
	/// </summary>
	public void DecreaseFreeMatchOrCrystal() {
		if (uLink.Network.isClient) {
			if (MultiplayerSetupMatch.ServerTime < MultiplayerSetupMatch.DateTimeExpire) { //timeout
				return;
			}
			if (Profile.instance.RestoreInt(SaveKey.MULTIPLAYER_FREE_MATCHS_REMAINING) > 0) {
				this.networkView.RPC("ConfirmFreeMatchSpended", uLink.RPCMode.Server);
				Profile.instance.Save(SaveKey.MULTIPLAYER_FREE_MATCHS_REMAINING,-1,false);
			} else {
				int sub = Profile.instance.RestoreInt(SaveKey.MULTIPLAYER_CRYSTAL_MATCH_PRICE);
				Profile.instance.Save(SaveKey.CRYSTALS,-sub,false);
			}
		}
	}

	/// <summary>
	/// Server side: reports the spent free match for this unit's account to the lobby.
	/// </summary>
	[RPC]
	void ConfirmFreeMatchSpended () {
		LobbyGameServer Lobby = FindObjectOfType(typeof(LobbyGameServer)) as LobbyGameServer;
		Lobby.ConfirmMatchSpend(this.accountID);
	}
	
	[RPC]
	void QuitMatch () {
		this.connection_status = Connection_Status.QUIT;
	}
	
	[RPC]
	void BackgroundedApplication (bool paused) {
		if (paused) {
			this.connection_status = Connection_Status.BACKGROUNDED;
		} else {
			this.connection_status = Connection_Status.CONNECTED;
		}
	}
	
	/// <summary>
	/// Keep-alive loop on the owning client: one ping to the server every 5 s.
	/// </summary>
	void PingToServer () {
		this.networkView.RPC("ConfirmPing", uLink.RPCMode.Server);
		Invoke("PingToServer",5);
	}

	/// <summary>
	/// Each ping pushes the server's watchdog 10 s into the future. A client silent for 10 s gets
	/// disconnected.
	/// </summary>
	[RPC]
	void ConfirmPing () {
		if (!disconnected) {
			CancelInvoke("Disconnection");
			Invoke("Disconnection",10);
		}
	}

	/// <summary>
	/// Watchdog expiry: marks the unit disconnected, moves it off the map and tells the owner to
	/// drop its connection.
	/// </summary>
	void Disconnection () {
		disconnected = true;
		CancelInvoke("Disconnection");
		
		//teleporta ele pra fora do mapa 
		transform.position = new Vector3(-5000, 2000, 8000);
		
		//forca o disconexao
		this.networkView.RPC("ForceDisconnect",uLink.RPCMode.Owner);
	}

	/// <summary>
	/// Disconnects only from the Connected state, and marks the unit disconnected first.
	/// </summary>
	[RPC]
	void ForceDisconnect () {
		if (uLink.Network.status == uLink.NetworkStatus.Connected) {
			disconnected = true;
			uLink.Network.Disconnect();
		}
	}
	
	/// <summary>
	/// Only the pause itself is reported to the server, and only by the local player.
	/// </summary>
	public void OnApplicationPause(bool paused) {
		if (paused) {
			if (this.isPlayer) {
				this.networkView.RPC("BackgroundedApplication", uLink.RPCMode.Server, paused);
			}
		}
	}
		
	#endregion
	#region TOWER ATTRIBUTES
	
	/// <summary>
	/// Applies the tower offsets for the given index and refills HP. For example, index 0 subtracts
	/// 120 HP and 4 damage. The health manager is fetched lazily when it is not cached yet.
	/// </summary>
	public void SetTowerAttributes(int index)
	{
		hpMax = hpMax + TowerHp[index];
		hpCurrent = hpMax;
		damage = damage + TowerDamage[index];
		
		if (NetHealthManager != null)
		{
			this.NetHealthManager.SetHp(hpMax + hpMaxBuff, hpCurrent);
		}
		else
		{
			NetHealthManager = GetComponent<NetHealthManager>();
			if (NetHealthManager != null)
			{
				this.NetHealthManager.SetHp(hpMax + hpMaxBuff, hpCurrent);
			}
		}
	}
	
	public void SetSourceAttributes(int index)
	{
		hpMax = hpMax + SourceHp[index];
		hpCurrent = hpMax;
		
		if (NetHealthManager != null)
		{
			this.NetHealthManager.SetHp(hpMax + hpMaxBuff, hpCurrent);
		}
		else
		{
			NetHealthManager = GetComponent<NetHealthManager>();
			if (NetHealthManager != null)
			{
				this.NetHealthManager.SetHp(hpMax + hpMaxBuff, hpCurrent);
			}
		}
	}
	
	#endregion
	#region BUFF BEHAVIOUR

	/// <summary>
	/// Per-step flags: expiry sets both, while a new application tick sets only refreshBuffs.
	/// </summary>
	bool refreshBuffs = false;
	bool refreshBuffList = false;
	
	/// <summary>
	/// Ticks every buff once per fixed step. Aura buffs stack one application per interval while in
	/// range, and expire once out of range for buffDuration. Duration buffs do both timers at once.
	/// </summary>
	private void BuffBehaviour() {
		refreshBuffs = false;
		refreshBuffList = false;
		for (int i = 0; i < listBuffAttributes.Count; i++) {
			if (listBuffAttributes[i].expired) {
				refreshBuffs = true;
				refreshBuffList = true;
				continue;
			}
			switch (listBuffAttributes[i].buffManagement) {
			case EffectManagement.Aura:
				if (listBuffAttributes[i].outrangedAura) {
					listBuffAttributes[i].buffDurationTimer += Time.fixedDeltaTime;
					if (listBuffAttributes[i].buffDurationTimer > listBuffAttributes[i].buffDuration) {
						listBuffAttributes[i].expired = true;
						refreshBuffs = true;
						refreshBuffList = true;
					}
				} else {
					if (listBuffAttributes[i].applicationTimesCounter < listBuffAttributes[i].applicationTimes) {		
						listBuffAttributes[i].applicationIntervalTimer += Time.fixedDeltaTime;
						if (listBuffAttributes[i].applicationIntervalTimer > listBuffAttributes[i].applicationInterval) {						
							listBuffAttributes[i].applicationIntervalTimer = 0;
							listBuffAttributes[i].applicationTimesCounter += 1;
							refreshBuffs = true;
						}	
					} 
				}				
				break;
				
			case EffectManagement.Duration:
				listBuffAttributes[i].buffDurationTimer += Time.fixedDeltaTime;
				if ( listBuffAttributes[i].applicationTimesCounter < listBuffAttributes[i].applicationTimes) {	
					listBuffAttributes[i].applicationIntervalTimer += Time.fixedDeltaTime;
					if (listBuffAttributes[i].applicationIntervalTimer > listBuffAttributes[i].applicationInterval) {
						listBuffAttributes[i].applicationIntervalTimer = 0;
						listBuffAttributes[i].applicationTimesCounter += 1;
						refreshBuffs = true;
					}	
				}
				if (listBuffAttributes[i].buffDurationTimer > listBuffAttributes[i].buffDuration) {
					listBuffAttributes[i].expired = true;
					refreshBuffs = true;
					refreshBuffList = true;
				}
				break;
				
			default:
				break;
			}
		}
		// The list is pruned before the values are summed, so expired buffs stop counting in the
		// same step.
		if (refreshBuffList) {
			RefreshBuffList();
		}
		if (refreshBuffs) {
			RefreshBuffValues();
		}
	}

	List<BuffAttributes> tmpListBuffAttributes = new List<BuffAttributes>();
	
	/// <summary>
	/// One applied buff. Its contribution is buffValue times applicationTimesCounter, so the
	/// counter works as a stack count.
	/// </summary>
	public class BuffAttributes {
		public int ID;
		public int casterIndex;
		public GameObject buffer;
		public EffectManagement buffManagement;
		public BuffType buffType;
		public bool isStackable;
		public float buffValue;
		public float buffDuration = 0;
		public float buffDurationTimer = 0;
		public int applicationTimes;
		public int applicationTimesCounter;
		public float applicationInterval;
		public float applicationIntervalTimer;
		public bool outrangedAura;
		public bool expired;
	}
	
	/// <summary>
	/// Re-applying an aura with the same ID only puts it back in range and resets its out-of-range
	/// timer. A non-stackable Duration buff with the same ID is only marked expired, and the next
	/// BuffBehaviour pass drops it. The new entry counts immediately.
	/// </summary>
	public void SetBuff(int ID, int casterIndex, GameObject buffer, BuffType buffType, float buffValue, EffectManagement buffManagement, float buffDuration, int applicationTimes, float applicationInterval, bool applyBeforeFirstInterval, bool isStackable) {
		for (int i = 0; i < listBuffAttributes.Count; i++) {
			if (listBuffAttributes[i].ID == ID) {
				if (listBuffAttributes[i].buffManagement == EffectManagement.Aura) {
					listBuffAttributes[i].outrangedAura = false;
					listBuffAttributes[i].buffDurationTimer = 0;
					listBuffAttributes[i].expired = false;
					return;
				} else if (listBuffAttributes[i].buffManagement == EffectManagement.Duration && !listBuffAttributes[i].isStackable) {
					listBuffAttributes[i].expired = true;
					refreshBuffList = true;
					refreshBuffs = true;
				}
			}
		}
		print(gameObject.name + " Received Buff: " + buffType + " : "+buffValue);
		BuffAttributes buff = new BuffAttributes();
		buff.ID = ID;
		buff.casterIndex = casterIndex;
		buff.buffer = buffer;
		buff.buffType = buffType;
		buff.buffValue = buffValue;
		buff.buffManagement = buffManagement;
		buff.buffDuration = buffDuration;
		buff.isStackable = isStackable;
		buff.applicationTimes = applicationTimes;
		buff.applicationInterval = applicationInterval;
		// Starting the counter at 1 makes the buff count once right away instead of after the
		// first interval.
		if (applyBeforeFirstInterval) {
			buff.applicationTimesCounter = 1;
		} else {
			buff.applicationTimesCounter = 0;
		}
		this.listBuffAttributes.Add(buff);
		RefreshBuffValues();
	}
	
	/// <summary>
	/// Starts the out-of-range countdown for matching auras, in both the buff list and the
	/// health-over-time list.
	/// </summary>
	public void OutOfEffectRange(int ID) {
		for (int i = 0; i < listBuffAttributes.Count; i++) {
			if (listBuffAttributes[i].ID == ID) {
				listBuffAttributes[i].outrangedAura = true;
			}
		}
		for (int i = 0; i < listHealthOverTime.Count; i++) {
			if (listHealthOverTime[i].ID == ID) {
				listHealthOverTime[i].outrangedAura = true;
			}
		}
	}
	
	/// <summary>
	/// Keeps only the entries that are not expired.
	/// </summary>
	private void RefreshBuffList () {
		tmpListBuffAttributes = new List<BuffAttributes>(); // a fresh list: the last one became listBuffAttributes
		for (int i = 0; i < listBuffAttributes.Count; i++) {
			if (!listBuffAttributes[i].expired) {
				tmpListBuffAttributes.Add(listBuffAttributes[i]);
			}
		}
		listBuffAttributes = tmpListBuffAttributes;
	}
	
	/// <summary>
	/// Rebuilds every buff field from scratch. For example, a DamageBuff of 5 applied 3 times adds
	/// 15. Health, armor and damage contributions are truncated to ints, one buff at a time.
	/// </summary>
	private void RefreshBuffValues() {		
		hpMaxBuff = 0;
		damageBuff = 0;
		armorBuff = 0;
		movementBuff = 0;
		attackRangeBuff = 0;
		abilityRegenerationBuff = 0;

		for (int i = 0; i < listBuffAttributes.Count; i++) {
			switch (listBuffAttributes[i].buffType) {
			case BuffType.HealthBuff:
				hpMaxBuff += (int)(listBuffAttributes[i].buffValue * listBuffAttributes[i].applicationTimesCounter);
				break;
			case BuffType.ArmorBuff:
				armorBuff += (int)(listBuffAttributes[i].buffValue * listBuffAttributes[i].applicationTimesCounter);
				break;
			case BuffType.DamageBuff:
				damageBuff += (int)(listBuffAttributes[i].buffValue * listBuffAttributes[i].applicationTimesCounter);
				break;
			case BuffType.AbilityRegenerationBuff:
				abilityRegenerationBuff += listBuffAttributes[i].buffValue * listBuffAttributes[i].applicationTimesCounter;
				break;
			case BuffType.AttackRangeBuff:
				attackRangeBuff += listBuffAttributes[i].buffValue * listBuffAttributes[i].applicationTimesCounter;
				break;
			case BuffType.MovementBuff:
				movementBuff += listBuffAttributes[i].buffValue * listBuffAttributes[i].applicationTimesCounter;
				break;
			default:
				break;
			}
		}
		RefreshBuffs();
	}

	/// <summary>
	/// Removes only the first buff with this ID, then re-sums the buff values.
	/// </summary>
	public void RemoveBuff(int ID) {
		for (int i = 0; i < listBuffAttributes.Count; i++) {
			if (listBuffAttributes[i].ID == ID) {
				listBuffAttributes.RemoveAt(i);
				RefreshBuffValues();
				break;
			}
		}
	}
	#endregion
	#region HEALTH OVER TIME BEHAVIOUR
	#region Attributes
	/// <summary>
	/// Active heal and damage ticks. Positive values heal and negative values damage, through
	/// SetCurrentHealth, so they only change HP on the server.
	/// </summary>
	private List<EffectHealthOverTime> listHealthOverTime = new List<EffectHealthOverTime>();
	List<EffectHealthOverTime> tmpListHealthOverTime = new List<EffectHealthOverTime>();
	
	/// <summary>
	/// One health-over-time effect. Each tick deals effectValue + effectIncrease *
	/// applicationTimesCounter.
	/// </summary>
	public class EffectHealthOverTime {
		public int ID;
		public int casterIndex;
		public GameObject caster;
		public bool isStackable;
		public float effectValue;
		public float effectIncrease;
		public EffectManagement effectManagement;
		public float effectDuration;
		public float effectDurationTimer = 0;
		public int applicationTimes;
		public int applicationTimesCounter;
		public float applicationInterval;
		public float applicationIntervalTimer;
		public bool ignoreArmor;
		public bool ignoreInvincibility = false;
		public bool outrangedAura;
		public bool expired = false;
	}
	#endregion

	bool refreshHealthOverTimeList = false;
	
	/// <summary>
	/// Uses the same re-application rules as SetBuff for auras and non-stackable Duration effects.
	/// With applyBeforeFirstInterval, the first hit lands at once.
	/// </summary>
	public void SetHealthOverTime(int ID, int casterIndex, GameObject caster, EffectManagement effectManagement, float effectValue, float effectIncrease, int applicationTimes, float applicationInterval, float effectDuration, bool ignoreArmor, bool ignoreInvincibility, bool applyBeforeFirstInterval, bool isStackable) {
		for (int i = 0; i < listHealthOverTime.Count; i++) {
			if (listHealthOverTime[i].ID == ID) {
				if (listHealthOverTime[i].effectManagement == EffectManagement.Aura) {
					listHealthOverTime[i].effectDurationTimer = 0;
					listHealthOverTime[i].outrangedAura = false;
					return;
				} else if (listHealthOverTime[i].effectManagement == EffectManagement.Duration && !listHealthOverTime[i].isStackable) {
					listHealthOverTime[i].expired = true;
					refreshHealthOverTimeList = true;
				}
			}
		}
		EffectHealthOverTime buff = new EffectHealthOverTime();
		buff.ID = ID;
		buff.casterIndex = casterIndex;
		buff.caster = caster;
		buff.effectManagement = effectManagement;
		buff.effectValue = effectValue;
		buff.effectIncrease = effectIncrease;
		buff.applicationTimes = applicationTimes;
		buff.applicationInterval = applicationInterval;
		buff.ignoreArmor = ignoreArmor;
		buff.isStackable = isStackable;
		buff.ignoreInvincibility = ignoreInvincibility;
		buff.effectDuration = effectDuration;
		buff.effectDurationTimer = 0;

		if (applyBeforeFirstInterval) {
			buff.applicationTimesCounter = 1;
			// The immediate hit uses plain effectValue, and the counter of 1 makes the next tick
			// include one increase.
			SetCurrentHealth((int)effectValue, casterIndex, ignoreArmor, ignoreInvincibility);
		} else {
			buff.applicationTimesCounter = 0;
		}

		this.listHealthOverTime.Add(buff);
	}
	
	/// <summary>
	/// Ticks each effect once per fixed step and prunes the expired ones after the loop.
	/// </summary>
	private void HealthOverTimeBehaviour() {
		refreshHealthOverTimeList = false;
		
		for (int i = 0; i < listHealthOverTime.Count; i++) {
			if (listHealthOverTime[i].expired) {
				refreshHealthOverTimeList = true;
				continue;
			}
			switch (listHealthOverTime[i].effectManagement) {
			case EffectManagement.Duration:
				if (listHealthOverTime[i].effectDurationTimer < listHealthOverTime[i].effectDuration) {
					listHealthOverTime[i].effectDurationTimer += Time.fixedDeltaTime;
					if (listHealthOverTime[i].applicationTimesCounter < listHealthOverTime[i].applicationTimes) {	
						listHealthOverTime[i].applicationIntervalTimer += Time.fixedDeltaTime;
						if (listHealthOverTime[i].applicationIntervalTimer > listHealthOverTime[i].applicationInterval) {
							// Tick example: effectValue -10 and effectIncrease -2 deal -10, -12,
							// -14 on successive ticks. The effect ends when applicationTimes ticks
							// are used or the duration runs out, whichever comes first.
							SetCurrentHealth((int)(listHealthOverTime[i].effectValue + (listHealthOverTime[i].effectIncrease * listHealthOverTime[i].applicationTimesCounter)), listHealthOverTime[i].casterIndex, listHealthOverTime[i].ignoreArmor, listHealthOverTime[i].ignoreInvincibility);
							
							listHealthOverTime[i].applicationTimesCounter += 1;
							listHealthOverTime[i].applicationIntervalTimer = 0;
						}	
					} else {
						listHealthOverTime[i].expired = true;
						refreshHealthOverTimeList = true;
					}
				} else {
					listHealthOverTime[i].expired = true;
					refreshHealthOverTimeList = true;
				}
				break;
				
			// An aura keeps ticking while out of range until its out-of-range timer passes
			// effectDuration. It also ends once all applicationTimes ticks are used.
			case EffectManagement.Aura:
				if (listHealthOverTime[i].outrangedAura) {
					if (listHealthOverTime[i].effectDurationTimer < listHealthOverTime[i].effectDuration) {
						listHealthOverTime[i].effectDurationTimer += Time.fixedDeltaTime;
					} else {
						listHealthOverTime[i].expired = true;
						refreshHealthOverTimeList = true;
					}	
				}
				if (listHealthOverTime[i].applicationTimesCounter < listHealthOverTime[i].applicationTimes) {	
					listHealthOverTime[i].applicationIntervalTimer += Time.fixedDeltaTime;
					if (listHealthOverTime[i].applicationIntervalTimer > listHealthOverTime[i].applicationInterval) {
						SetCurrentHealth((int)(listHealthOverTime[i].effectValue + (listHealthOverTime[i].effectIncrease * listHealthOverTime[i].applicationTimesCounter)), listHealthOverTime[i].casterIndex, listHealthOverTime[i].ignoreArmor, listHealthOverTime[i].ignoreInvincibility);
						listHealthOverTime[i].applicationTimesCounter += 1;
						listHealthOverTime[i].applicationIntervalTimer = 0;
					}	
				} else {
					listHealthOverTime[i].expired = true;
					refreshHealthOverTimeList = true;
				}
				break;
				
			// Permanent effects tick every interval with no end; only removal stops them.
			case EffectManagement.Permanent:
				listHealthOverTime[i].applicationIntervalTimer += Time.fixedDeltaTime;
				if (listHealthOverTime[i].applicationIntervalTimer > listHealthOverTime[i].applicationInterval) {
					SetCurrentHealth((int)(listHealthOverTime[i].effectValue + (listHealthOverTime[i].effectIncrease * listHealthOverTime[i].applicationTimesCounter)), listHealthOverTime[i].casterIndex, listHealthOverTime[i].ignoreArmor, listHealthOverTime[i].ignoreInvincibility);
					listHealthOverTime[i].applicationTimesCounter += 1;
					listHealthOverTime[i].applicationIntervalTimer = 0;
				}	
				break;
				
			default:
				break;
			}
		}
		if (refreshHealthOverTimeList) {
			RefreshHealthOverTimeList();
		}
	}
	
	/// <summary>
	/// Keeps only the effects that are not expired.
	/// </summary>
	private void RefreshHealthOverTimeList () {
		tmpListHealthOverTime = new List<EffectHealthOverTime>(); // a fresh list: the last one became listHealthOverTime
		for (int i = 0; i < listHealthOverTime.Count; i++) {
			if (!listHealthOverTime[i].expired) {
				tmpListHealthOverTime.Add(listHealthOverTime[i]);
			}
		}
		listHealthOverTime = tmpListHealthOverTime;
	}
	
	/// <summary>
	/// Removes the first effect with this ID. No stat refresh is needed, because these effects
	/// change only HP.
	/// </summary>
	public void RemoveHOT(int ID) {
		for (int i = 0; i < listHealthOverTime.Count; i++) {
			if (listHealthOverTime[i].ID == ID) {
				listHealthOverTime.RemoveAt(i);
				break;
			}
		}
	}
	
	/// <summary>
	/// Behaves the same as RemoveHOT: it removes only the first effect with a matching ID.
	/// </summary>
	public void RemoveHealthOverTime(int ID) {
		for (int i = 0; i < listHealthOverTime.Count; i++) {
			if (listHealthOverTime[i].ID == ID) {
				listHealthOverTime.RemoveAt(i);
				break;
			}
		}
	}

	#endregion
}
