/*
 * Runs a teleport skill that hides the hero, slides it to a target point and then grants a timed
 * buff. ActivateSkill locks the skill, starts the cooldown and makes the hero invincible, then
 * schedules SkillPass1. SkillPass1 places both effects, hides the hero and tweens it toward the
 * target through UpdatePosition, then schedules CompleteTeleport. CompleteTeleport restores
 * visibility, physics and invincibility and applies the buff on the server. Update counts buff
 * time and calls ResetScript, which parks the effects under this object and releases the skill.
 */
using UnityEngine;

public class NetDarkElfVoidStep : MonoBehaviour {
	
	private const string PLAY = "Play";
	private const string ACTIVATE = "Activate";
	private const string DEACTIVATE = "Deactivate";
	private const string SKILL_PASS_1 = "SkillPass1";
	private const string ON_UPDATE = "onupdate";
	private const string ON_COMPLETE = "oncomplete";
	private const string UPDATE_POSITION = "UpdatePosition";
	private const string COMPLETE_TELEPORT = "CompleteTeleport";
	private const string TIME = "time";
	private const string DELAY = "delay";
	private const string EASE_TYPE = "easeType";
	private const string FROM = "from";
	private const string TO = "to";
	
	private Transform heroTransform;
	private NetSkill skill;
	private NetSkillPosition skillPosition;
	public float[] cooldowns;
	
	public Transform FX1;
	public Transform FX2;
	public float buffDuration = 5.0f;
	private int skillIndex = 0;
	private int team = 0;
	private Transform myTransform;
	private Vector3 disposePosition;
	
	private bool isUsed = false;
	public float timeToActivate = 1.0f;
	public float movementTime = 0.25f;
	private bool outOfSKill = false;
	private bool completedTeleport = false;
	private Vector3 teleportTarget;
	private float timeWithBuff = 0.0f;
	public bool isTowngate = false;
	
	/// <summary>
	/// Records whether the hero was invincible before this cast, so CompleteTeleport only clears
	/// invincibility that this skill granted.
	/// </summary>
	private bool alreadyInvi = false;

	private bool bStarted = false;

	
	private void StartMe(){
		if(bStarted)
			return;
		bStarted = true;
		skillPosition = GetComponentInChildren<NetSkillPosition>();
		skill = GetComponent<NetSkill>();
		
		myTransform = transform;
		heroTransform = skill.hero.transform;
		
		// Local offset that ResetScript uses to park FX1 and FX2 under this object between casts.
		disposePosition = new Vector3(0,-6000f,0);
	}
	
	public void ActivateSkill (int indexSkill){
		if(isUsed)
			return;
		
		isUsed = true;
		if(skill.heroAttributes.isPlayer)
			skill.hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
		skillIndex = indexSkill;
		skillPosition.SetPositions();
		// With the defaults timeToActivate 1.0 and movementTime 0.25, the hero lands about 1.25 s
		// after activation.
		Invoke(SKILL_PASS_1, timeToActivate);

		if (uLink.Network.isServer)
			skill.hero.rigidbody.isKinematic = true;
		
		// resetar flags do script
		
		skill.heroAttributes = skill.hero.GetComponent<NetAttributesController>();
		
		alreadyInvi = false;
		
		if(skill.heroAttributes.isInvincible){
			alreadyInvi = true;
		}
		
		if(!alreadyInvi){
			skill.heroAttributes.isInvincible = true;
		}
		
		completedTeleport = false;
		timeWithBuff = 0.0f;
		
		
		// The cooldown starts at activation and uses the NetSkill's own index and level, not the
		// indexSkill argument.
		skill.heroAttributes.SetCooldown(skill.indexSkill, cooldowns[skill.indexLevel]);
		
	}
	
	private void UpdatePosition(Vector3 newPosition){
		heroTransform.position = newPosition;
	}
	
	private void CompleteTeleport(){
		
		if(!alreadyInvi){
			skill.heroAttributes.isInvincible = false;
		}
		alreadyInvi = false;
		
		FX2.BroadcastMessage(ACTIVATE,SendMessageOptions.DontRequireReceiver);

		if(skill.sounds[0] != null){
			AudioManager.instance.Play(skillPosition.audio, skill.sounds[0], false);	
		}
	
		if(skill.hero.layer != LayerMask.NameToLayer("Morto") && uLink.Network.isServer)
			skill.hero.rigidbody.isKinematic = false;
		
		// The hero is made visible 0.15 s after arrival, after FX2 has started.
		Invoke("ShowHero", 0.15f);
		
		heroTransform.position = teleportTarget;
		
		if(uLink.Network.isServer){
			skill.hero.GetComponent<NetInteraction_Chase>().SetChaseTarget(skill.hero.GetComponent<NetAttributesController>().target);
			skill.hero.GetComponent<NetAttributesController>().target.transform.position = heroTransform.position;
		}
		
		// Tells ResetScript that the skill state has already been exited, so it does not set
		// exitSkillState again.
		outOfSKill = true;
		skill.exitSkillState = true;
		
		completedTeleport = true;
		
		// Only the server applies the buff and asks the other peers to resync the hero.
		if(uLink.Network.isServer){
			
			skill.ApplyEffectBuffAgent(skill.hero);
			skill.hero.uLinkNetworkView().RPC("SyncImmediatly", uLink.RPCMode.Others);
			
		}
		
	}

	private void ShowHero(){
		skill.heroAttributes.ActiveHeroRenderer(true);
	}
	
	public void SkillPass1(){

		// FX1 is unparented so it stays at the departure point while the hero moves away.
		FX1.parent = null;
		FX1.position = skill.heroAttributes.PivotRip.position;
			
		FX1.BroadcastMessage(ACTIVATE,SendMessageOptions.DontRequireReceiver);

		if(skill.hero.layer != LayerMask.NameToLayer("Morto") && uLink.Network.isServer)
			skill.hero.rigidbody.isKinematic = false;
		
		// ocultar o heroi
		skill.heroAttributes.ActiveHeroRenderer(false);
		
		if(isTowngate){
			teleportTarget = skill.heroAttributes.behavior.Fsm.GetFsmGameObject("SpawnPoint").Value.transform.position;
		}else{
			teleportTarget = new Vector3(skill.transform.position.x, 0.5f, skill.transform.position.z);	
		}
		FX2.position = teleportTarget;
		// FX2 keeps the target's height (0.5 for a normal cast), while the hero's path is
		// flattened to y 0.
		teleportTarget.y = 0.0f;
		// Tweens a Vector3 from the hero's current position to the target, calling UpdatePosition
		// with each intermediate value.
		iTween.ValueTo(gameObject, iTween.Hash(FROM, heroTransform.position, TO, teleportTarget, TIME, movementTime, EASE_TYPE, iTween.EaseType.linear, ON_UPDATE, UPDATE_POSITION));
		// Fires at the tween's end time, and CompleteTeleport then sets the final position
		// directly rather than relying on the tween's last step.
		Invoke(COMPLETE_TELEPORT, movementTime);
		
		if(uLink.Network.isServer){
			skill.hero.GetComponent<NetInteraction_Chase>().SetChaseTarget(skill.hero.GetComponent<NetAttributesController>().target);
			skill.hero.GetComponent<NetAttributesController>().target.transform.position = heroTransform.position;
		}

	
	}
	
	private void Update(){
		
		if (!isUsed)
			return;
		
		
		// The buff timer starts only after the teleport completes, so the reset comes buffDuration
		// seconds after landing.
		if(completedTeleport){
			timeWithBuff += Time.deltaTime;
			if(timeWithBuff >= buffDuration){
				ResetScript();
			}
		}
	}
	
	private void ResetScript(){
		if(isUsed){
			isUsed = false;
			completedTeleport = false;
			myTransform.position = new Vector3(5000f,0.0f,0f);
			if(!outOfSKill){
				skill.exitSkillState = true;
			}
			
			FX1.BroadcastMessage(DEACTIVATE,SendMessageOptions.DontRequireReceiver);
			FX1.parent = myTransform;
			FX1.localPosition = disposePosition;
			
			FX2.BroadcastMessage(DEACTIVATE,SendMessageOptions.DontRequireReceiver);
			FX2.parent = myTransform;
			FX2.localPosition = disposePosition;
			
			outOfSKill = false;
			// Drops any pending SkillPass1, CompleteTeleport or ShowHero calls, so an interrupted
			// cast cannot move or show the hero later.
			CancelInvoke();
			
			skill.ResetScriptz();
			
		}else{
			// A reset without an active cast is reported as a failure instead of clearing state.
			skill.FailSKill();
		}
	}
	
}
