/*
 * Changes the health of every matching unit or structure in the scene in repeated waves.
 * ActivateSkill places the area, shakes the camera if asked, starts the sound and schedules
 * SkillPass1 after 0.2 s. SkillPass1 scans all NetAttributesController objects once and fills
 * affectedUnits by team and kind. SkillPass2 then applies the health value to each of them and
 * re-invokes itself every effectInterval until the count is passed. SkillPass3 resets the skill,
 * and ResetScript clears the list, parks the pooled effects and stops the sound; StartMe must run
 * first to set the layers, the health value and the effect pool.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class NetItemEarthquake : MonoBehaviour {
	
	const string PLAY = "Play";
	const string ACTIVATE = "Activate";
	const string DEACTIVATE = "Deactivate";
	const string SKILL_PASS_1 = "SkillPass1";
	const string SKILL_PASS_2 = "SkillPass2";
	const string SKILL_PASS_3 = "SkillPass3";
	const string ON_UPDATE = "onupdate";
	const string ON_COMPLETE = "oncomplete";
	const string UPDATE_VALUE = "UpdateValue";
	const string COMPLETE_TWEEN = "CompleteTween";
	const string TIME = "time";
	const string DELAY = "delay";
	const string EASE_TYPE = "easeType";	
	const string FROM = "from";
	const string TO = "to";

	int skillIndex = -1;
	
	NetSkill skill;
	NetSkillPosition skillPosition;
	NetSkillTargets skillTargets;

	bool affectEnemies;
	bool affectAllies;

	int enemyLayer;
	int enemyStructures;
	int allyLayer;
	int allyStructures;
	
	public bool affectStructures;
	public bool affectUnits;
	public bool shakeCamera;

	/// <summary>
	/// SkillPass2 runs effectTimes + 1 times in all (see the example there).
	/// </summary>
	public int effectTimes = 1;
	public float effectInterval = 1.0f;
	public Transform affectedEffectPrefab;
	public List<Transform> affectedEffects = new List<Transform>();
	int effectedTimes;
	
	int damage;

	Vector3 disposePosition;
	public bool playSoundInLoop = true;
	bool isUsed;
		
	List<NetAttributesController> affectedUnits = new List<NetAttributesController>();
		
	void StartMe () {

		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();
		skill = GetComponent<NetSkill>();

		allyLayer =  skill.hero.layer;
		if (allyLayer == LayerMask.NameToLayer("BlueSide")) {
			enemyLayer = LayerMask.NameToLayer("RedSide");
			enemyStructures = LayerMask.NameToLayer("RedStructures");
			allyStructures = LayerMask.NameToLayer("BlueStructures");
		} else {
			enemyLayer = LayerMask.NameToLayer("BlueSide");
			enemyStructures = LayerMask.NameToLayer("BlueStructures");
			allyStructures = LayerMask.NameToLayer("RedStructures");
		}

		disposePosition = new Vector3(5000, -5000, 5000);

		if (affectedEffectPrefab != null) {
			// Pool of 8 effect copies, reused round-robin; with more than 8 targets, later units
			// take copies already placed on earlier ones.
			for (int i = 0; i < 8; i++) {
				affectedEffects.Add((Transform)Instantiate(affectedEffectPrefab, disposePosition, Quaternion.identity));
			}
		}
		
		foreach (NetSkillEffect effect in GetComponentsInChildren<NetSkillEffect>()) {
			if (effect.targetType == NetSkillEffect.typeTarget.AllyTeam){
				affectAllies = true;
			} else if (effect.targetType == NetSkillEffect.typeTarget.EnemyTeam) {
				affectEnemies = true;
			}
			
			// Each effect with enough levels overwrites damage, so the last such effect in child
			// order decides the value, rounded to the nearest integer.
			if (effect.effectHealthValue.Length > skill.indexLevel) {
				damage = Mathf.RoundToInt(effect.effectHealthValue[skill.indexLevel]);
			}
			
		}
	}
		
	public void ActivateSkill (int indexSkill) {
			
		if (isUsed) {
			return;
		}
		isUsed = true;
		skillIndex = indexSkill;
		skillTargets.SetCanUseSkill(true);
		skillPosition.SetPositions();

		Invoke(SKILL_PASS_1, 0.2f);
		
		skill.exitSkillState = true;
		
		if (skill.heroAttributes.isPlayer) {
			skill.heroAttributes.skillController.ConfirmItemActivation(skill.indexSkill);
			// Example: effectTimes 3 and effectInterval 1 give a cooldown of 4.5 s.
			skill.heroAttributes.SetCooldownItem(skill.indexSkill, (effectTimes * effectInterval) + 1.5f);
		}
		
		if (shakeCamera) {
			ShakePosition();
		}
		
		// The sound runs until ResetScript stops it.
		AudioManager.instance.Play(skillPosition.audio, playSoundInLoop, true);
	}

	public void SkillPass1 () {
	
		// Scans every NetAttributesController in the scene, not only those in the area; selection
		// below is by layer alone.
		NetAttributesController[] units = FindObjectsOfType(typeof(NetAttributesController)) as NetAttributesController[];
		
		foreach (NetAttributesController unit in units) {
			
			// With both affectUnits and affectStructures set, both the units and the structures of
			// the team are added.
			if (affectAllies) {
				if (affectUnits && unit.gameObject.layer == allyLayer) {
					affectedUnits.Add(unit);
				}
				if (affectStructures && unit.gameObject.layer == allyStructures) {
					affectedUnits.Add(unit);
				}	
			}
			
			if (affectEnemies) {
				if (affectUnits && unit.gameObject.layer == enemyLayer) {
					affectedUnits.Add(unit);
				}
				if (affectStructures && unit.gameObject.layer == enemyStructures) {
					affectedUnits.Add(unit);
					
				}
			}
			
			
		}
		
		SkillPass2();
			
	}
	
	void SkillPass2 () {
	
		if (affectedEffects.Count > 0) {
			
			int count = 0;
			foreach (NetAttributesController unit in affectedUnits) {
			
				// Wraps the pool index so that units beyond the pool size reuse copies from the
				// start.
				if (count >= affectedEffects.Count) {
					count = 0;
				}
				
				if (uLink.Network.isServer) {
					// Only the server changes health; clients still place the effect copies.
					unit.SetCurrentHealth(damage, skill.heroAttributes.matchIndex, true, false);
				}
				
				affectedEffects[count].parent = unit.transform;
				affectedEffects[count].localPosition = Vector3.zero;
				affectedEffects[count].BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
				
				
				count++;
			}
		} else {
		
			if (uLink.Network.isServer) {
				foreach (NetAttributesController unit in affectedUnits) {
					unit.SetCurrentHealth(damage, skill.heroAttributes.matchIndex, true, false);
				}		
			}
			
		}
		
		effectedTimes++;
		
		// Example: with effectTimes 1, the first pass from SkillPass1 reaches count 1 and repeats,
		// and the second pass after effectInterval reaches 2 and finishes, so health changes
		// twice.
		if (effectedTimes <= effectTimes) {
			// Repeats use effectInterval as the delay.
			Invoke(SKILL_PASS_2, effectInterval);
		} else {
			SkillPass3();
		}
	}
	
	void SkillPass3 () {

		skill.ResetScriptz();
		ResetScript();
	}
	
	void ShakePosition () {
        // The shake lasts effectInterval * effectTimes + 0.5 s; with 1 and 3 that is 3.5 s.
        iTween.ShakePosition (Camera.main.gameObject, iTween.Hash ("x", 2, "y", 2, "z", 2, TIME, (effectInterval * effectTimes) + 0.5f));
        iTween.ShakeRotation (Camera.main.gameObject, iTween.Hash ("x", 2, "y", 2, "z", 2, TIME, (effectInterval * effectTimes) + 0.5f));
	}
	
	void ResetScript () {
		
		isUsed = false;
		CancelInvoke();
		AudioManager.instance.Stop(skillPosition.audio, false);
		skillPosition.updatePosition = false;
		transform.position = new Vector3(5000, 0, 0);
		skill.exitSkillState = true;
		
		// Returns each copy under this object, using disposePosition as a local offset, then
		// deactivates it.
		foreach (Transform part in affectedEffects) {
			part.parent = transform;
			part.localPosition = disposePosition;
			part.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		}
		
		// Clearing here matters because SkillPass1 only adds; without it, the next use would hit
		// the old units again.
		affectedUnits.Clear();
		effectedTimes = 0;
		
	}
	
}
