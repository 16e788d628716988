/*
 * Runs a passive buff item. StartMe runs once, guarded by bStarted, and schedules ActivatePassive
 * after 0.3 s. ActivatePassive also calls StartMe itself when it runs first. ActivatePassive
 * enables the effects and schedules SkillPass1 0.3 s later, which applies the buff to the hero on
 * the server. There is no timed end; DeactivatePassive parks the object, hides the effects,
 * cancels pending calls and resets the skill.
 */
using UnityEngine;

public class NetItemHeroBuffPassive : MonoBehaviour {
	private const string PLAY				= "Play";	
	private const string ACTIVATE   		= "Activate";
	private const string SKILL_PASS_1		= "SkillPass1";
	private const string SKILL_PASS_2		= "SkillPass2";
	
	
	public Color 			FXColor;
	public Renderer[]			FX;
	
	

	private NetSkill					skill;
	private NetSkillPosition 			skillPosition;
	private NetSkillTargets				skillTargets;
	
	public float 			timeToFinish;
	
	
	private int skillIndex = -1;
	
	private int 			team;
	private Transform		myTransform;
	private bool			bStarted;
	
	bool					isUsed;
	
	private void StartMe() {
		if(bStarted) {
			return;
		}

		skillTargets	= GetComponentInChildren<NetSkillTargets>();
		skillPosition	= GetComponentInChildren<NetSkillPosition>();
		skill			= GetComponent<NetSkill>();
		myTransform		= transform;
		
		foreach(Renderer fx in FX) {
			// FX entries can be null here, so each use is checked.
			if(fx != null) {
				fx.material.SetColor("_TintColor",FXColor);
			}
		}
		
		bStarted = true;
		Invoke("ActivatePassive", 0.3f);
	}
	
	public void ActivatePassive() {
		if(isUsed) {
			return;
		}
		
		// Covers an ActivatePassive call that arrives before StartMe, so the cached references
		// exist.
		if(!bStarted) {
			StartMe();
		}
		
		isUsed = true;
		
		skillPosition.SetPositions();
		skillPosition.SetCanUseSkill(true);
		skillTargets.SetCanUseSkill(true);
	
		foreach(Renderer fx in FX) {
			if(fx != null) {
				fx.enabled = true;
				fx.SendMessage(PLAY,"skill_feedback_itens",SendMessageOptions.DontRequireReceiver);
				fx.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
			}
		}
		
		
		Invoke(SKILL_PASS_1, 0.3f);
	}
	
	public void SkillPass1() {
		if(uLink.Network.isServer) {
			// Reads skill.hero at the time of the call rather than caching it.
			skill.ApplyEffectBuffAgent(skill.hero);
		}
		
		skillPosition.SetPositions();
		
		skill.exitSkillState = true;
	}
	
	private void DeactivatePassive() {
		myTransform.position = new Vector3(5000, 0, 0);
		isUsed = false;
		skillPosition.updatePosition = false;	

		foreach(Renderer fx in FX) {
			if(fx != null) {
				fx.enabled = false;
			}
		}
		
		
		// Cancels any pending ActivatePassive or SkillPass1.
		CancelInvoke();
		
		skill.ResetScriptz();
	}
}
