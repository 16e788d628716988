/*
 * Runs a timed hero skill that shuts the hero in an egg and hatches it again. ActivateSkill makes
 * the hero invincible, sets its rigidbody kinematic on the server and starts a clock that Update
 * advances while isUsed. SkillPass1 at 0.4 s, SkillPass3 at 1.1 s and SkillPass4 at 2.5 s each
 * fire once. SkillPass4 hides the hero and shows the egg, then Update counts buffDuration seconds
 * before SkillPass5 restores the hero and applies the effect on the server. Two seconds later
 * SkillPass6 calls Finished, which resets everything. StartMe must run first, because it finds
 * child transforms by path and caches the original scale, position and material that later steps
 * restore.
 */
using UnityEngine;

public class NetPhoenixRebirth : MonoBehaviour {

	const string ACTIVATE = "Activate";
	const string DEACTIVATE = "Deactivate";
	const string DEBUFF = "Debuff";
	GameObject hero;
	Transform heroTransform;
	Animation heroAnimation;
	NetAttributesController heroAttributesController;
	Material standardMaterial;
	NetSkillPosition skillPosition;
	NetSkillTargets skillTargets;
	/// <summary>
	/// Set at activation and cleared in ResetScript; together with isEgg it gates the egg
	/// countdown.
	/// </summary>
	bool didIt;
	int skillIndex = -1;
	NetSkill skill;
	Transform myTransform;
	Transform yellowPhoenix;
	/// <summary>
	/// True from SkillPass4 until the egg hatches in Update.
	/// </summary>
	bool isEgg;
	/// <summary>
	/// Seconds spent in the egg; a single value shared by all levels.
	/// </summary>
	public float buffDuration = 5;
	public float[] cooldown;
	Transform effect;
	public Material[] effectMaterial;
	Animation fireUp;
	Animation explosion1;
	Animation explosion2;
	Animation explosion3;
	Transform rebirthFireBall;
	Animation rebirthEggHit;
	GameObject rebirthEgg;
	float timerCounter;
	SkillEffectManager effectManager;
	Vector3 disposePosition;
	float effectFrequency, effectFrequencyTimer;

	float timeToPass1 = 0.4f;
	float timeToPass3 = 1.1f;
	float timeToPass4 = 2.5f;

	bool bStarted;
	/// <summary>
	/// Captured in StartMe and written back in SkillPass4, SkillPass5 and ResetScript, which undoes
	/// any change the animations made to the Graphics transform.
	/// </summary>
	Vector3 originalScale;
	Vector3 originalPosition;

	/// <summary>
	/// Guarded so repeated calls do no further work.
	/// </summary>
	void StartMe() {
		if (bStarted) {
			return;
		}
		myTransform = transform;
		bStarted = true;

		disposePosition = new Vector3(0, -5000, 0);
		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();
		effectManager = GetComponentInChildren<SkillEffectManager>();
		skill = GetComponent<NetSkill>();
		hero = skill.hero;
		heroTransform = hero.transform;
		effect = heroTransform.FindChild("Graphics/Rebirth/selfExplosion");
		effect.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);

		fireUp = myTransform.FindChild("rebirth_egg/fireeffect").animation;
		explosion1 = myTransform.FindChild("TargetsPosition/Explosions/rebirth_explosion1").animation;
		explosion2 = myTransform.FindChild("TargetsPosition/Explosions/rebirth_explosion2").animation;
		explosion3 = myTransform.FindChild("TargetsPosition/Explosions/rebirth_explosion3").animation;

		rebirthFireBall = heroTransform.FindChild("Graphics/Rebirth/rebirth_fireball");
		rebirthEggHit = myTransform.FindChild("HitPivot").animation;
		rebirthEgg = myTransform.FindChild("rebirth_egg").gameObject;
		

		yellowPhoenix = heroTransform.FindChild("Graphics/Rebirth/rebirth_yellowphoenix/phoenix/sparckles");
		heroAttributesController = hero.GetComponent<NetAttributesController>();
		heroAnimation = heroTransform.FindChild("Graphics").animation;
		// Read before any skill animation runs, so these hold the resting pose.
		originalScale = heroAnimation.transform.localScale;
		originalPosition = heroAnimation.transform.localPosition;
		standardMaterial = heroAttributesController.skins[heroAttributesController.skinIndex].skinMaterial;
		rebirthFireBall.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		rebirthEgg.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		effectFrequency = 1;
		effectFrequencyTimer = effectFrequency;

		// The egg and its hit object stay hidden until SkillPass4.
		rebirthEgg.SetActiveRecursively(false);
		rebirthEggHit.gameObject.SetActiveRecursively(false);
	}

	/// <summary>
	/// Ignored while a run is in progress or when the index belongs to another skill.
	/// </summary>
	public void ActivateSkill(int indexSkill) {
		if (isUsed) {
			return;
		}

		if (indexSkill != skill.indexSkill) {
			return;
		}

		if (hero.GetComponent<NetAttributesController>().isPlayer) {
			hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
		}

		isUsed = true;
		timeToSkill = 0;
		// Clearing the flags and timer lets Update replay the pass sequence.
		didPass1 = didPass3 = didPass4 = false;
		
		effectFrequencyTimer = effectFrequency;
		skillIndex = indexSkill;

		skillIndex = indexSkill;
		didIt = true;
		skillTargets.SetCanUseSkill(true);
		heroAnimation.CrossFade("rebirth");
		skillPosition.SetPositions();
		isEgg = false;
		// Invincibility lasts until SkillPass5 or ResetScript clears it.
		heroAttributesController.isInvincible = true;
		// Only the server changes the rigidbody; Finished and ResetScript restore it.
		if (uLink.Network.isServer) {
			hero.rigidbody.isKinematic = true;
		}

		skill.heroAttributes.SetCooldown(skillIndex, cooldown[skill.indexLevel]);
	}

	bool didPass1, didPass3, didPass4;
	bool isUsed;
	float timeToSkill;

	void Update() {
		if (isUsed) {
			timeToSkill += Time.deltaTime;

			if (timeToSkill > timeToPass1 && !didPass1) {
				SkillPass1();
			}

			if (timeToSkill > timeToPass3 && !didPass3) {
				SkillPass3();
			}

			if (timeToSkill > timeToPass4 && !didPass4) {
				SkillPass4();
			}

			// timerCounter restarts at 0 in SkillPass4, so with buffDuration 5 the egg hatches
			// about 7.5 s after activation.
			if (didIt && isEgg) {
				timerCounter += Time.deltaTime;
				if (timerCounter >= buffDuration) {
					// Resetting the counter and isEgg makes SkillPass5 fire once per run.
					timerCounter = 0;
					SkillPass5();
					isEgg = false;
				}
			}
		}
	}

	public void SkillPass1() {
		didPass1 = true;

		if (skill.sounds[0] != null) {
			AudioManager.instance.Play(skillTargets.audio, skill.sounds[0], false);
		}
		// Shows the self-explosion effect, which SkillPass4 and ResetScript hide again.
		effect.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
	}

	public void SkillPass3() {
		didPass3 = true;

		if (skill.sounds[2] != null) {
			AudioManager.instance.Play(skillTargets.audio, skill.sounds[2], false);
		}
		yellowPhoenix.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		// effectMaterial is indexed by skinIndex, so it needs one material per hero skin.
		heroAttributesController.skins[heroAttributesController.skinIndex].SwitchMaterial(effectMaterial[heroAttributesController.skinIndex]);
		heroAnimation.CrossFade("idle");
		heroAnimation.Blend("rebirth_to_egg");
	}

	public void SkillPass4() {
		didPass4 = true;

		if (skill.sounds[3] != null) {
			// This sound is stopped by the Stop call at the start of SkillPass5 or in ResetScript.
			AudioManager.instance.Play(skillTargets.audio, skill.sounds[3], true);			
		}

		heroAttributesController.ActiveHeroRenderer(false);
		effect.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		// Restores the resting pose before the hero renderer is hidden.
		heroAnimation.transform.localScale = originalScale;
		heroAnimation.transform.localPosition = originalPosition;
		yellowPhoenix.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		timerCounter = 0;
		rebirthEgg.SetActiveRecursively(true);
		rebirthEggHit.gameObject.SetActiveRecursively(true);
		rebirthEggHit.Play();
		rebirthEgg.BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		// Returns the fire effect to unit scale before the egg shows.
		fireUp.transform.localScale = Vector3.one;
		isEgg = true;
		// Places the egg again at the hero's current position.
		skillPosition.SetPositions();
	}

	public void SkillPass5() {

		AudioManager.instance.Stop(skillTargets.audio, true);
		if (skill.sounds[4] != null) {
			AudioManager.instance.Play(skillTargets.audio, skill.sounds[4], false);
		}
		fireUp.Play();
		explosion1.Play();
		explosion2.Play();
		explosion3.Play();

		rebirthFireBall.localPosition = new Vector3(0, 0.6f, 0);
		rebirthFireBall.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		heroAnimation.Play("idle");		

		// Only the server applies the skill's effect.
		if (uLink.Network.isServer) {
			skill.ApplyEffectCurrent();
		}
		heroAnimation.transform.localScale = originalScale;
		heroAnimation.transform.localPosition = originalPosition;
		// The effect material stays on until Finished swaps in standardMaterial.
		heroAttributesController.skins[heroAttributesController.skinIndex].SwitchMaterial(effectMaterial[heroAttributesController.skinIndex]);
		heroAttributesController.ActiveHeroRenderer(true);
		heroAttributesController.isInvincible = false;
		rebirthEgg.SetActiveRecursively(false);
		iTween.ShakePosition(Camera.main.gameObject, iTween.Hash("y", 0.5, "time", 0.3, "delay", 0.05f));
		// SkillPass6 runs 2 s after hatching and leads to Finished.
		Invoke("SkillPass6", 2);
	}

	public void SkillPass6() {
		if(skill.sounds[5] != null) {
			AudioManager.instance.Play(skillTargets.audio, skill.sounds[5], false);
		}
		Finished();
	}

	/// <summary>
	/// Undoes the skin and rigidbody changes, marks skill.exitSkillState and then runs the common
	/// reset.
	/// </summary>
	void Finished() {
		heroAttributesController.skins[heroAttributesController.skinIndex].SwitchMaterial(standardMaterial);
		if (uLink.Network.isServer) {
			hero.rigidbody.isKinematic = false;
		}

		if (skill.sounds[6] != null) {
			AudioManager.instance.Play(skillTargets.audio, skill.sounds[6], false);
		}
		skill.exitSkillState = true;
		ResetScript();
	}

	/// <summary>
	/// Hides the HitPivot object that SkillPass4 shows.
	/// </summary>
	void DisableHit() {
		rebirthEggHit.gameObject.SetActiveRecursively(false);
	}

	/// <summary>
	/// The active branch stops the audio, clears invincibility, restores the pose and material, and
	/// hides the effects; the inactive branch only moves this object and reports FailSKill.
	/// </summary>
	void ResetScript() {
		if (isUsed) {
			AudioManager.instance.Stop(skillTargets.audio, true);
			skillPosition.updatePosition = false;
			transform.position = new Vector3(5000, 0, 0);
			heroAttributesController.isInvincible = false;
			if (uLink.Network.isServer) {
				hero.rigidbody.isKinematic = false;
			}
			heroAnimation.transform.localScale = originalScale;
			heroAnimation.transform.localPosition = originalPosition;
			heroAttributesController.skins[heroAttributesController.skinIndex].SwitchMaterial(standardMaterial);
			myTransform.position = disposePosition;
			timerCounter = 0;
			didIt = false;
			isEgg = false;
			effect.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			rebirthEgg.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			skill.ResetScriptz();
			// Cleared last, so a new activation is accepted only after cleanup.
			isUsed = false;
		} else {
			skillPosition.updatePosition = false;
			transform.position = new Vector3(5000, 0, 0);
			skill.FailSKill();
		}	
	}
}
