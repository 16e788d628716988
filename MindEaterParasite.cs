/*
 * Fires a projectile at the current opponent and, on hit, attaches a parasite to the target's head
 * for a timed effect. StartMe caches the hero's parts and parks the shot, splash and parasite
 * off-map. ActivateSkill needs an opponent from NetSkillPosition; without one it resets at once.
 * Update drives everything else from one timer: at 0.5 s SkillPass1 launches the shot. Each frame
 * the shot homes on the target, and once it is within minDistance SkillPass2 attaches the parasite
 * and applies the effect. The reset follows effectDuration + 1 seconds after the hit.
 */
using UnityEngine;

public class MindEaterParasite : MonoBehaviour {

	// GENERAL
	const string ACTIVATE = "Activate";
	const string DEACTIVATE = "Deactivate";
	
	// infos
	GameObject hero;
	Animation heroAnimation;
	Transform heroTransform;
	NetAttributesController heroAttributesController;
	NetSkill skill;
	NetSkillPosition skillPosition;
	NetSkillTargets skillTargets;
	
	public float[] cooldown;
	
	// SKILL
	// vars
	int skillIndex = -1;
	Vector3 disposePosition;
	Transform target;
	Transform shot;
	public bool didShot;
	public float minDistance;
	/// <summary>
	/// Shot speed in units per second; at a 0.02 s frame it moves 0.12 units.
	/// </summary>
	float speed = 6, effectTick = 1;
	float timeSkillPass1 = .5f;
	float effectDuration;
	Transform attackPivot;
	public Transform parasiteParent;
	public Animation parasiteHead;
	public Animation parasite;
	public SkinnedMeshRenderer parasiteRenderer;
	Animation brain;
	Transform splash1;
	Transform splash2;
	Transform pivot;
	/// <summary>
	/// Lifts the parasite 0.1 above the target's head pivot.
	/// </summary>
	Vector3 parasiteOffset;
	bool doingDamage;
	float timerDuration, timerTick;
	public NetSkillEffect skillEffect;
	
	bool bStarted;
	bool isUsed, bActivateSound;
	float fSkillPassDuration;
	bool didPass1;
	float timeToSkill;
	bool applyDamage;
	
	void StartMe() {
		if (!bStarted) {
			disposePosition = new Vector3(0, -5000, 0);
			parasiteOffset = new Vector3(0, 0.1f, 0);
			
			// pegando script SkillTargets
			skillTargets = GetComponentInChildren<NetSkillTargets>();
			skillPosition = GetComponentInChildren<NetSkillPosition>();
			skillPosition.audio.dopplerLevel = 1;
			skillPosition.audio.minDistance = 3;
			skillPosition.audio.maxDistance = 22;
			skill = GetComponent<NetSkill>();
			hero = skill.hero;
			heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
			heroTransform = hero.transform;
			attackPivot = heroTransform.FindChild("Graphics/AttackPivot");
			shot = heroTransform.FindChild("Graphics/gosma");
			shot.position = disposePosition;
			heroAttributesController = hero.GetComponent<NetAttributesController>();
			splash1 = heroTransform.FindChild("Graphics/root/parasite_splash");
			splash2 = heroTransform.FindChild("Graphics/splash2");
			splash2.position = disposePosition;
			
			parasiteParent = heroTransform.FindChild("Graphics/parasita");
			parasiteHead = parasiteParent.GetComponentInChildren<Animation>();
			// Every child with an Animation overwrites the previous one, so the last such child
			// becomes the parasite.
			foreach(Transform child in parasiteHead.transform) {
				if (child.GetComponent<Animation>() != null) {
					parasite = child.GetComponent<Animation>();
				}
			}
			parasiteRenderer = parasite.GetComponentInChildren<SkinnedMeshRenderer>();
			parasiteRenderer.transform.position = disposePosition;
			didShot = false;
			
			bStarted = true;
		}
	}
		
	// ativar skill
	public void ActivateSkill(int indexSkill) {
		if (isUsed) { return; }
		if (indexSkill != skill.indexSkill) { return; }
		hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
		timeToSkill = 0;	
		didPass1 = false;
		isUsed = true;
		skillIndex = indexSkill;
		
		skillPosition.SetPositions();
		// ativar renderer
		skillTargets.SetCanUseSkill(true);
		splash2.parent = null;
		skillPosition.SetPositions();
		target = null;
		if (skillPosition.myOpponent != null) {
			target = skillPosition.myOpponent.transform;
		}
		// caso seja nulo...
		if (target == null) {
			ResetScript();
			return;	
		}
		// The hold time comes from the effect's stun duration at the current level.
		effectDuration = skillEffect.stunDuration[skill.indexLevel];
		
		heroTransform.rigidbody.isKinematic = true;
		heroAttributesController.target.transform.position = target.position;
		heroTransform.LookAt(target);
		heroAnimation.Play("parasite");
	}
	
	void SkillPass1() {
		heroTransform.LookAt(target);
		splash1.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		// ativar projetil
		shot.parent = null;
		shot.position = attackPivot.position;
		shot.gameObject.SetActiveRecursively(true);
		shot.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		// Setting this flag starts homing in Update from the next check onward.
		didShot = true;
		// pular no update
		skill.exitSkillState = true;
		// flag 
		skill.dontResetOnNextExit = true;
		
		if (skill.sounds[0] != null) {
			AudioManager.instance.Play(skillPosition.audio, skill.sounds[0], false);
		}
	}
	
	void SkillPass2() {
		pivot = target.GetComponent<NetAttributesController>().PivotHead;
		
		parasiteHead.transform.parent = pivot;
		parasiteHead.transform.rotation = pivot.rotation;
		parasiteHead.transform.localPosition = parasiteOffset;
		
		parasiteRenderer.enabled = true;
		
		parasite.Play("reaver");
		
		splash2.position = parasiteHead.transform.position;
		splash2.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		
		skill.ApplyEffectCurrent();
		
		applyDamage = true;
	}
	
	// atualizar
	public void Update() {
		// ativar skill
		if (isUsed) {
			timeToSkill += Time.deltaTime;
			// Unlike the brain skills, the flag is set here in Update rather than inside
			// SkillPass1.
			if (timeToSkill >= timeSkillPass1 && !didPass1) {
				didPass1 = true;
				SkillPass1();
			}
			
			// verificar se ja acertou o projetil
			if (didShot) {
				shot.LookAt(target);
				// The shot turns toward the target every frame, so it follows a moving target
				// instead of flying straight.
				shot.Translate(shot.forward * speed * Time.smoothDeltaTime, Space.World);		
				// A hit is any frame that ends with the shot within minDistance; a larger step per
				// frame can overshoot this range and loop back.
				if (Vector3.Distance(shot.position, target.position) <= minDistance) {
					if (skill.sounds[1] != null) {
						AudioManager.instance.Play(skillPosition.audio, skill.sounds[1], false);
					}
					if (skill.sounds[2] != null) {
						AudioManager.instance.Play(target.GetComponent<NetAttributesController>().soundEffect, skill.sounds[2], true);
					}
					didShot = false;
					shot.gameObject.SetActiveRecursively(false);
					SkillPass2();
				}
			}
			
			if (applyDamage) {
				// Adds real frame time each frame. The limit is effectDuration + 1.
				timerDuration += Time.deltaTime;
				// The timer starts at the hit, so a stun duration of 2 resets the skill 3 s after
				// impact.
				if (timerDuration >= effectDuration + 1) {
					timerDuration = 0;
					applyDamage = false;
					print ("parasite");
					ResetScript();
				}
			}
		} 
	}
	
	// resetar skill
	void ResetScript() {
		if (isUsed) {
			// caso o som do parasita esteja tocando e nao atingiu o alvo, parar o som!
			if (skill.sounds[2] != null && target != null) {
				AudioManager.instance.FadeOutSource(target.GetComponent<NetAttributesController>().soundEffect);
			}
			timerDuration = 0;
			timerTick = 0;
			transform.position = disposePosition;
			shot.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			
			parasiteHead.transform.parent = parasiteParent;
			parasiteParent.position = disposePosition;
			parasiteRenderer.enabled = false;
			parasite.Stop();
			pivot = null;
			
			splash2.position = disposePosition;
			heroAttributesController.SetCooldown(skillIndex, cooldown[skill.indexLevel]);
			skill.exitSkillState = true;
			skill.ResetScriptz();
			// isUsed is cleared last, after the cooldown is set and the NetSkill reset is
			// requested.
			isUsed = false;
		} else {
			skill.FailSKill();	
		}
	}
}
