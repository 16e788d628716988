/*
 * Runs a timed hero skill that gives temporary health to targets on the hero's layer and later
 * trims it back. ActivateSkill starts a clock that Update advances only while isUsed, firing
 * SkillPass1 after 0.25 s, SkillPass2 after 0.5 s and Debuff after 0.5 s plus the level's
 * buffDuration. While the skill is active, SetTarget (which also calls the wrapper's SetTargetRPC)
 * or SetTargetClient pins pooled effect transforms to a target's PivotTop and records the target
 * in lstHeroes. UnsetTarget and UnsetTargetClient take the effects back and clamp the target's
 * hpCurrent down to hpMax. Debuff clamps every recorded target and the hero, then schedules
 * DeactiveBirds, whose ResetScript returns all effects and clears isUsed. StartMe must run before
 * anything else, since it caches every component the other members read.
 */
using System.Collections.Generic;
using UnityEngine;

public class NetPhoenixFlameOfHope : MonoBehaviour {

	const string ACTIVATE = "Activate";
	const string DEACTIVATE = "Deactivate";
	const string MAIN_TEX = "_MainTex";
	const string DEBUFF = "Debuff";

	GameObject hero;
	Transform heroTransform;
	Animation heroAnimation;
	NetAttributesController heroAttributesController;
	Material standardTexture;
	NetSkillPosition skillPosition;
	NetSkillTargets skillTargets;
	/// <summary>
	/// Stays -1 until ActivateSkill stores the triggering index, which is then passed to
	/// SetCooldown.
	/// </summary>
	int skillIndex = -1;
	NetSkill skill;
	/// <summary>
	/// Round-robin slot shared by FXTargets and FX2Targets, so FX2Targets needs at least as many
	/// entries as FXTargets; with 3 slots, the fourth new target takes slot 0 again and pulls those
	/// effects off the first target.
	/// </summary>
	int fxIndex;
	/// <summary>
	/// Targets currently holding effects; it blocks double attachment and is the set Debuff clamps.
	/// </summary>
	List<Transform> lstHeroes = new List<Transform>();
	public List<Transform> FXTargets = new List<Transform>();
	public List<Transform> FX2Targets = new List<Transform>();
	Vector3 disposePosition;
	Transform myTransform;

	public Animation explosion;

	/// <summary>
	/// Indexed by skill.indexLevel, so it needs an entry for every level.
	/// </summary>
	public float[] cooldown;

	/// <summary>
	/// Seconds, indexed by skill.indexLevel, that Debuff waits after pass 2; a value of 3 fires
	/// Debuff at 3.5 s.
	/// </summary>
	public float[] buffDuration;
	/// <summary>
	/// Seconds since activation, compared against timeToSkill.
	/// </summary>
	float timeToPass1 = 0.25f;
	float timeToPass2 = 0.5f;
	

	Transform effect;
	public Material[] effectTexture;

	public bool bStarted;

	/// <summary>
	/// Each pass runs once per activation; ActivateSkill clears these flags.
	/// </summary>
	bool didPass1, didPass2, didDebuff;
	bool isUsed;
	float timeToSkill;

	/// <summary>
	/// The checks are independent, so one long frame can fire several passes in order; the flags
	/// keep each from repeating.
	/// </summary>
	void Update() {
		if (isUsed) {
			timeToSkill += Time.deltaTime;

			if (timeToSkill > timeToPass1 && !didPass1) {
				SkillPass1();
			}

			if (timeToSkill > timeToPass2 && !didPass2) {
				SkillPass2();
			}

			if (timeToSkill > timeToPass2 + buffDuration[skill.indexLevel] && !didDebuff) {
				Debuff();
			}
		}
	}

	/// <summary>
	/// Guarded so repeated calls do no further work; sets up lookups that every other member
	/// depends on.
	/// </summary>
	void StartMe() {
		if (bStarted) {
			return;
		}
		bStarted = true;

		// Starts the per-target effects inactive before any target is assigned.
		foreach (Transform t in FX2Targets) {
			t.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		}

		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();
		skill = GetComponent<NetSkill>();
		hero = skill.hero;
		heroTransform = hero.transform;
		heroAttributesController = hero.GetComponent<NetAttributesController>();

		heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
		// Caches the current skin material so Debuff and ResetScript can restore it after
		// SkillPass2 swaps it.
		standardTexture = heroAttributesController.skins[heroAttributesController.skinIndex].skinMaterial;
		myTransform = transform;
		disposePosition = new Vector3(0, -5000, 0);
		effect = heroTransform.FindChild("Graphics/Rebirth/selfExplosion");
		effect.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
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

		// Only the player's hero has its skill state marked Using.
		if (skill.heroAttributes.isPlayer) {
			skill.hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
		}

		isUsed = true;
		// Clearing the flags and timer lets Update replay the whole pass sequence from zero.
		didPass1 = didPass2 = didDebuff = false;
		timeToSkill = 0;

		skillIndex = indexSkill;
		heroAnimation.CrossFade("flameOfHope");

		skillIndex = indexSkill;
		skillTargets.SetCanUseSkill(true);
		skillPosition.SetPositions();

		explosion.Play();

		// The cooldown starts at activation, not when the skill ends.
		skill.heroAttributes.SetCooldown(skillIndex, cooldown[skill.indexLevel]);
	}

	public void SkillPass1() {
		didPass1 = true;

		// Sound slot 0 is optional, and a null entry just skips the sound.
		if (skill.sounds[0] != null) {
			AudioManager.instance.Play(skillTargets.audio, skill.sounds[0], false);
		}
		effect.BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
	}

	void SkillPass2() {
		didPass2 = true;
		// effectTexture is indexed by skinIndex, so it needs one material per hero skin.
		heroAttributesController.skins[heroAttributesController.skinIndex].SwitchMaterial(effectTexture[heroAttributesController.skinIndex]);

		// Only the server applies the skill's effect; clients run the visuals alone.
		if (uLink.Network.isServer) {
			skill.ApplyEffectCurrent();
		}
		skill.exitSkillState = true;
	}

	/// <summary>
	/// Works only while active, and skips the hero itself and any object on another layer.
	/// </summary>
	public void SetTarget(Transform targ) {
		if (!isUsed) {
			return;
		}

		if (targ != heroTransform && skill.hero.layer == targ.gameObject.layer) {
			if (!lstHeroes.Contains(targ)) {
				lstHeroes.Add(targ);
				if (FXTargets.Count > 0) {
					Transform pivot = targ.GetComponent<NetAttributesController>().PivotTop;
					// Reparents the slot's effect onto the target, centres it, turns it to face
					// the main camera and plays it.
					FXTargets[fxIndex].parent = pivot;
					FXTargets[fxIndex].localPosition = Vector3.zero;
					FXTargets[fxIndex].LookAt(Camera.main.transform);
					FXTargets[fxIndex].animation.Play();

					FX2Targets[fxIndex].parent = pivot;
					FX2Targets[fxIndex].localPosition = Vector3.zero;
					FX2Targets[fxIndex].BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
					FX2Targets[fxIndex].animation.Play();

					fxIndex++;
					if (fxIndex >= FXTargets.Count) {
						fxIndex = 0;
					}
				}
			}
	
			// The RPC is sent for every matching call, even when the target was already listed.
			transform.parent.GetComponent<NetFlameOfHopeWrapper>().SetTargetRPC(targ.gameObject);
		}
	}

	/// <summary>
	/// Finds effects by checking whether their parent is the target's PivotTop, then returns them
	/// to this object, centred and deactivated.
	/// </summary>
	public void UnsetTarget(Transform targ) {
		if (targ == heroTransform) {
			return;
		}

		if (skill.hero.layer != targ.gameObject.layer) {
			return;
		}
		
		Transform pivot = targ.GetComponent<NetAttributesController>().PivotTop;
		foreach (Transform t in FX2Targets) {
			if (t.parent == pivot) {
				t.parent = myTransform;
				t.localPosition = Vector3.zero;
				t.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			}
		}

		foreach (Transform t in FXTargets) {
			if (t.parent == pivot) {
				t.parent = myTransform;
				t.localPosition = Vector3.zero;
				t.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			}
		}

		// Removes health above the base maximum: with hpMax 100 and hpCurrent 130, hpCurrent
		// becomes 100 and the health manager is restarted with a maximum of hpMax plus hpMaxBuff.
		affectedAtt = targ.GetComponent<NetAttributesController>();
		if (affectedAtt.hpCurrent > affectedAtt.hpMax) {
			affectedAtt.hpCurrent = affectedAtt.hpMax;				
			affectedAtt.NetHealthManager.StartHealth(affectedAtt.hpMax + affectedAtt.hpMaxBuff);
			affectedAtt.NetHealthManager.SetHp(affectedAtt.hpMax + affectedAtt.hpMaxBuff, affectedAtt.hpCurrent);
		}
		lstHeroes.Remove(targ);
		transform.parent.GetComponent<NetFlameOfHopeWrapper>().UnsetTargetRPC(targ.gameObject);
	}

	/// <summary>
	/// Same attachment as SetTarget, but without the hero and layer checks and without sending an
	/// RPC.
	/// </summary>
	public void SetTargetClient(Transform targ) {
		if (!isUsed) {
			return;
		}

		if (!lstHeroes.Contains(targ)) {
			lstHeroes.Add(targ);
			if (FXTargets.Count > 0) {
				Transform pivot = targ.GetComponent<NetAttributesController>().PivotTop;
				FXTargets[fxIndex].parent = pivot;
				FXTargets[fxIndex].localPosition = Vector3.zero;
				FXTargets[fxIndex].LookAt(Camera.main.transform);
				FXTargets[fxIndex].animation.Play();

				FX2Targets[fxIndex].parent = pivot;
				FX2Targets[fxIndex].localPosition = Vector3.zero;
				FX2Targets[fxIndex].BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
				FX2Targets[fxIndex].animation.Play();

				fxIndex++;
				if (fxIndex >= FXTargets.Count) {
					fxIndex = 0;
				}
			}
		}
	}

	/// <summary>
	/// Mirror of UnsetTarget without the hero and layer checks and without the RPC.
	/// </summary>
	public void UnsetTargetClient(Transform targ) {
		Transform pivot = targ.GetComponent<NetAttributesController>().PivotTop;
		foreach (Transform t in FX2Targets) {
			if (t.parent == pivot) {
				t.parent = myTransform;
				t.localPosition = Vector3.zero;
				t.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			}
		}

		foreach (Transform t in FXTargets) {
			if (t.parent == pivot) {
				t.parent = myTransform;
				t.localPosition = Vector3.zero;
				t.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			}
		}

		affectedAtt = targ.GetComponent<NetAttributesController>();
		if (affectedAtt.hpCurrent > affectedAtt.hpMax) {
			affectedAtt.hpCurrent = affectedAtt.hpMax;				
			affectedAtt.NetHealthManager.StartHealth(affectedAtt.hpMax + affectedAtt.hpMaxBuff);
			affectedAtt.NetHealthManager.SetHp(affectedAtt.hpMax + affectedAtt.hpMaxBuff, affectedAtt.hpCurrent);
		}
		lstHeroes.Remove(targ);
	}

	/// <summary>
	/// Scratch field that each loop or unset call overwrites with the target it is clamping.
	/// </summary>
	NetAttributesController affectedAtt;
	/// <summary>
	/// Guarded by isUsed so a late call after a reset does nothing.
	/// </summary>
	public void Debuff() {
		if (!isUsed) {
			return;
		}

		didDebuff = true;
		// Effects still attached play their exit animation here; ResetScript reparents them after
		// the delay below.
		foreach (Transform t in FX2Targets) {
			if (t.parent != myTransform) {
				t.animation.Play("flame_of_hope_deactive1");
			}
		}

		foreach (Transform t in lstHeroes) {
			affectedAtt = t.GetComponent<NetAttributesController>();
			if (affectedAtt.hpCurrent > affectedAtt.hpMax) {
				affectedAtt.hpCurrent = affectedAtt.hpMax;				
				affectedAtt.NetHealthManager.StartHealth(affectedAtt.hpMax + affectedAtt.hpMaxBuff);
				affectedAtt.NetHealthManager.SetHp(affectedAtt.hpMax + affectedAtt.hpMaxBuff, affectedAtt.hpCurrent);
			}
		}
		// The list is emptied once every target is clamped, so later unset calls find nothing to
		// remove.
		lstHeroes.Clear();
		// The 0.5 s delay leaves time for the exit animation before DeactiveBirds resets
		// everything.
		Invoke("DeactiveBirds", 0.5f);
		// The hero is clamped too, but only its label is refreshed, without restarting the health
		// manager.
		if (heroAttributesController.hpCurrent > heroAttributesController.hpMax) {
			heroAttributesController.hpCurrent = heroAttributesController.hpMax;
		}
		heroAttributesController.RefreshHPLabel();
		heroAttributesController.skins[heroAttributesController.skinIndex].SwitchMaterial(standardTexture);
	}

	/// <summary>
	/// Guards against the delayed Invoke landing after the skill has already reset.
	/// </summary>
	public void DeactiveBirds() {
		if (!isUsed) {
			return;
		}

		ResetScript();
	}

	/// <summary>
	/// The active branch returns every effect that is not already parented here, restores the skin
	/// and hands off to skill.ResetScriptz; the inactive branch only moves this object and reports
	/// FailSKill.
	/// </summary>
	void ResetScript() {
		if (isUsed) {
			foreach (Transform t in FX2Targets) {
				if (t.parent != myTransform) {
					t.parent = myTransform;
					t.localPosition = Vector3.zero;
					t.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
				}
			}

			foreach (Transform t in FXTargets) {
				if (t.parent != myTransform) {
					t.parent = myTransform;
					t.localPosition = Vector3.zero;
					t.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
				}
			}

			transform.localPosition = disposePosition;
			heroAttributesController.RefreshHPLabel();
			lstHeroes.Clear();
			skillPosition.updatePosition = false;
			myTransform.position = disposePosition;
			heroAttributesController.skins[heroAttributesController.skinIndex].SwitchMaterial(standardTexture);
			effect.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			skill.ResetScriptz();
			// Cleared last, so ActivateSkill accepts a new run only after the cleanup above.
			isUsed = false;
		} else {
			skillPosition.updatePosition = false;
			myTransform.position = disposePosition;
			skill.FailSKill();
		}		
	}				
}
