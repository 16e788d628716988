/*
 * Runs a teleport item in three timed stages. ActivateSkill makes the hero invincible unless it
 * already was, plays animatedFX and schedules SkillPass1 after timeToActivate. SkillPass1 hides
 * the hero, chooses the destination, tweens the player's hero toward it and schedules
 * CompleteTeleport after movementTime. CompleteTeleport restores invincibility, snaps the hero to
 * the destination and shows it 0.15 s later; on the server it also applies the buff and sends the
 * Teleport RPC to the others. Update then counts buffDuration before ResetScript restores the
 * effects and sets the level cooldown.
 */
using UnityEngine;

public class NetItemTeleport : MonoBehaviour {
	
	private const string PLAY					= "Play";
	private const string ACTIVATE    			= "Activate";
	private const string DEACTIVATE				= "Deactivate";
	
	private const string SKILL_PASS_1			= "SkillPass1";
	
	private const string ON_UPDATE				= "onupdate";
	private const string ON_COMPLETE			= "oncomplete";
	private const string UPDATE_POSITION		= "UpdatePosition";
	private const string COMPLETE_TELEPORT		= "CompleteTeleport";
	private const string TIME					= "time";
	private const string DELAY					= "delay";
	private const string EASE_TYPE				= "easeType";
	private const string FROM					= "from";
	private const string TO						= "to";

	private Transform 			heroTransform;
	private NetSkill			skill;
	private NetSkillPosition 	skillPosition;
	
	/// <summary>
	/// Indexed by skill.indexLevel in ResetScript.
	/// </summary>
	public float[]			cooldowns;
	
	public Color 			FXColor;
	public Transform		FX1;
	public Transform		FX2;

	public Animation		animatedFX;
	
	/// <summary>
	/// Counted in Update from CompleteTeleport onward, not from activation.
	/// </summary>
	public float 			buffDuration = 5;
	public float 			timeToActivate = 1;
	public float 			movementTime = 0.25f;
	private int 			skillIndex;
	
	private int 			team;
	private Transform		myTransform;
	private Vector3			disposePosition;
	private bool			isUsed;
	/// <summary>
	/// Set in CompleteTeleport, so ResetScript sets exitSkillState only when the teleport never
	/// completed.
	/// </summary>
	private bool 			outOfSKill;
	private bool 			completedTeleport;
	private Vector3 		teleportTarget;
	float 					timeWithBuff;
	
	
	public bool isTowngate;
	
	/// <summary>
	/// Records whether the hero was already invincible, so CompleteTeleport clears only the
	/// invincibility this item set.
	/// </summary>
	private bool alreadyInvi;

	private bool bStarted;
	
	// Use this for initialization
	void StartMe() {
	
		if(bStarted) {
			return;
		}
		bStarted = true;
		
		skillPosition 	= GetComponentInChildren<NetSkillPosition>();
		skill		  	= GetComponent<NetSkill>();
		
		myTransform		= transform;
		heroTransform	= skill.hero.transform;
			
		// Local parking spot for FX1 and FX2 once ResetScript reparents them under this object.
		disposePosition = new Vector3(0, -6000, 0);
		
		
		if(FX1 != null) {
			FX1.GetComponentInChildren<Renderer>().material.SetColor("_TintColor", FXColor);
		}
		
		if(FX2 != null) {
			FX2.GetComponentInChildren<Renderer>().material.SetColor("_TintColor", FXColor);
		}
		
		if(animatedFX != null) {
			animatedFX.GetComponentInChildren<Renderer>().material.SetColor("_TintColor", FXColor);
		}
	}
	
	public void ActivateSkill(int indexSkill) {
		if(isUsed) {
			return;
		}
		
		isUsed = true;
		
		if(skill.heroAttributes.isPlayer) {
			skill.hero.GetComponent<NetSkillController>().itemState[indexSkill] = NetSkillController.state.Using;
		}
		
		skillIndex = indexSkill;
		skillPosition.SetPositions();

		animatedFX.Play();
		Invoke(SKILL_PASS_1, timeToActivate);
		
		if(uLink.Network.isServer) {
			// The hero is kinematic on the server during the wind-up; SkillPass1 and
			// CompleteTeleport undo this unless the hero is on the "Morto" layer.
			skill.hero.rigidbody.isKinematic = true;
		}
		
		if(skill.isPlayer) {
			skill.heroAttributes = skill.hero.GetComponent<NetAttributesController>();
			skill.heroAttributes.skillController.ConfirmItemActivation(skill.indexSkill);
			// The cooldown covers the whole run: 1 + 0.25 + 5 = 6.25 s with the default values.
			// ResetScript later replaces it with the level cooldown.
			skill.heroAttributes.SetCooldownItem(skill.indexSkill, timeToActivate + movementTime + 5.0f);
		}
		
		alreadyInvi = false;
		if(skill.heroAttributes.isInvincible) {
			alreadyInvi = true;
		}
		if(!alreadyInvi) {
			skill.heroAttributes.isInvincible = true;
		}
		
		completedTeleport = false;
		// Update counts buff time only after CompleteTeleport sets completedTeleport.
		timeWithBuff = 0;
	}
	
	private void UpdatePosition(Vector3 newPosition) {
		heroTransform.position = newPosition;
	}
	
	private void CompleteTeleport(){
		
		if(!alreadyInvi) {
			skill.heroAttributes.isInvincible = false;
		}
		alreadyInvi = false;
		
		
		if(FX2 != null) {
			FX2.BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		}
		
		
		// A normal teleport plays the skill sound on this object's audio source; a towngate plays
		// the hero's respawn audio, and only for the player.
		if(!isTowngate) {
			if(skill.sounds[0] != null) {
				AudioManager.instance.Play(audio,skill.sounds[0],false);
			}
		} else {
			if(skill.heroAttributes.isPlayer)
			{
				if (skill.heroAttributes.respawAudio != null)
				AudioManager.instance.Play(skill.heroAttributes.soundEffect,skill.heroAttributes.respawAudio,false);
				
			}
		}
		
		if(skill.hero.layer != LayerMask.NameToLayer("Morto")) {
			if(uLink.Network.isServer) {
				skill.hero.rigidbody.isKinematic = false;
			}
 		}
		
		// Re-enables the renderer that SkillPass1 hid.
		Invoke("ShowHero", 0.15f);
		
		
		
		// The snap also places heroes that had no tween (non-player) at the destination.
		heroTransform.position = teleportTarget;
		
		if(uLink.Network.isServer) {
			skill.hero.GetComponent<NetInteraction_Chase>().SetChaseTarget(skill.hero.GetComponent<NetAttributesController>().target);
			skill.hero.GetComponent<NetAttributesController>().target.transform.position = heroTransform.position;	
		}
		
		outOfSKill = true;
		skill.exitSkillState = true;
		
		completedTeleport = true;
		
		if(uLink.Network.isServer) {
			// aplica o efeito de buff no hero
			skill.ApplyEffectBuffAgent(skill.hero);
				
			// aplica o efeito de movimento em todos os clients
			uLinkExtensions.uLinkNetworkView(skill.hero).RPC("Teleport", uLink.RPCMode.Others, heroTransform.position);
		}
	}
	
	private void ShowHero() {
		skill.heroAttributes.ActiveHeroRenderer(true);
	}
	
	public void SkillPass1() {
		if(FX1 != null) {
			FX1.parent 		= null;
			FX1.position	= skill.heroAttributes.PivotRip.position;
			FX1.BroadcastMessage(ACTIVATE,SendMessageOptions.DontRequireReceiver);
		}
		
		if(skill.hero.layer != LayerMask.NameToLayer("Morto")) {
			if(uLink.Network.isServer) {
				skill.hero.rigidbody.isKinematic = false;
			}
 		}
		
		// The hero stays hidden until ShowHero runs 0.15 s after CompleteTeleport.
		skill.heroAttributes.ActiveHeroRenderer(false);
		
		// A towngate on the server goes to the spawn point; otherwise the destination is the
		// skill's current position.
		if(isTowngate && uLink.Network.isServer) {
			teleportTarget = skill.heroAttributes.spawnPoint.position;
		} else {
			teleportTarget = new Vector3(skill.transform.position.x, 0.5f , skill.transform.position.z);
		}
		
		
		
		if(FX2 != null) {
			FX2.position	= teleportTarget;
		}
		// FX2 keeps y 0.5, while the hero's destination is set to ground height.
		teleportTarget.y = 0;
		
		if(skill.heroAttributes.isPlayer) {
			// Only the player's hero is tweened; other heroes jump when CompleteTeleport runs.
			iTween.ValueTo(gameObject, iTween.Hash(FROM, heroTransform.position, TO, teleportTarget, TIME, movementTime, EASE_TYPE, iTween.EaseType.easeOutCubic, ON_UPDATE, UPDATE_POSITION));
		}
		
		// Fires together with the end of the tween, since both use movementTime.
		Invoke(COMPLETE_TELEPORT, movementTime);
		
		if(uLink.Network.isServer) {
			skill.hero.GetComponent<NetInteraction_Chase>().SetChaseTarget(skill.hero.GetComponent<NetAttributesController>().target);
			skill.hero.GetComponent<NetAttributesController>().target.transform.position = heroTransform.position;
		}
		
		if(skill.sounds[0] != null) {
			AudioManager.instance.Play(skill.heroAttributes.soundEffect ,skill.sounds[0],false);
		}
	}
	
	private void Update() {
		if(!isUsed) {
			return;
		}
		
		// With the defaults, 1 s wind-up + 0.25 s move + 5 s buff puts the reset about 6.25 s
		// after activation.
		if(completedTeleport) {
			timeWithBuff += Time.deltaTime;
			if(timeWithBuff >= buffDuration) {
				ResetScript();
			}
		}
	}
	
	private void ResetScript() {
		// If isUsed is already false, the skill is failed instead of reset.
		if(isUsed) {
			isUsed = false;
			completedTeleport = false;
			
			// cooldowns must have an entry for every indexLevel. A used-up item's slot may have been emptied when the
			// activation's cooldown ended: it is left empty for the next item.
			if(skill.heroAttributes.skillController.items[skill.indexSkill] == gameObject)
				skill.heroAttributes.SetCooldownItem(skill.indexSkill, cooldowns[skill.indexLevel]);
		
			//	reseta coisas de movimento
			myTransform.position 	= new Vector3(5000, 0, 0);
			
			if(!outOfSKill) {
				skill.exitSkillState = true;
			}
			
			if(FX1 != null) {
				FX1.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
				// Reparents and parks the effect, undoing the detachment done in SkillPass1.
				FX1.parent				= myTransform;
				FX1.localPosition		= disposePosition;
			}
			
			if(FX2 != null) {
				FX2.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
				FX2.parent			= myTransform;
				FX2.localPosition	= disposePosition;
			}
			
			outOfSKill = false;			
			
			// If the reset comes early, this cancels any pending SkillPass1, CompleteTeleport or
			// ShowHero.
			CancelInvoke();
		
			skill.ResetScriptz();
		} else {
			skill.FailSKill();
		}
	}
}
