/*
 * Runs a timed area item. ActivateSkill enables the effects, grows the area visual and schedules
 * SkillPass1 after 0.2 s and SkillPass2 after timeToFinish + 0.25 s. SkillPass1 reschedules itself
 * every second while isUsed holds, and on the server it applies the skill's current effect each
 * time, which gives a repeating tick. SkillPass2 parks the object, and ResetScript's CancelInvoke
 * stops the tick loop. For example, timeToFinish 3 gives ticks at 0.2, 1.2, 2.2 and 3.2 s, then a
 * reset at 3.25 s.
 */
using UnityEngine;

public class NetItemHealthOverTime : MonoBehaviour {

	private const string PLAY 			= "Play";
	private const string ACTIVATE    	= "Activate";
	
	private const string SKILL_PASS_1	= "SkillPass1";
	private const string SKILL_PASS_2	= "SkillPass2";

	private const string ON_UPDATE		= "onupdate";
	private const string ON_COMPLETE	= "oncomplete";
	private const string UPDATE_VALUE	= "UpdateValue";
	private const string COMPLETE_TWEEN	= "CompleteTween";
	private const string TIME			= "time";
	private const string DELAY			= "delay";
	private const string EASE_TYPE		= "easeType";
	private const string FROM			= "from";
	private const string TO				= "to";

	
	private bool				isUsed;
	private NetSkill			skill;
	private NetSkillPosition 	skillPosition;
	private NetSkillTargets		skillTargets;
	
	
	
	public Color 			FXColor;
	public Renderer 		FX1;
	public Renderer 		FX2;
	public Transform 		areaFX;
	public float 			areaFXScalingTime = 0.3f;
	public float 			timeToFinish;

	
	private int 			team;
	private Vector3 		skillArea;
	private Transform		myTransform;


	// Use this for initialization
	void Start() {
		skillTargets	= GetComponentInChildren<NetSkillTargets>();
		skillPosition	= GetComponentInChildren<NetSkillPosition>();
		// The child's local scale is the full size the area visual grows to in ActivateSkill.
		skillArea 		= skillPosition.transform.localScale;
		skill 			= GetComponent<NetSkill>();
		
		myTransform 	= transform;
		
		if(FX1 != null) {
			// Tints the effect through the shader's "_TintColor" property.
			FX1.material.SetColor("_TintColor", FXColor);
		}
		
		if(FX2 != null) {
			FX2.material.SetColor("_TintColor", FXColor);
		}
		
		if(areaFX != null) {
			areaFX.GetComponentInChildren<Renderer>().material.SetColor("_TintColor", FXColor);
		}
	}
	

	public void ActivateSkill(int indexSkill) {
		// Blocks re-activation until ResetScript clears isUsed.
		if(isUsed) {
			return;
		}
		
		isUsed	= true;
		
		skillTargets.SetCanUseSkill(true);
		skillPosition.SetPositions();
		
		Invoke(SKILL_PASS_1, 0.2f);
		Invoke(SKILL_PASS_2, timeToFinish + 0.25f);
		

		skill.exitSkillState = true;
		// FX1 and FX2 are optional, as in Start.
		if(FX1 != null) {
			FX1.enabled = true;
			FX1.SendMessage(ACTIVATE,SendMessageOptions.DontRequireReceiver);
		}
		if(FX2 != null) {
			FX2.enabled = true;
			FX2.SendMessage(ACTIVATE,SendMessageOptions.DontRequireReceiver);
		}

		if(skill.heroAttributes.isPlayer) {
			skill.heroAttributes.skillController.ConfirmItemActivation(skill.indexSkill);
			// The cooldown runs 0.1 s past the reset: with timeToFinish 3, the reset comes at 3.25
			// s and the cooldown ends at 3.35 s.
			skill.heroAttributes.SetCooldownItem(skill.indexSkill, timeToFinish + 0.35f);
		}
		
		if(areaFX != null) {
			// iTween interpolates from zero to skillArea over areaFXScalingTime, passing each
			// value to UpdateValue, which sets the area's scale.
			iTween.ValueTo(gameObject, iTween.Hash(FROM, Vector3.zero, TO, skillArea, TIME, areaFXScalingTime, EASE_TYPE, iTween.EaseType.easeOutCubic, ON_UPDATE, UPDATE_VALUE));
		}
	}
	
	private void UpdateValue(Vector3 newValue) {
		areaFX.localScale = newValue;
	}
	
	public void SkillPass1() {
		if(isUsed) {
			
			skillPosition.SetPositions();
			
			
			if(FX2 != null) {
				FX2.enabled = true;
				FX2.SendMessage("Activate",SendMessageOptions.DontRequireReceiver);
			}
			
			if(uLink.Network.isServer) {
				skill.ApplyEffectCurrent();
			}
			
			// Schedules the next tick; the loop continues until CancelInvoke in ResetScript stops
			// it.
			Invoke(SKILL_PASS_1, 1);
		}
	}
	
	private void SkillPass2() {
		myTransform.position = new Vector3(5000, 0, 0);

		skill.exitSkillState = true;
		skill.ResetScriptz();
		
		ResetScript();
	}
	
	private void ResetScript() {
		skillPosition.updatePosition = false;	
		transform.position = new Vector3(5000, 0,0);

		if(FX1 != null) {
			FX1.enabled = false;
		}
		if(FX2 != null) {
			FX2.enabled = false;
		}
		
		
		// Cancels the pending SkillPass1, which would otherwise keep rescheduling itself.
		CancelInvoke();
	
		isUsed = false;
	}
}
