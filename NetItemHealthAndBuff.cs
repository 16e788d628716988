/*
 * Applies a one-shot health and buff effect in an area. ActivateSkill places the area, enables and
 * activates the FX1 and FX2 renderers, and schedules SkillPass1 after delayToActivate and
 * SkillPass2 after timeToFinish + delayToActivate. SkillPass1 re-places the area and applies the
 * skill's current and buff effects once. SkillPass2 moves the object away and resets the skill and
 * this script.
 */
using UnityEngine;

public class NetItemHealthAndBuff : MonoBehaviour {
	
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
		
	bool isUsed;
		
	NetSkill skill;
	NetSkillPosition skillPosition;
	NetSkillTargets skillTargets;
	
	public Color FXColor;
	public Renderer FX1;
	public Renderer FX2;
	public Transform areaFX;
	
	public float delayToActivate = 0.25f;
	
	public float areaFXScalingTime = 0.3f;
	public float timeToFinish;

	int skillIndex = -1;

	Transform myTransform;
	
	void StartMe () {

		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();
		skill = GetComponent<NetSkill>();
		myTransform = transform;
		
		if (FX1 != null) {
			// Tints through the shader's _TintColor property; Renderer.material gives this
			// renderer its own material instance.
			FX1.material.SetColor("_TintColor", FXColor);	
		}
		if (FX2 != null) {
			FX2.material.SetColor("_TintColor", FXColor);	
		}

		if (areaFX != null) {
			areaFX.GetComponentInChildren<Renderer>().material.SetColor("_TintColor", FXColor);	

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
		
		// delayToActivate shifts both steps, so the effect still lasts timeToFinish after it
		// starts.
		Invoke(SKILL_PASS_1, delayToActivate);
		Invoke(SKILL_PASS_2, timeToFinish + delayToActivate);

		skill.exitSkillState = true;

		// FX1 and FX2 are optional, as in StartMe.
		if (FX1 != null) {
			FX1.enabled = true;
			FX1.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		}
		if (FX2 != null) {
			FX2.enabled = true;
			FX2.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		}

		if (skill.heroAttributes.isPlayer) {
			
			// Example: timeToFinish 5 and delayToActivate 0.25 give a cooldown of 6.25 s.
			skill.heroAttributes.SetCooldownItem(skill.indexSkill, timeToFinish + delayToActivate + 1.0f);	
			skill.heroAttributes.skillController.ConfirmItemActivation(skill.indexSkill);
		}
		
	}
	
	void UpdateValue (Vector3 newValue) {
		areaFX.localScale = newValue;
	}
	
	
	public void SkillPass1 () {
		
		// Skipped if a reset has already cleared isUsed.
		if (isUsed) {
			skillPosition.SetPositions();
			if (FX2 != null) {
				FX2.enabled = true;
				FX2.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
			}
			// Applied once; no repeat is scheduled here.
			skill.ApplyEffectCurrent();
			skill.ApplyEffectBuff();
		}
	}
	
	void SkillPass2 () {
		
		myTransform.position = new Vector3(5000, 0, 0);
		skill.exitSkillState = true;
		skill.ResetScriptz();
		ResetScript();
	}

	void ResetScript () {
		
		skillPosition.updatePosition = false;
		transform.position = new Vector3(5000, 0, 0);
		if (FX1 != null) {
			FX1.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		}
		if (FX2 != null) {
			FX2.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		}
		
		// Cancels a pending SkillPass1 if the reset comes first, so no effect lands after it.
		CancelInvoke();
		isUsed = false;
	}	
}
