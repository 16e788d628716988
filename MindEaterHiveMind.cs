/*
 * Runs a timed "hive mind" skill that marks allies, the same side as the hero, with eye effects.
 * It shares its flow with the devour skill: StartMe caches parts once, ActivateSkill starts the
 * brain and rays and marks the slot as Using, and Update fires one-shot steps. These steps release
 * the skill state at 0.5 s, hide the brain after three clip lengths and reset at 0.5 s plus
 * effectDuration. A second sound starts at the first step and is stopped on reset if it is still
 * playing on the hero.
 */
using UnityEngine;

public class MindEaterHiveMind : MonoBehaviour {

	// GENERAL
	const string ACTIVATE = "Activate";
	const string DEACTIVATE = "Deactivate";
	
	// infos
	GameObject hero;
	NetSkill skill;
	NetSkillPosition skillPosition;
	NetSkillTargets skillTargets;
	
	public float[] cooldown;
	
	// SKILL
	// vars
	int skillIndex = -1;
	Vector3 disposePosition;
	// effects
	Animation brain;
	Renderer rays;
	// IMPORTANT Materials
	public Material brainMaterial, raysMaterial;
	// Time
	float timeToPass1 = .5f;
	/// <summary>
	/// A single duration with no per-level array, so the reset comes at 0.5 + effectDuration
	/// seconds, for example 3.5 s when it is 3.
	/// </summary>
	public float effectDuration;
	float animDuration;
	// Targets
	public Transform[] mindEyes;
	Vector3 mindEyesScale;
	/// <summary>
	/// Next eye slot; past the end it wraps to 0 and takes that eye from its current ally.
	/// </summary>
	int eyeIndex;
	
	Transform pivot;
	Vector3 offset;
	bool bStarted;
	NetAttributesController heroAttributes;

	bool didPass1, didPass2, didDeactivateBrain;
	
	float timeToSkill;
	bool isUsed;
	
	void StartMe() {
		if (!bStarted) {
			bStarted = true; // evitar iniciar o objeto mais de uma vez
			
			disposePosition = new Vector3(0, -5000, 0);
			
			// pegando script SkillTargets
			skillTargets = GetComponentInChildren<NetSkillTargets>();
			skillPosition = GetComponentInChildren<NetSkillPosition>();
			skillPosition.audio.dopplerLevel = 1;
			skillPosition.audio.minDistance = 3;
			skillPosition.audio.maxDistance = 22;
			skill = GetComponent<NetSkill>();
			hero = skill.hero;
			heroAttributes = hero.GetComponent<NetAttributesController>();
			brain = hero.transform.FindChild("Graphics/root/brain").GetComponent<Animation>();
			rays = hero.transform.FindChild("Graphics/root/rays").GetComponent<Renderer>();
			// Three clip lengths, so a 0.8 s clip hides the brain at 2.4 s.
			animDuration = brain.GetClip("cerebro_alpha").length * 3;		
			mindEyesScale = mindEyes[0].localScale;
		}
	}
	
	void ActivateSkill(int indexSkill) {
		if (isUsed) { return; }
		if (indexSkill != skill.indexSkill) { return; }
		hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
		timeToSkill = 0;	
		didPass1 = false;
		didPass2 = false;
		didDeactivateBrain = false;
		isUsed = true;
		skillIndex = indexSkill;
		
		// set lançamento da skill
		skillTargets.SetCanUseSkill(true);
		skillPosition.SetPositions();
		hero.transform.LookAt(skillPosition.tmpLocation);
		// efeito cerebro
		rays.material = raysMaterial;
		rays.SendMessage("SetMaterial", raysMaterial, SendMessageOptions.DontRequireReceiver);
		rays.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		brain.renderer.material = brainMaterial;
		brain.renderer.enabled = true;
		brain.Stop();
		brain.Play("cerebro_alpha");
		// soms
		if(skill.sounds[0] != null) {
			// The first sound plays on the hero's own sound source rather than at the skill
			// position.
			AudioManager.instance.Play(heroAttributes.soundEffect, skill.sounds[0], false);
		}
	}
	
	void Update() {
		if (isUsed) {
			timeToSkill += Time.deltaTime;
			if (timeToSkill > timeToPass1 && !didPass1) {
				SkillPass1();
			}
			if (timeToSkill > animDuration && !didDeactivateBrain) {
				DeactivateBrain();
			}
			if (timeToSkill > 0.5f + effectDuration && !didPass2) {
				SkillPass2();
			}
		}
	}
	
	void SkillPass1() {
		didPass1 = true;
		if (skill.sounds[1] != null) {
			// The second sound starts with a final argument of true, and ResetScript stops it only
			// if it is still the hero's current clip.
			AudioManager.instance.Play(skill.heroAttributes.soundEffect, skill.sounds[1], true);
		}
		pivot = null;
		skill.exitSkillState = true;
	}	
	
	void SetTarget(Transform target) {
		// Only targets on the hero's layer, meaning allies, receive an eye.
		if (target.gameObject.layer != skill.hero.layer) {
			return; // retorna se nao for aliado	
		}
		if (eyeIndex >= mindEyes.Length) {
			eyeIndex = 0;	
		}
		// An empty slot stops the call without advancing eyeIndex.
		if (mindEyes[eyeIndex] == null) {
			return;	
		}
		pivot = target.GetComponent<NetAttributesController>().PivotTop;
		// posicionar e ativar projetil
		mindEyes[eyeIndex].parent = pivot;
		mindEyes[eyeIndex].localPosition = Vector3.zero;
		mindEyes[eyeIndex].SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);	
		eyeIndex ++;
	}
	
	void UnsetTarget(Transform target) {
		if (target.gameObject.layer != skill.hero.layer) {
			return; // retorna se nao for aliado	
		}
		pivot = target.GetComponent<NetAttributesController>().PivotTop;
		foreach(Transform eye in mindEyes) {
			if (eye.parent == pivot) {
				eye.parent = transform;
				eye.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
				eye.localScale = mindEyesScale;
			}
		}
	}
	
	void SkillPass2() {
		didPass2 = true;
		ResetScript();
	}
		
	void DeactivateBrain() {
		didDeactivateBrain = true;
		// The shared brain is hidden only while its material name contains "hivemind", so it stays
		// visible if another skill has since swapped the material.
		if (brain.renderer.material.name.Contains("hivemind")) {
			brain.Stop();
			brain.renderer.enabled = false;
			rays.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);			
		}
	}
	void ResetScript() {
		if (isUsed) {
			skillPosition.updatePosition = false;
			transform.position = new Vector3(5000, 0, 0);
			isUsed = false;
			
			foreach(Transform eye in mindEyes) {
				eye.parent = transform;
				eye.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
				eye.localScale = mindEyesScale;
			}
			// The clip check keeps this from stopping a different sound that has replaced the loop
			// on the hero's source.
			if (skill.heroAttributes.soundEffect.clip == skill.sounds[1]) {
				AudioManager.instance.Stop(skill.heroAttributes.soundEffect, true);	
			}
			DeactivateBrain();
			transform.position = disposePosition;
			
			// Cooldown comes from the current level's entry and is set only when a use actually
			// ends.
			heroAttributes.SetCooldown(skillIndex, cooldown[skill.indexLevel]);
			
			skill.ResetScriptz();
		} else {
			skill.FailSKill();	
		}
	}
}
