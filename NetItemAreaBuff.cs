/*
 * Runs a timed area effect around the hero. ActivateSkill places the area, grows the area visual
 * from zero to the area's scale, and schedules SkillPass1 to re-place the area after 0.2 s and
 * SkillPass2 to tear everything down after timeToFinish + 0.25 s. While the effect is active,
 * SetTarget and UnsetTarget are called per unit to attach or recall the target visuals, and
 * lstTargets records the marked units. StartMe must run first, because it caches the components,
 * team layers and ally/enemy flags that the other methods read.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class NetItemAreaBuff : MonoBehaviour {
	
	const string PLAY = "Play";
	const string ACTIVATE = "Activate";
	const string DEACTIVATE = "Deactivate";
	/// <summary>
	/// Invoke looks these up by method name, so renaming SkillPass1 or SkillPass2 would stop the
	/// timers without any error.
	/// </summary>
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


	int skillIndex = -1;
	
	NetSkill skill;
	NetSkillPosition skillPosition;
	NetSkillTargets skillTargets;
	
	public Color FXColor;
	public Transform FX1;
	public List<Transform> FXTargets = new List<Transform> ();
	public Transform areaFX;
	
	/// <summary>
	/// Next FXTargets slot to hand out; it wraps to 0, so with 3 visuals the fourth target takes
	/// the visual from the first.
	/// </summary>
	int fxIndex;
	
	public float areaFXScalingTime = 0.3f;
	public float timeToFinish;
	
	Vector3 disposePosition;
	int team;

	Vector3 skillArea;
	Transform myTransform;

	bool affectEnemies;
	bool affectAllies;

	int enemyLayer;
	int allyLayer;

	bool isUsed;
	Transform otherParent;

	List<Transform> lstTargets = new List<Transform>();
	
	void StartMe () {

		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();
		skillArea = skillPosition.transform.localScale;
		skill = GetComponent<NetSkill>();
		myTransform = transform;
		
		foreach (NetSkillEffect effect in GetComponentsInChildren<NetSkillEffect>()) {
			// Only the two team kinds set a flag; if no effect targets a team, both flags stay
			// false and SetTarget marks nobody.
			if (effect.targetType == NetSkillEffect.typeTarget.AllyTeam){
				affectAllies = true;
			} else if (effect.targetType == NetSkillEffect.typeTarget.EnemyTeam) {
				affectEnemies = true;
			}
		}
		
		disposePosition = new Vector3(0,-5000,0);
		
		if (FX1 != null) {
			FX1.GetComponentInChildren<Renderer>().material.SetColor("_TintColor", FXColor);	
		}

		foreach (Transform FX in FXTargets) {
			FX.GetComponentInChildren<Renderer>().material.SetColor("_TintColor", FXColor);	
		}
		if (areaFX != null) {
			areaFX.GetComponentInChildren<Renderer>().material.SetColor("_TintColor", FXColor);	
		}
		
		allyLayer = skill.hero.layer;
		// Any layer other than BlueSide counts as red, so the enemy layer is the opposite side.
		if (allyLayer == LayerMask.NameToLayer("BlueSide")) {
			enemyLayer = LayerMask.NameToLayer("RedSide");
		} else {
			enemyLayer = LayerMask.NameToLayer("BlueSide");
		}
	}
		
	public void ActivateSkill (int indexSkill) {
		
		// A second activation is ignored until ResetScript clears isUsed.
		if (isUsed) {
			return;
		}
		isUsed = true;
		skillIndex = indexSkill;
		
		skillTargets.SetCanUseSkill(true);
		skillPosition.SetPositions();
		
		Invoke(SKILL_PASS_1, 0.2f);
		// Example: timeToFinish 5 resets at 5.25 s, while the cooldown set below lasts 5.35 s.
		Invoke(SKILL_PASS_2, timeToFinish + 0.25f);
		
		skill.exitSkillState = true;
		
		if (FX1 != null) {
			// Parents the caster visual to the hero so it follows the hero until ResetScript takes
			// it back.
			FX1.parent = skill.hero.transform;
			FX1.localPosition = Vector3.zero;
		}
		
		if (skill.heroAttributes.isPlayer) {
			skill.heroAttributes.skillController.ConfirmItemActivation(skill.indexSkill);
			skill.heroAttributes.SetCooldownItem(skill.indexSkill, timeToFinish + 0.35f);	
		}
		
		if (FX1 != null) {
			FX1.BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		}
		
		if (areaFX != null) {
			// iTween calls UpdateValue by name each frame with the interpolated scale, growing
			// areaFX linearly over areaFXScalingTime.
			iTween.ValueTo (gameObject, iTween.Hash (FROM, Vector3.zero, 
			TO, skillArea, 
			TIME, areaFXScalingTime,
			EASE_TYPE, iTween.EaseType.linear,
			ON_UPDATE, UPDATE_VALUE));
		}
		
	}
	
	void UpdateValue(Vector3 newValue) {
		areaFX.localScale = newValue;
	}
	
	public void SkillPass1 () {
		
		skillPosition.SetPositions();
	}
	
	void SkillPass2 () {
		
		skill.ResetScriptz();
		ResetScript();
	}
	
	public void SetTarget (Transform targ) {
		// Only units on the layer of an affected team are marked; with an empty FXTargets nothing
		// is recorded in lstTargets.
		if ( (targ.gameObject.layer == allyLayer && affectAllies) || (targ.gameObject.layer == enemyLayer && affectEnemies) ) {
			if (FXTargets.Count > 0) {
				FXTargets[fxIndex].parent = targ;
				FXTargets[fxIndex].localPosition = Vector3.zero;
				FXTargets[fxIndex].BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
				lstTargets.Add(targ);
				fxIndex++;
				if (fxIndex >= FXTargets.Count) {
					fxIndex = 0;
				}
			}
		}
	}
	
	public void UnsetTarget (Transform targ) {
		
		// Removes the unit first, so the loop below sees it as gone and recalls the visual
		// parented to it.
		lstTargets.Remove(targ);

		foreach (Transform FX in FXTargets) {
			otherParent = FX.parent;
			// Visuals still parented here are idle; those on a unit still in lstTargets stay
			// attached.
			if (otherParent != myTransform) {
				if (!lstTargets.Contains(otherParent)) {
					FX.parent = myTransform;
					FX.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
					// Sets the world position, whereas ResetScript zeroes the local position.
					FX.position = disposePosition;
				}
			}
		}
	}

	void ResetScript () {
		
		isUsed = false;
		// Stops pending SkillPass1 and SkillPass2 calls so that a reset in mid-effect cannot fire
		// them later.
		CancelInvoke();
		skillPosition.updatePosition = false;
		transform.position = new Vector3(5000, 0, 0);
		skill.exitSkillState = true;
		// Overrides the (5000,0,0) set just above, so the object ends at disposePosition.
		myTransform.position = disposePosition;
		
		if (FX1 != null) {
			FX1.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			
			FX1.parent = myTransform;
		}
		// areaFX is optional, as in ActivateSkill.
		if (areaFX != null) {
			areaFX.localScale = Vector3.zero;
		}
		lstTargets.Clear();

		// Pulls every target visual back under this object, whichever unit held it.
		foreach (Transform FX in FXTargets) {
			FX.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			FX.parent = myTransform;
			FX.localPosition = Vector3.zero;
		}
	}
}
