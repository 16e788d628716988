/*
 * Runs a timed "devour" skill that marks enemies with stun effects. StartMe caches the hero's
 * parts, sets up the 12-slot stun pool and picks the enemy layer; it must run before the other
 * methods, which rely on these fields. ActivateSkill marks the hero's skill slot as Using, turns
 * the hero toward the aim point, starts the brain, rays and circle effects and plays the sounds.
 * Update then advances one timer that fires three one-shot steps: releasing the skill state,
 * hiding the brain, and resetting. SetTarget and UnsetTarget attach and detach pooled stuns on
 * enemy targets between activation and reset.
 */
using UnityEngine;

public class MindEaterDevourMind : MonoBehaviour {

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
	/// <summary>
	/// Off-map parking spot, with y = -5000, where ResetScript leaves this skill object between
	/// uses.
	/// </summary>
	Vector3 disposePosition;
	// effects
	Animation brain;
	Renderer rays;
	Transform devourCircle;
	// IMPORTANT Materials
	public Material brainMaterial, raysMaterial;
	// Time
	float timeToPass1 = .5f;
	/// <summary>
	/// Indexed by skill.indexLevel; the skill resets 0.5 s plus this value after activation, so a
	/// value of 2 at the current level gives 2.5 s.
	/// </summary>
	public float[] effectDuration;
	float animDuration;
	// Targets
	public Transform[] devourStun;
	Vector3 devourStunScale;
	/// <summary>
	/// Next pool slot to hand out; past the end it wraps to 0, so a 13th target takes slot 0 away
	/// from whichever target holds it.
	/// </summary>
	int stunIndex;
	
	Transform pivot;
	int enemyLayer;
	/// <summary>
	/// One-shot flags, so each timed step in Update fires once per use; ActivateSkill clears them.
	/// </summary>
	bool bStarted, didPass1, didPass2, didDeactivateBrain;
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
			brain = hero.transform.FindChild("Graphics/root/brain").GetComponent<Animation>();
			rays = hero.transform.FindChild("Graphics/root/rays").GetComponent<Renderer>();
			devourCircle = hero.transform.FindChild("Graphics/root/devour_circle");
			
			// The brain stays up for three plays of its clip, so a 1 s clip gives an animDuration
			// of 3 s.
			animDuration = brain.GetClip("cerebro_alpha").length * 3;
					
			// set stun array
			devourStun = new Transform[12];
			int i = 0;
			foreach(Transform child in transform) {
				if (child.name == "devour_stun") {
					devourStun[i] = child;
					i++;
					if (i >= devourStun.Length) {
						break;	
					}
				}
			}
			// The enemy is the opposite side's layer; a hero on neither layer leaves enemyLayer at
			// 0.
			if (hero.layer == LayerMask.NameToLayer("BlueSide")) {
				enemyLayer = LayerMask.NameToLayer("RedSide");
			}
			else if (hero.layer == LayerMask.NameToLayer("RedSide")) {
				enemyLayer = LayerMask.NameToLayer("BlueSide");
			}	
			devourStunScale = devourStun[0].localScale;
		}
	}
	
	void ActivateSkill(int indexSkill) {
		if (isUsed) { return; }
		// Only this NetSkill's own slot starts the skill, and a second call while it is running is
		// ignored.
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
		// circulo
		devourCircle.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		// soms
		if(skill.sounds[0] != null) {
			AudioManager.instance.Play(skillPosition.audio, skill.sounds[0], false);
		}
		if(skill.sounds[1] != null) {
			AudioManager.instance.Play(hero.GetComponent<NetAttributesController>().soundEffect, skill.sounds[1], false);
		}
	}
	
	void SkillPass1() {
		didPass1 = true;
		pivot = null;
		skill.exitSkillState = true;
	}
		
	void SkillPass2() {
		didPass2 = true;
		ResetScript();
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
			if (timeToSkill > 0.5f + effectDuration[skill.indexLevel] && !didPass2) {
				SkillPass2();
			}
		}
	}

	void DeactivateBrain() {
		didDeactivateBrain = true;
		// The brain and rays are shared hero parts. They are hidden only while the brain still
		// wears a material whose name contains "devour", so a material another skill has put on in
		// the meantime stays visible.
		if (brain.renderer.material.name.Contains("devour")) {
			brain.Stop();
			brain.renderer.enabled = false;
			rays.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);			
		}
	}
		
	void SetTarget(Transform target) {
		if (target.gameObject.layer != enemyLayer) {
			return; // retorna se nao for inimigo	
		}
		if (stunIndex >= devourStun.Length) {
			stunIndex = 0;	
		}
		// An empty slot stops the call without advancing stunIndex.
		if (devourStun[stunIndex] == null) {
			return;	
		}
		pivot = target.GetComponent<NetAttributesController>().PivotTop;
		// posicionar e ativar projetil
		devourStun[stunIndex].parent = pivot;
		devourStun[stunIndex].localPosition = Vector3.zero;
		devourStun[stunIndex].SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);	
		stunIndex ++;
	}
	
	void UnsetTarget(Transform target) {
		if (target.gameObject.layer != enemyLayer) {
			return; // retorna se nao for inimigo	
		}
		pivot = target.GetComponent<NetAttributesController>().PivotTop;
		foreach(Transform stun in devourStun) {
			// Every stun parented to this target's pivot goes back under this object with its
			// original scale.
			if (stun.parent == pivot) {
				stun.parent = transform;
				stun.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
				stun.localScale = devourStunScale;
			}
		}
	}
	
	void ResetScript() {
		if (isUsed) {
			skillPosition.updatePosition = false;
			transform.position = new Vector3(5000, 0, 0);
			isUsed = false;
			
			foreach(Transform stun in devourStun) {
				stun.parent = transform;
				stun.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
				stun.localScale = devourStunScale;
			}
			DeactivateBrain();
			transform.position = disposePosition;
			
			// Cooldown is set from the current level only on a reset while in use; a reset while
			// idle reports failure instead.
			hero.GetComponent<NetAttributesController>().SetCooldown(skillIndex, cooldown[skill.indexLevel]);
			
			skill.ResetScriptz();
		} else {
			skill.FailSKill();	
		}
	}
}
