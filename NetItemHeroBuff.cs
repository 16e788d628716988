/*
 * Runs a one-shot buff item. StartMe caches the skill components and tints each effect renderer,
 * and ActivateSkill relies on those references. ActivateSkill shows the effects, starts the
 * player's cooldown and schedules SkillPass1 after 0.2 s. SkillPass1 applies the buff to the hero
 * on the server and schedules SkillPass2 after timeToFinish, which parks the object and calls
 * ResetScript. For example, timeToFinish 4 ends the item at 4.2 s, against a 4.35 s cooldown.
 */
using UnityEngine;

public class NetItemHeroBuff : MonoBehaviour {
	private const string PLAY				= "Play";	
	private const string ACTIVATE   		= "Activate";
	private const string SKILL_PASS_1		= "SkillPass1";
	private const string SKILL_PASS_2		= "SkillPass2";
	
	
	public Color 			FXColor;
	public Renderer[]			FX;
	
	
	private GameObject					hero;
	private NetSkill					skill;
	private NetSkillPosition 			skillPosition;
	private NetSkillTargets				skillTargets;
	
	public float 			timeToFinish;
	
	
	private int skillIndex = -1;
	

	
	private int 			team;
	private Transform		myTransform;
	
	bool					isUsed;
	
	private void StartMe() {
		skillTargets	= GetComponentInChildren<NetSkillTargets>();
		skillPosition	= GetComponentInChildren<NetSkillPosition>();
		skill			= GetComponent<NetSkill>();
		// The hero is captured once here and reused by SkillPass1.
		hero			= skill.hero;
		myTransform		= transform;
		
		foreach(Renderer fx in FX) {
			fx.material.SetColor("_TintColor",FXColor);
		}
	}
	
	public void ActivateSkill(int indexSkill) {
		if(isUsed) {
			return;
		}
		isUsed = true;
		
		skillPosition.SetPositions();
		skillPosition.SetCanUseSkill(true);
		skillTargets.SetCanUseSkill(true);
	
		foreach(Renderer fx in FX) {
			fx.enabled = true;
			// Each effect gets Play with an argument, then Activate; renderers without a receiver
			// are skipped without error.
			fx.SendMessage(PLAY,"skill_feedback_itens",SendMessageOptions.DontRequireReceiver);
			fx.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		}
		
		if(skill.heroAttributes.isPlayer) {
			skill.heroAttributes.SetCooldownItem(skill.indexSkill, timeToFinish + 0.35f);
			skill.heroAttributes.skillController.ConfirmItemActivation(skill.indexSkill);
		}
		
		Invoke(SKILL_PASS_1, 0.2f);
	}
	
	public void SkillPass1() {
		if(uLink.Network.isServer) {
			skill.ApplyEffectBuffAgent(hero);
		}
		
		skillPosition.SetPositions();
		
		Invoke(SKILL_PASS_2, timeToFinish);
		
		skill.exitSkillState = true;
	}
	
	private void SkillPass2() {
		myTransform.position = new Vector3(5000, 0, 0);
		
		skill.exitSkillState = true;
		skill.ResetScriptz();
		
		ResetScript();
	}
	
	private void ResetScript() {
		// Clearing isUsed first lets ActivateSkill run again once the reset finishes.
		isUsed = false;
		skillPosition.updatePosition = false;	
		transform.position = new Vector3(5000, 0,0);

		foreach(Renderer fx in FX) {
			fx.enabled = false;
		}
		
		
		// Cancels any pending SkillPass1 or SkillPass2.
		CancelInvoke();
	}
}
