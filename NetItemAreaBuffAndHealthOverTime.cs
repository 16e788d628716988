/*
 * Runs an area effect that ticks on the server. ActivateSkill places the area, emits every child
 * particle emitter, plays the first skill sound and grows the area visual. SkillPass1 then fires
 * after 0.2 s and reschedules itself every second, applying the skill's effect on each tick while
 * isUsed holds. SkillPass2, scheduled for timeToFinish + 0.25 s, resets the skill and this script,
 * and the CancelInvoke in ResetScript ends the ticking. SetTarget and UnsetTarget attach and
 * recall per-unit visuals as units enter and leave, and StartMe must run first to cache components
 * and team layers.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class NetItemAreaBuffAndHealthOverTime : MonoBehaviour {
	
	const string PLAY = "Play";
	const string ACTIVATE = "Activate";
	const string DEACTIVATE = "Deactivate";
	const string SKILL_PASS_1 = "SkillPass1";
	const string SKILL_PASS_2 = "SkillPass2";
	const string ON_UPDATE = "onupdate";
	const string ON_COMPLETE = "oncomplete";
	const string UPDATE_VALUE = "UpdateValue";
	const string COMPLETE_TWEEN = "CompleteTween";
	const string TIME = "time";
	const string DELAY = "delay";
	const string EASE_TYPE = "easeType";	
	const string FROM = "from";
	const string TO = "to";

	GameObject hero;

	bool isUsed;
	
	int skillIndex = -1;
	
	NetSkill skill; 

	NetSkillPosition skillPosition;
	NetSkillTargets skillTargets;
	
	public Color FXColor;

	public List<Transform> FXTargets = new List<Transform> ();
	public Transform areaFX;
	
	int fxIndex;
	
	public float areaFXScalingTime = 0.3f;
	public float timeToFinish;
	
	Vector3 disposePosition;
	Vector3 skillArea;
	int team;

	Transform myTransform;

	bool affectEnemies;
	bool affectAllies;

	int enemyLayer;
	int allyLayer;

	/// <summary>
	/// Child emitters are collected once in StartMe and fired together on activation.
	/// </summary>
	ParticleEmitter[] particles;
	Transform otherParent;
	
	List<Transform> lstTargets = new List<Transform>();

	void StartMe () {

		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();
		skillArea = skillPosition.transform.localScale;
		
		foreach (NetSkillEffect effect in GetComponentsInChildren<NetSkillEffect>()) {
			if (effect.targetType == NetSkillEffect.typeTarget.AllyTeam){
				affectAllies = true;
			} else if (effect.targetType == NetSkillEffect.typeTarget.EnemyTeam) {
				affectEnemies = true;
			}
		}
		
		skill = GetComponent<NetSkill>();	
		hero = skill.hero;

		myTransform = transform;
		
		disposePosition = new Vector3(0,-5000,0);
		
		foreach (Transform FX in FXTargets) {
			FX.GetComponentInChildren<Renderer>().material.SetColor("_TintColor", FXColor);	
		}

		if (areaFX != null) {
			areaFX.GetComponentInChildren<Renderer>().material.SetColor("_TintColor", FXColor);	

		}
		
		particles = GetComponentsInChildren<ParticleEmitter>();
		
		if (particles != null) {
			if (particles.Length > 0) {
				foreach (ParticleEmitter particle in particles) {
					// Matches by object name: the emitter named "acid ground" gets a fixed
					// particle lifetime of timeToFinish, so its particles last as long as the
					// effect.
					if (particle.name == "acid ground") {
						particle.maxEnergy = timeToFinish;
						particle.minEnergy = timeToFinish;
					}
				}
			}
		}
		
		allyLayer = hero.layer;
		if (allyLayer == LayerMask.NameToLayer("BlueSide")) {
			enemyLayer = LayerMask.NameToLayer("RedSide");
		} else {
			enemyLayer = LayerMask.NameToLayer("BlueSide");	
		}
	}
		
	public void ActivateSkill (int indexSkill) {
		
		if (isUsed) {
			return;
		}
		skillIndex = indexSkill;
		isUsed = true;
		skillTargets.SetCanUseSkill(true);
		skillPosition.SetPositions();

		// Example: timeToFinish 3 gives ticks at 0.2, 1.2, 2.2 and 3.2 s before SkillPass2 at 3.25
		// s cancels the chain.
		Invoke(SKILL_PASS_1, 0.2f);
		
		if (particles != null) {
			if (particles.Length > 0) {
				foreach (ParticleEmitter particle in particles) {
					particle.Emit();
				}
			}
		}
		
		if (skill.sounds.Length > 0) {
			AudioManager.instance.Play(skill.sounds[0]);
		}
		
		Invoke(SKILL_PASS_2, timeToFinish + 0.25f);
		
		skill.exitSkillState = true;

		if (areaFX != null) {
			// Resets to zero scale so the tween below grows from nothing even after an earlier
			// use.
			areaFX.localScale = Vector3.zero;
		}
		
		if (skill.heroAttributes.isPlayer) {
			
			skill.heroAttributes.skillController.ConfirmItemActivation(skill.indexSkill);
			// The cooldown outlasts the effect by 0.75 s (timeToFinish + 1.0, against a reset at
			// timeToFinish + 0.25).
			skill.heroAttributes.SetCooldownItem(skill.indexSkill, timeToFinish + 1.0f);	
		}
		if (areaFX != null) {
			iTween.ValueTo (gameObject, iTween.Hash (FROM, Vector3.zero, 
				TO, skillArea, 
				TIME, areaFXScalingTime,
				EASE_TYPE, iTween.EaseType.linear,
				ON_UPDATE, UPDATE_VALUE));
		}
	}
	
	void UpdateValue (Vector3 newValue) {
		areaFX.localScale = newValue;
	}
	
	public void SkillPass1 () {
			
		// A tick that arrives after ResetScript has cleared isUsed does nothing and schedules
		// nothing.
		if (isUsed) {
			
			
			skillPosition.SetPositions();
			
			// Only the server applies the effect; clients only re-place the area.
			if (uLink.Network.isServer) {
				skill.ApplyEffectCurrent();	
			}
			
			// Rescheduling itself makes this the periodic tick; it stops only through CancelInvoke
			// in ResetScript.
			Invoke(SKILL_PASS_1, 1.0f);
		}
	}
	
	
	void SkillPass2 () {
		
		myTransform.position = new Vector3(5000, 0, 0);
		skill.exitSkillState = true;
		skill.ResetScriptz();
		ResetScript();
	}
	
	public void SetTarget (Transform targ) {
		
		if ( (targ.gameObject.layer == allyLayer && affectAllies) || (targ.gameObject.layer == enemyLayer && affectEnemies) ) {
			// A unit is listed at most once, so a single UnsetTarget call removes it.
			if (!lstTargets.Contains(targ)) {
				lstTargets.Add(targ);	
			}
			// Visuals are handed out round-robin through fxIndex; once all are in use, the next
			// target takes one from an earlier unit.
			if (FXTargets.Count > 0) {
				FXTargets[fxIndex].parent = targ;
				FXTargets[fxIndex].localPosition = Vector3.zero;
				FXTargets[fxIndex].BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
				fxIndex++;
				if (fxIndex >= FXTargets.Count) {
					fxIndex = 0;
				}
			}
		}
	}
	
	public void UnsetTarget (Transform targ) {
		
		if (lstTargets.Contains(targ)) {
			lstTargets.Remove(targ);	
		}
		
		foreach (Transform FX in FXTargets) {
			otherParent = FX.parent;
			if (otherParent != myTransform) {
				// A visual on a unit that has left lstTargets is returned here, deactivated and
				// parked at disposePosition; visuals on listed units stay.
				if (!lstTargets.Contains(otherParent)) {
					FX.parent = myTransform;
					FX.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
					FX.position = disposePosition;
				}
				
			}
		}
	}
	
	void ResetScript () {

		skillPosition.updatePosition = false;
		transform.position = new Vector3(5000, 0, 0);
		
		lstTargets.Clear();
		foreach (Transform FX in FXTargets) {
			FX.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			FX.parent = myTransform;
			FX.localPosition = Vector3.zero;
		}
		
		// Cancels the pending tick and any other Invoke before isUsed is cleared.
		CancelInvoke();
		isUsed = false;
	}	
}
