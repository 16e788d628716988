/*
 * Drives one networked skill or item from tap to finish: it shows aiming feedback, reports the
 * chosen target to the server, and forwards effects to its NetSkillEffect children. UseSkill or
 * UseItem starts the anticipation phase. On the owning client it fires the hero's PlayMaker FSM
 * and sends matching RPCs so the server's FSM and skill setup follow. The server fans effects out
 * to the children. FailSKill, SetFinishedSkill and the timeout in Update all end in ResetScriptz,
 * which clears the anticipation flags, the helper scripts, the target and the feedback so the next
 * UseSkill or UseItem call is accepted.
 */
using UnityEngine;
using System.Collections.Generic;
using HutongGames.PlayMaker;

public class NetSkill : MonoBehaviour
{
	/// <summary>
	/// How the skill is placed. In Awake, Local, Opponent, WaveOpponent and WaveLocal get a fixed
	/// default range; the others take their range from the NetSkillPosition child's size. UseSkill
	/// and UseItem also pick which feedback to show from this value.
	/// </summary>
	public enum typePosition { Rotation, Opponent, HeroLocal, HeroStay, Local, WaveOpponent, WaveRotation, WaveLocal }
	public enum typeSkill { Start, Stay }
	public GameObject target;
	public GameObject hero;
	public GameObject opponent;
	public Rect picture, grayPicture;
	public string sName, sDescription;
	public AudioClip[] sounds;
   
	// PLAYMAKER EXCLUSIVE
	private const string INDEX_SKILL = "indexSkill";
	private const string TARGET = "target";
	private const string ON_TAP_SKILL = "OnTapSkill";
	private const string EFFECTS = "Effects";
	private const string ON_FAIL_SKILL = "OnFailSkill";
	private const string UPDATE_FEEDBACK = "UpdateFeedback";
	private const string START_FEEDBACK = "StartFeedback";
	// ---

	private float rayDistance = 1000f;
	public float waveSpeed = 10f;
	/// <summary>
	/// Overwritten in Awake with the distance a wave covers in one smoothed frame plus 10%.
	/// </summary>
	public float waveMinDistance = 1f;
	public float waveDuration = 2f;
	/// <summary>
	/// -1 means no skill is in use; Start sets it, and FailSKill and the Update fail check skip any
	/// work while it is negative.
	/// </summary>
	public int indexSkill = -1;

	/* CHECK VID */
	private bool didStartAnticipation = false;
    private bool didFinishAnticipation = false;

	public void SetDidFinishAnticipation(bool _didFinishAnticipation){
		didFinishAnticipation = _didFinishAnticipation;

	}

	public bool GetDidFinishAnticipation(){
		return didFinishAnticipation;
	}

	/* ------- */
	private uLink.NetworkView nv;

	/* FEEDBACK EXCLUSIVE */
	private GameObject feedbackEffect, feedbackEffectLine, feedbackRangeEffect;
	/// <summary>
	/// Resting local position of the area feedback, computed in Awake and restored by HideFeedback.
	/// </summary>
	private Vector3 effectPosition;

	/// <summary>
	/// While true on a client, Update makes the area feedback follow the touch point.
	/// </summary>
	private bool showFeedback = false;
	public bool isPlayer = false;
	private Ray ray;
	private RaycastHit hit;
	private Camera mainCamera;
	
	public typePosition positionType;
	public typeSkill skillType;
	/// <summary>
	/// Copy of positionType that is sent to the server and handed to skillPosition.
	/// </summary>
	private typePosition tmpPosType;

	public bool limitedWaveRange = false;
	private float waveTimer = 0;
	/// <summary>
	/// Overwritten in Awake unless customRange is set; feedbackRange is scaled to twice this value,
	/// so it is a radius.
	/// </summary>
	public float skillRange = 0f;
	private NetSkillEffect[] effects;
	public bool customRange = false;
	
	public NetAttributesController heroAttributes;

	private NetSkillTargets skillTargets;
	private NetSkillPosition skillPosition;

	public Transform feedbackArea, feedbackRange, feedbackLine;
	private Transform myTransform;

	public System.Collections.Generic.List<GameObject> redTeam;
	public System.Collections.Generic.List<GameObject> blueTeam;
	
	/* MOST SENT BY THE CREATOR */
	public Rect itemCardImage;
	public int[] itemGold, itemCrystal;
	public int itemPremiumGold, itemQuantity;
	public bool itemDepreciated, itemDisable;
	public ItemTemplate itemCard;
	public ItemTemplateInGame_MP myInGameTemplate;
	
	public int ItemAutoID = 0;
	public int itemMaxLevel;
	public string itemHint;

	public bool dontResetOnNextExit = false;// set with exitSkillState by a skill that keeps running after the FSM leaves Skill
	public bool exitSkillState = false, isFrequent, isAssassinate, isMovement, isHealing, isDefensive, isItem = false, isPassive = false;

	/* ITEMS EXCLUSIVE */
	public int indexLevel = 0;//the level index, so the vector can find the right level...
	private AudioSource audioSource;
	public int[] itemOrbs = new int[1];//List of the orbs used

	/// <summary>
	/// Aborts an attempted skill for the local player. It sends the FSM a cancel event if the hero
	/// is still chasing, or OnFailSkill otherwise. It puts the slot back to Ready unless it is
	/// cooling down, or for items unless the slot is Empty, then clears everything. It does nothing
	/// while indexSkill is negative.
	/// </summary>
	public void FailSKill()
	{
		if(indexSkill < 0)
			return;

		if(isPlayer)
		{
			Debug.Log("SKILL " + gameObject.name + "  FALHOU");
			if(heroAttributes.behavior.ActiveStateName == "ChaseSkill")
				heroAttributes.behavior.Fsm.Event("OnSkillCancel");
			else
				heroAttributes.behavior.Fsm.Event(ON_FAIL_SKILL);

			if(!isItem)
			{
				if(heroAttributes.skillController.skillState[indexSkill] != NetSkillController.state.InCooldown)
					heroAttributes.skillController.skillState[indexSkill] = NetSkillController.state.Ready;
			}
			else if(heroAttributes.skillController.itemState[indexSkill] != NetSkillController.state.Empty && heroAttributes.skillController.itemState[indexSkill] != NetSkillController.state.InCooldown)
			{
				heroAttributes.skillController.itemState[indexSkill] = NetSkillController.state.Ready;
			}

			HideFeedback();
			ResetScriptz();
		}
	}

	private void StopSound()
	{
	}

	/// <summary>
	/// Single reset point used by FailSKill, SetFinishedSkill and the Update timeout. Clearing both
	/// anticipation flags is what lets UseSkill/UseItem accept a new call.
	/// </summary>
	public void ResetScriptz()
	{
		didStartAnticipation = false;
		didFinishAnticipation = false;
		skillPosition.ResetScript();
		skillTargets.ResetScript();
		target = null;
		redTeam.Clear();
		blueTeam.Clear();
		HideFeedback();
	}

	/// <summary>
	/// Caches the child helpers and derives geometry. Both NetSkillTargets and NetSkillPosition
	/// must exist as children, because they are dereferenced without a null check.
	/// </summary>
	void Awake()
	{
		skillTargets = GetComponentInChildren<NetSkillTargets>();
		if(skillTargets.audio != null)
			skillTargets.audio.maxDistance = 15f;

		skillPosition = GetComponentInChildren<NetSkillPosition>();
		effectPosition = skillPosition.transform.localPosition;
		
		// Moves the rest point back by half the area's length, e.g. local z 1 and scale z 6 give z
		// = -2.
		if(positionType == typePosition.Rotation)
			effectPosition.z -= skillPosition.transform.localScale.z/2f;

		// Example: waveSpeed 10 and a smoothed frame of 0.02 s give 1.1 * 0.2 = 0.22.
		waveMinDistance = 1.1f * (waveSpeed * Time.smoothDeltaTime);

		skillTargets.SetSkillType(skillType);

		// effects is only filled when an "Effects" child exists; every Apply*, radius and buff
		// method below iterates it.
		Transform skillEffect = transform.Find(EFFECTS);
		if(skillEffect != null)
			effects = skillEffect.GetComponentsInChildren<NetSkillEffect>();
		
		if(!customRange)
		{
			if(positionType != typePosition.Local && positionType != typePosition.Opponent && positionType != typePosition.WaveOpponent && positionType != typePosition.WaveLocal){
				// Distance from the skill origin to the far edge of the area, e.g. scale z 6 and
				// position z 1 give 3 + 1 = 4.
				skillRange = skillPosition.transform.localScale.z/2f + skillPosition.transform.localPosition.z;
			}else{
				skillRange = 4f;
			}
		}

		// Items get their own AudioSource with the first clip in sounds, so sounds must have at
		// least one element when isItem is set.
		if(isItem)
		{
			audioSource = gameObject.AddComponent<AudioSource>();
			audioSource.dopplerLevel = 1f;
			audioSource.minDistance = 3f;
			audioSource.maxDistance = 22f;
			audioSource.playOnAwake = false;
			if(sounds[0] != null) // efeito
				audioSource.clip = sounds[0];
		}
	}

	/// <summary>
	/// Binds the skill to its hero and passes the hero's layer to the area feedback through the
	/// UpdateFeedback message.
	/// </summary>
	public void SetHero(GameObject newHero)
	{
		hero = newHero;
		heroAttributes = hero.GetComponent<NetAttributesController>();
		isPlayer = hero.GetComponent<NetAttributesController>().isPlayer;
		
		if(feedbackArea != null)
			feedbackArea.SendMessage(UPDATE_FEEDBACK, hero.layer, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Picks the network view used for this skill's RPCs: its own if present, otherwise the
	/// parent's.
	/// </summary>
	void Start()
	{
        indexSkill = -1;

		if (GetComponent<uLinkNetworkView>() == null)
        {
            nv = transform.parent.uLinkNetworkView();
        }
        else
        {
            nv = GetComponent<uLinkNetworkView>();
        }

   	}
	
	/* ENABLE AFTER AI */
	private bool bStarted = false;
	/// <summary>
	/// Sets up the feedback objects. The prefabs are cloned only the first time, tracked by
	/// bStarted, and later calls reuse the clones and only re-place them.
	/// </summary>
	private void StartMe () {

		didStartAnticipation = false;
       didFinishAnticipation = false;

        if (hero != null)
        {
            heroAttributes = hero.GetComponent<NetAttributesController>();
            isPlayer = hero.GetComponent<NetAttributesController>().isPlayer;
        }

        
		mainCamera = Camera.main;
		myTransform = transform;

		//cria uma cópia dos feedbacks, para eranao mexer nos original
		if(feedbackRange != null){
			if(!bStarted)
				feedbackRange = (Transform) Instantiate(feedbackRange);

			feedbackRangeEffect = feedbackRange.GetChild(0).gameObject;
			feedbackRangeEffect.active = false;
			// Scale is a diameter, so a range of 4 gives a circle 8 units wide.
			feedbackRange.localScale = new Vector3(skillRange*2f, skillRange*2f, skillRange*2f);
		}
		
		if(feedbackArea != null){
			if(!bStarted)
				feedbackArea = (Transform) Instantiate(feedbackArea);
		
			feedbackArea.parent = myTransform;

			// Opponent areas keep their own scale here; other types copy the NetSkillPosition
			// size.
			if(positionType != typePosition.Opponent)// vai ser eh set dinamicamente
		    feedbackArea.localScale = skillPosition.transform.localScale;
			
			feedbackArea.localPosition = effectPosition;
			feedbackEffect = feedbackArea.GetComponent<NetSkillFeedback>().GetEffect();
			feedbackEffect.active = false;

			/* FUNCIONALIDADES DIVERSAS COMO MOVIMENTAÇÃO DE COCO ETC*/
			feedbackArea.SendMessage(START_FEEDBACK, this, SendMessageOptions.DontRequireReceiver);
		}

		if(feedbackLine != null){
			if(!bStarted)
				feedbackLine = (Transform) Instantiate(feedbackLine);

			feedbackLine.parent = myTransform;
			feedbackLine.localPosition = Vector3.zero;
			
			feedbackEffectLine = feedbackLine.GetComponent<NetSkillFeedback>().GetEffect();
			feedbackEffectLine.active = false;
			feedbackLine.SendMessage(START_FEEDBACK, this, SendMessageOptions.DontRequireReceiver);
		}

		if(bStarted)
			return;
	
		bStarted = true;

		if(didStartAnticipation || didFinishAnticipation)
		{
			skillPosition.ResetScript();
			skillTargets.ResetScript();
			target = null;
			redTeam.Clear();
			blueTeam.Clear();
			didStartAnticipation = false;
			didFinishAnticipation = false;
			HideFeedback();
		}
	}
	
	/// <summary>
	/// Called when the skill is done. It sets the hero's state sync to Unreliable and sends
	/// OnFinishedSkill to the FSM. It then resets, unless dontResetOnNextExit asks to keep the
	/// skill state alive.
	/// </summary>
	public void SetFinishedSkill()
	{
		if(heroAttributes.behavior != null){
			heroAttributes.uLinkNetworkView().stateSynchronization = uLink.NetworkStateSynchronization.Unreliable;
			heroAttributes.behavior.Fsm.Event("OnFinishedSkill");
			if(!dontResetOnNextExit)
				ResetScriptz();
		}
	}
	
	/// <summary>
	/// Seconds a non-player hero has spent in Anticipation; reset to 0 when the state changes.
	/// </summary>
	float timeToFail = 0;

	private bool touchStart = false;

	void Update () {

		// Timeout for non-player heroes: if the slot stays in Anticipation for more than 1 second
		// and the hero is neither Dead nor ZeroHP, the skill is reset. The counter returns to 0
		// after each reset.
		if(didStartAnticipation && !isItem && hero != null)
		{
			if(hero.GetComponent<NetSkillController>() != null && hero.GetComponent<NetSkillController>().skillState[indexSkill] == NetSkillController.state.Anticipation && !hero.GetComponent<NetAttributesController>().isPlayer)
			{
				timeToFail += Time.deltaTime;
				if (timeToFail > 1 && hero.GetComponent<NetAttributesController>().behavior.ActiveStateName != "Dead" && hero.GetComponent<NetAttributesController>().behavior.ActiveStateName != "ZeroHP")
				{
					timeToFail = 0;
					ResetScriptz();
				}
			}
			else
			{
				timeToFail = 0;
			}
		}
		
		// Stays set while the FSM is in "Skill", so SetFinishedSkill keeps firing each frame until
		// the FSM leaves that state. Then both flags are cleared.
		if(exitSkillState)
		{
			if(heroAttributes.behavior != null && heroAttributes.behavior.ActiveStateName == "Skill")
				SetFinishedSkill();
			else
			{
				exitSkillState = false;
				dontResetOnNextExit = false;
			}
		}
		
		if(bStarted)
		{
			// If the slot reports Anticipation but this component never started it, the attempt is
			// failed.
			if(indexSkill > -1 && !isItem && hero.GetComponent<NetSkillController>() != null)
			{
				if(!didStartAnticipation)
				{
					if(hero.GetComponent<NetSkillController>().skillState[indexSkill] == NetSkillController.state.Anticipation)
					{
						FailSKill();
					}
				}
			}
		}

		//MOVIMENTO DE TECLAS
		if(!uLink.Network.isServer && showFeedback )
		{
			if(NetInputController.instance.TouchStart())
			{
				touchStart = true;
				if(feedbackLine)
					feedbackEffectLine.active = true;
			}
			
			if(touchStart)
			{
				if(feedbackArea != null){
					ray = mainCamera.ScreenPointToRay(NetInputController.instance.TouchPosition());
					
					if(Physics.Raycast(ray, out hit, rayDistance, NetInputController.instance.skillMask))
					{
						feedbackArea.rotation = hero.transform.rotation;
						feedbackArea.position = hit.point;
					}
				}
				
				if(NetInputController.instance.TouchEnd())
				{
					touchStart = false;
				}
			}
		}
	}
	
	/* CONTROLA QUAL FEEDBACK ESTÁ ATIVO */
	public void HideFeedback()
	{
		showFeedback = false;
		if(feedbackArea != null)
		{
			feedbackArea.parent = myTransform;
			feedbackArea.localPosition = effectPosition;
			feedbackArea.eulerAngles = Vector3.zero;
			feedbackEffect.active = false;
			feedbackArea.SendMessage("DeactivateFeedback", SendMessageOptions.DontRequireReceiver);
		}
		
		if(feedbackRange != null)
		{
			feedbackRange.parent = myTransform;
			feedbackRange.localPosition = Vector3.zero;
			feedbackRange.localEulerAngles = Vector3.zero;
			feedbackRangeEffect.active = false;
		}
		
		if(feedbackLine != null)
		{  
			feedbackLine.parent = myTransform;
			feedbackLine.localPosition = Vector3.zero;
			feedbackLine.eulerAngles = Vector3.zero;
			feedbackEffectLine.active = false;
			feedbackLine.SendMessage("DeactivateFeedback", SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Parents the area to the hero so it turns with the hero.
	/// </summary>
	public void SetRotationFeedback()
	{
		if(feedbackArea != null){
			feedbackArea.parent = hero.transform;
			feedbackArea.localPosition = effectPosition;
			feedbackArea.localEulerAngles = Vector3.zero;
			feedbackEffect.active = true;
			feedbackArea.SendMessage("ActivateFeedback", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Does not reparent. Instead it enables touch tracking in Update and clears touchStart so the
	/// area only moves after a new touch.
	/// </summary>
	public void SetLocalFeedback()
	{
		if(feedbackArea != null){
			showFeedback = true;
			touchStart = false;
			feedbackEffect.active = true;
			feedbackArea.SendMessage("ActivateFeedback", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Parents the line to the hero. Its visual effect is switched on later, by the touch start in
	/// Update.
	/// </summary>
	public void SetLineFeedback()
	{
		if(feedbackLine != null){
			feedbackLine.parent = hero.transform;
			feedbackLine.localPosition = Vector3.zero;
			
			showFeedback = true;
			feedbackLine.SendMessage("ActivateFeedback", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Centers the range circle on the hero.
	/// </summary>
	public void SetRangeFeedback()
	{
		if(feedbackRange != null)
		{
			feedbackRange.parent = hero.transform;
			feedbackRange.localPosition = Vector3.zero;
			feedbackRange.localEulerAngles = Vector3.zero;
			feedbackRangeEffect.active = true;
		}
	}

	/// <summary>
	/// Starts a skill. The hero's slot is marked Anticipation, and the local player gets the
	/// feedback that fits positionType. On the client that owns the hero, the target is reported to
	/// the server and the FSM tap event fires. The server gets the event, variable and position
	/// type, and the local helpers are armed. For non-player heroes, HeroLocal and HeroStay need no
	/// aiming, so anticipation ends at once.
	/// </summary>
	public void UseSkill(int skillIndex){
		if(!didStartAnticipation){
            didStartAnticipation = true;
			indexSkill = skillIndex;
			
	        if (hero.GetComponent<NetAttributesController>().isPlayer)
	        {
	            hero.GetComponent<NetSkillController>().skillState[skillIndex] = NetSkillController.state.Anticipation;
	        }

			if(isPlayer){  
				switch(positionType){
					case typePosition.HeroLocal:
						break;
					case typePosition.HeroStay:
						break;
					case typePosition.Local:
						SetLocalFeedback();
						SetRangeFeedback();
						break;
					case typePosition.Opponent:
						SetLocalFeedback();
						SetRangeFeedback();
						break;
					case typePosition.Rotation:
						SetRotationFeedback();
						break;
					case typePosition.WaveRotation:
						if(!limitedWaveRange){
							SetRotationFeedback();
						}else{
							SetRangeFeedback();
						}
						SetLineFeedback();
						break;
					case typePosition.WaveOpponent:
						SetLocalFeedback();
						SetRangeFeedback();
						SetLineFeedback();
						break;
					case typePosition.WaveLocal:
						SetLocalFeedback();
						SetRangeFeedback();
						SetLineFeedback();
						break;
				}
			}
			
			if(!hero.GetComponent<NetAttributesController>().isPlayer){
				if(positionType == typePosition.HeroLocal || positionType == typePosition.HeroStay)
					didFinishAnticipation = true;
			}
				
			// Only the client that owns the hero sends RPCs. A target without a network view is
			// sent as a world position instead of a view ID.
			if(uLinkExtensions.uLinkNetworkView(hero).isMine)
			{
				target = NetInputController.instance.targetOpponent;
			   if(target != null)
				   {
					   uLinkNetworkView tmpNetworkView = target.GetComponent(typeof(uLinkNetworkView)) as uLinkNetworkView;
					   if (tmpNetworkView != null)
					   {
						   nv.RPC("SetSkillTarget", uLink.RPCMode.Server, tmpNetworkView.viewID);
					   }
					   else
					   {
						   nv.RPC("SetSkillTargetByPosition", uLink.RPCMode.Server, target.transform.position);
					   }
				   }
				tmpPosType = positionType;

				hero.GetComponent<NetAttributesController>().behavior.Fsm.Event(ON_TAP_SKILL);
				hero.GetComponent<NetAttributesController>().behavior.Fsm.GetFsmInt(INDEX_SKILL).Value = skillIndex;
			
                // The event and variable are sent by their index in the FSM's arrays. The last
                // name match wins, and 0 is sent when nothing matches. The byte loop counters
                // assume fewer than 256 entries.
                byte Event = 0;
				for(byte i=0; i < hero.GetComponent<NetAttributesController>().behavior.Fsm.Events.Length; i++)
				{
					if(hero.GetComponent<NetAttributesController>().behavior.Fsm.Events[i].Name == ON_TAP_SKILL)
					{
						Event = i;
					}
				}
				
				byte index = 0;
				for(byte i=0; i < hero.GetComponent<NetAttributesController>().behavior.Fsm.Variables.IntVariables.Length; i++)
				{
					if(hero.GetComponent<NetAttributesController>().behavior.Fsm.Variables.IntVariables[i].Name == INDEX_SKILL)
					{
						index = i;
					}
				}
		
				uLinkExtensions.uLinkNetworkView(hero).RPC("Eventz", uLink.RPCMode.Server, Event);
				uLinkExtensions.uLinkNetworkView(hero).RPC("SetNetIntRPC", uLink.RPCMode.Server, index, skillIndex);
				
				nv.RPC("SetSkillPosType", uLink.RPCMode.Server, tmpPosType);
				
				skillPosition.SetPositionType(tmpPosType);
				skillPosition.SetTargets(target, hero);
				skillTargets.SetTargets(target, hero);
				skillPosition.SetHeroPosition();
				
				skillPosition.isParent = false;

				if(!hero.GetComponent<NetAttributesController>().isPlayer)
					didFinishAnticipation = true;
				
				skillPosition.SetCanUseSkill(true);
			}
		}
	}
	
	/// <summary>
	/// Runs the same position and target setup that UseSkill does locally, for the SetSkillPosType
	/// RPC it sends.
	/// </summary>
	public void SetSkillPosType(typePosition tmpPosType){
		skillPosition.SetPositionType(tmpPosType);
		skillPosition.SetTargets(target, hero);
		skillTargets.SetTargets(target, hero);
		skillPosition.SetHeroPosition();

		skillPosition.isParent = false;

		if(!hero.GetComponent<NetAttributesController>().isPlayer)
			didFinishAnticipation = true;

		skillPosition.SetCanUseSkill(true);
	}
	
	/// <summary>
	/// When this view is the creator, it relays the target to every peer except the owner, which
	/// already has it, and then applies it locally. The ID must resolve to an existing view.
	/// </summary>
	public void SetSkillTarget(uLink.NetworkViewID id)
	{
		if(nv.isCreator)
			nv.RPC("SetSkillTarget", uLink.RPCMode.OthersExceptOwner, id);
		
		GameObject tmpHero = uLink.NetworkView.Find(id).gameObject;
		SetSkillTargetHelper(tmpHero);
	}
	
	public void SetSkillTargetByPosition(Vector3 pos)
	{
		if(nv.isCreator)
			nv.RPC("SetSkillTargetByPosition", uLink.RPCMode.OthersExceptOwner, pos);

		// A new empty GameObject stands in as the target at the given point.
		GameObject tmpHero = new GameObject();
		tmpHero.transform.position = pos;

		SetSkillTargetHelper(tmpHero);
	}

	/// <summary>
	/// Shared target setup for both RPCs. It fires the tap event and the index on the hero's FSM
	/// when one exists, arms the helpers, and always ends anticipation.
	/// </summary>
	private void SetSkillTargetHelper(GameObject go)
	{
		target = go;

		tmpPosType = positionType;

		if(hero.GetComponent<NetAttributesController>().behavior != null)
		{
			hero.GetComponent<NetAttributesController>().behavior.Fsm.Event(ON_TAP_SKILL);
			hero.GetComponent<NetAttributesController>().behavior.Fsm.GetFsmInt(INDEX_SKILL).Value = indexSkill;
		}

		skillPosition.SetPositionType(tmpPosType);
		skillPosition.SetTargets(target, hero);
		skillTargets.SetTargets(target, hero);
		skillPosition.SetHeroPosition();
		
		skillPosition.isParent = false;
		
		didFinishAnticipation = true;
		skillPosition.SetCanUseSkill(true);
	}
	
	/// <summary>
	/// Item version of UseSkill. It marks itemState instead of skillState, uses the cached
	/// heroAttributes, and sends the same RPC sequence with the item index.
	/// </summary>
	public void UseItem(int itemIndex){
		print("Use Item " + sName + " 0");
		if(!didStartAnticipation){
			didStartAnticipation = true;

			indexSkill = itemIndex;
			print("Use Item " + sName + " 1");
			if(heroAttributes.isPlayer){
				heroAttributes.skillController.itemState[itemIndex] = NetSkillController.state.Anticipation;
			}
			
			if(isPlayer){  
				switch(positionType){
					case typePosition.HeroLocal:
						break;
					case typePosition.HeroStay:
						break;
					case typePosition.Local:
						SetLocalFeedback();
						SetRangeFeedback();
						break;
					case typePosition.Opponent:
						SetLocalFeedback();
						SetRangeFeedback();
						break;
					case typePosition.Rotation:
						SetRotationFeedback();
						break;
					case typePosition.WaveRotation:
						if(!limitedWaveRange){
							SetRotationFeedback();
						}else{
							SetRangeFeedback();
						}
						SetLineFeedback();
						break;
					case typePosition.WaveOpponent:
						SetLocalFeedback();
						SetRangeFeedback();
						SetLineFeedback();
						break;
					case typePosition.WaveLocal:
						SetLocalFeedback();
						SetRangeFeedback();
						SetLineFeedback();
						break;
				}
			}
			print("Use Item " + sName + " 2");
			if(!heroAttributes.isPlayer){
				if(positionType == typePosition.HeroLocal || positionType == typePosition.HeroStay){
					didFinishAnticipation = true;
				}
			}
						
			if (uLinkExtensions.uLinkNetworkView(hero).isMine)
			{
				target = NetInputController.instance.targetOpponent;
			    if(target != null)
				   {
					   uLinkNetworkView tmpNetworkView = target.GetComponent(typeof(uLinkNetworkView)) as uLinkNetworkView;
					   if (tmpNetworkView != null)
					   {
						   nv.RPC("SetSkillTarget", uLink.RPCMode.Server, tmpNetworkView.viewID);
					   }
					   else
					   {
						   nv.RPC("SetSkillTargetByPosition", uLink.RPCMode.Server, target.transform.position);
					   }
				   }
				
				print("Use Item " + sName + " 3");
				tmpPosType = positionType;
				heroAttributes.behavior.Fsm.Event(ON_TAP_SKILL);
				heroAttributes.behavior.Fsm.GetFsmInt(INDEX_SKILL).Value = itemIndex;
				
				byte Event = 0;
				for(byte i=0; i < heroAttributes.behavior.Fsm.Events.Length; i++)
				{
					if(heroAttributes.behavior.Fsm.Events[i].Name == ON_TAP_SKILL)
					{
						Event = i;
					}
				}
				
				byte index = 0;
				for(byte i=0; i < heroAttributes.behavior.Fsm.Variables.IntVariables.Length; i++)
				{
					if(heroAttributes.behavior.Fsm.Variables.IntVariables[i].Name == INDEX_SKILL)
					{
						index = i;
					}
				}
		
				uLinkExtensions.uLinkNetworkView(hero).RPC("Eventz", uLink.RPCMode.Server, Event);
				uLinkExtensions.uLinkNetworkView(hero).RPC("SetNetIntRPC", uLink.RPCMode.Server, index, itemIndex);
				
				nv.RPC("SetSkillPosType", uLink.RPCMode.Server, tmpPosType);
				
				skillPosition.SetPositionType(tmpPosType);
				skillPosition.SetTargets(target, hero);
				skillTargets.SetTargets(target, hero);
				skillPosition.SetHeroPosition();
				
				skillPosition.isParent = false;

				if(!heroAttributes.isPlayer){
					didFinishAnticipation = true;
				}
				
				skillPosition.SetCanUseSkill(true);
				print("Use Item " + sName + " 4");
			}
		}
	}
   	
	/// <summary>
	/// The Apply* forwarders below return at once on anything but the server, so effects are
	/// applied only there.
	/// </summary>
	public void ApplyEffectCurrent(){
		if(!uLink.Network.isServer)
			return;

		foreach(NetSkillEffect effect in effects){
			effect.ApplyEffectCurrent();
		}
	}

	public void ApplyEffectBuff(){
		if(!uLink.Network.isServer)
			return;

		foreach(NetSkillEffect effect in effects){
			effect.ApplyEffectBuff();
		}
	}
	
	public void ApplyEffectBuffAgent(GameObject go){
		if(!uLink.Network.isServer)
			return;

		foreach(NetSkillEffect effect in effects){
			effect.ApplyEffectBuffAgent(go);
		}
	}
	
	public void ApplyEffectCurrentAgent(GameObject go){
		if(!uLink.Network.isServer)
			return;

		foreach(NetSkillEffect effect in effects){
			effect.ApplyEffectCurrentAgent(go);
		}
	}
	
	/// <summary>
	/// Unlike the Apply* methods above, the health-over-time and radius forwarders have no server
	/// check and run on any peer that calls them.
	/// </summary>
	public void ApplyHealthOverTime()
	{
		foreach(NetSkillEffect effect in effects){
			effect.ApplyHealthOverTime();
		}
	}

	public void ApplyHealthOverTimeAgent(GameObject go)
	{
		foreach(NetSkillEffect effect in effects){
			effect.ApplyHealthOverTimeAgent(go);
		}
	}

	public void OutOfRadius(GameObject go)
	{
		foreach(NetSkillEffect effect in effects){
			effect.OutOfEffectRange(go);
		}
	}

	public void InsideRadius(GameObject go)
	{
		foreach(NetSkillEffect effect in effects){
			effect.InEffectRange(go);
		}
	}

	public void RemoveBuff(GameObject go)
	{
		foreach(NetSkillEffect effect in effects){
			effect.RemoveBuff(go);
		}
	}

	public void SetSkillTargetOpponent(uLink.NetworkViewID id){
		target = uLink.NetworkView.Find(id).gameObject;
	}
	
	/// <summary>
	/// Only relays the index from the creator to the other peers except the owner.
	/// </summary>
	public void ActivateSkill(int index){
		if(nv.isCreator)
			nv.RPC("ActivateSkill", uLink.RPCMode.OthersExceptOwner, index);
	}

	/// <summary>
	/// Passive skills remove their buff from the hero before telling the components on this object
	/// to deactivate.
	/// </summary>
	public void DisablePassive(){
		if(isPassive){
			RemoveBuff(hero);
			SendMessage("DeactivatePassive");
		}
	}
	
	public void EnablePassive(){
		if(isPassive){
			SendMessage("ActivatePassive");
		}
	}
	
	/// <summary>
	/// Server only. The level rises until indexLevel + 1 reaches itemMaxLevel. For example, with a
	/// maximum of 3, indexLevel goes 0 to 1 to 2 and then stops. The HUD array stores the level
	/// counted from 1. The owner is always sent the current level, even when it did not change.
	/// </summary>
	public void UpgradeItem(){
		if(uLink.Network.isServer){
			if((indexLevel+1) < itemMaxLevel){
				if(isPassive){
					indexLevel += 1;
				}else{
					indexLevel += 1;
				}

				heroAttributes.skillController.itemLevels[indexSkill] = indexLevel + 1; //FOR THE HUD
			}
			
			if(nv != null)
				nv.RPC("SyncItemLevel", uLink.RPCMode.Owner, indexLevel);
		}
	}
	
	[RPC]
	private void SyncItemLevel(int level){
		indexLevel = level;
		heroAttributes.skillController.itemLevels[indexSkill] = indexLevel + 1; //FOR THE HUD
		heroAttributes.skillController.UpdateItemsHUD();
	}

	/// <summary>
	/// Reapplies the range circle size after skillRange changes, using the same diameter rule as
	/// StartMe.
	/// </summary>
	public void ChangeRange(){
		if(feedbackRange != null){
			feedbackRange.localScale = new Vector3(skillRange*2f, skillRange*2f, skillRange*2f);
		}
	}
	
	/// <summary>
	/// Reapplies the area size after the NetSkillPosition scale changes.
	/// </summary>
	public void ChangeArea(){
		if(feedbackArea != null){
			feedbackArea.localScale = skillPosition.transform.localScale;
		}
	}
}
