/*
 * Runs a burrow skill as a timed sequence on the hero. StartMe caches the hero's parts once, and
 * ActivateSkill marks the skill in use and starts the dig animation. Update then advances
 * timeToSkill to fire SkillPass1, PlaySound and SkillPass2 at fixed offsets. SkillPass2 hides the
 * hero and starts an Invoke chain: BringArmor, StartArmorAnimation, then ArmorDown after the
 * level's duration. ArmorDown sets didBurrow and restarts the timer so Update brings the hero
 * back, and Finished calls ResetScript two seconds later. StartMe must run before ActivateSkill,
 * because every cached field stays null until it does.
 */
using UnityEngine;

public class NetPillbugBurrow : MonoBehaviour
{
	private const string ACTIVATE = "Activate";
	private const string DEACTIVATE = "Deactivate";
	private GameObject hero;
	private Animation heroAnimation;
	private Transform heroTransform;
	private NetAttributesController heroAttributesController;
	private NetSkill skill;
	private NetSkillPosition skillPosition;
	private NetSkillTargets skillTargets;
	public float[] cooldown;
	private Transform myTransform;
	private Vector3 disposePosition;
	private Rigidbody heroRigidy;
	public float[] duration;
	private Transform pileParent;
	private Animation pile;
	private Animation pileMoving;
	private Renderer stones;
	private Renderer avalanche;
	private Renderer shadow;
	private NetHealthBar healthBar;
	private Transform explosion;
	private Animation hole;
	private Renderer holeRenderer;
	private Transform holeParent;
	private Transform enemyFeedback;
	private Vector3 enemyFeedbackLocalPosition;
	private NetInteraction_Chase heroChase;
	/// <summary>
	/// True from BringArmor until ArmorDown, and the server-side pile movement in Update runs only
	/// while it is set.
	/// </summary>
	private bool isUnder = false;
	private bool bStarted;
	private bool isUsed = false;
	private int skillIndex = -1;
	private float timeToSkill = 0f;
	/// <summary>
	/// Seconds since activation, compared against timeToSkill: pass1 calls SkillPass1, pass2 calls
	/// PlaySound and pass3 calls SkillPass2. Pass4 is measured after ArmorDown sets timeToSkill
	/// back to zero, so it fires 0.7 s after ArmorDown.
	/// </summary>
	private float timeToPass1 = 0.01f;
	private float timeToPass2 = 0.9f;
	private float timeToPass3 = 1.2f;
	private float timeToPass4 = 0.7f;
	private bool didPass1 = false;
	private bool didPass2 = false;
	private bool didPass3 = false;
	private bool didPass4 = false;
	private bool didBurrow = false;
	private Color newColor;

	void StartMe() {
		
		// The bStarted guard makes repeated StartMe calls do nothing after the first.
		if(bStarted) return;
		bStarted = true;
		
		// Parking spot far below the scene, where ResetScript moves this skill object when a cycle
		// ends.
		disposePosition = new Vector3(0f, -5000f, 0f);
		skillTargets = this.GetComponentInChildren<NetSkillTargets>();
		skillPosition = this.GetComponentInChildren<NetSkillPosition>();
		skillPosition.audio.dopplerLevel = 1f;
		skillPosition.audio.minDistance = 3f;
		skillPosition.audio.maxDistance = 22f;

		skill = this.GetComponent<NetSkill>();
		hero = skill.hero;

		//graphics
		heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
		heroTransform = hero.transform;
		heroAttributesController = hero.GetComponent<NetAttributesController>();
		
		//this transform
		myTransform = this.transform;

		heroChase = hero.GetComponent<NetInteraction_Chase>();
		heroRigidy = hero.GetComponent<Rigidbody>();

		pileParent = heroTransform.FindChild("Graphics/burrow_pile_pivot");
		shadow = heroTransform.FindChild("Graphics/_high/shadow").renderer;
		pile = pileParent.FindChild("burrow_pile").animation;
		pileMoving = pileParent.FindChild("burrow_pile/monte3").animation;
		explosion = heroTransform.FindChild("Graphics/burrow_explosion");
		hole = heroTransform.FindChild("Graphics/burrow_hole").animation;
		holeParent = hole.transform.parent;
		hole["burrow_in"].speed = 2f;
		holeRenderer = hole.renderer;
		avalanche = heroTransform.FindChild("Graphics/burrow_pile_pivot/burrow_pile/avalanche").renderer;
		stones = heroTransform.FindChild("Graphics/burrow_pile_pivot/burrow_pile/pedras").renderer;
		// The pile stays hidden until ActivateSkill shows it for the client that shares the hero's
		// layer.
		pileParent.gameObject.SetActiveRecursively(false);
		
		healthBar = skill.hero.GetComponent<NetHealthManager>().healthBar.GetComponent<NetHealthBar>();
	}

	public void ActivateSkill(int indexSkill)
	{
		
		// isUsed blocks a second activation while a cycle runs, and only the slot index that
		// matches this NetSkill is accepted.
		if(isUsed) return;
		if (indexSkill != skill.indexSkill)
			return;
		
		if(hero.GetComponent<NetAttributesController>().isPlayer){
			hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
		}

		isUsed = true;
		
		timeToSkill = 0f;
		didPass1 = false;
		didPass2 = false;
		didPass3 = false;
		didPass4 = false;
		didBurrow = false;
		
		// On a client whose local hero shares this hero's layer, the pile is shown. Other clients
		// hide the shadow and health bar and detach the SelectionRed or SelectionBlue marker,
		// parking it at y -2000 after saving its local position so ResetScript can put it back.
		if(uLink.Network.isClient){
			if(skill.hero.layer == NetInputController.instance.hero.layer){
				pileParent.gameObject.SetActiveRecursively(true);
			}else{
				shadow.enabled = false;
				healthBar.UpdateRenderers();
				healthBar.hidden = true;
				enemyFeedback = skill.hero.transform.FindChild("SelectionRed");
				if(enemyFeedback == null) enemyFeedback = skill.hero.transform.FindChild("SelectionBlue");
				if(enemyFeedback != null){
					enemyFeedbackLocalPosition = enemyFeedback.localPosition;
					enemyFeedback.parent = null;
					enemyFeedback.position = new Vector3(0f, -2000f, 0f);
				}
			}
		}
		
		skillIndex = indexSkill;

		skillTargets.SetCanUseSkill(true);
		skillPosition.SetPositions();
		
		heroAnimation.animation.wrapMode = WrapMode.ClampForever;
		heroAnimation.gameObject.animation["burrowin"].speed = 1.5f;
		heroAnimation.CrossFade("burrowin");
		
		// Skills stay disabled and the hero invincible until ResetScript. The cooldown is applied
		// now, taken from cooldown at the current level index.
		heroAttributesController.disableSkills = true;
		heroAttributesController.isInvincible = true;
		skill.heroAttributes.SetCooldown(skillIndex, cooldown[skill.indexLevel]);
	}

	void SkillPass1(){
		explosion.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		heroAttributesController.isInvisible = true;
		heroAttributesController.cannotAttack = true;
		holeRenderer.enabled = true;
		hole.Play("burrow_in");
	}

	void PlaySound(){
		if(skill.sounds[0] != null){
			AudioManager.instance.Play(skillPosition.audio, skill.sounds[0], false);
		}
	}

	void SkillPass2(){
		// The hole is unparented so it stays at the dig spot. iTween runs UpdateAlpha from 0.5
		// down to 0 over 2 s, then AttachHole puts the hole back on its pivot.
		hole.transform.parent = null;
		iTween.ValueTo(base.gameObject, iTween.Hash(
			"from",	0.5f,
			"to",	0,
			"time",	2f,
			"onupdate",	"UpdateAlpha",
			"oncomplete", "AttachHole",
			"easeType", iTween.EaseType.linear
		));
		heroAttributesController.ActiveHeroRenderer(false);
		// BringArmor runs 0.1 s after the hero renderer is turned off.
		Invoke("BringArmor", 0.1f);
		explosion.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Marks the hero as underground, plays armorOut and schedules StartArmorAnimation 0.2 s later.
	/// </summary>
	void BringArmor(){
		isUnder = true;
		pile.Play("armorOut");
		Invoke("StartArmorAnimation", 0.2f);
		if(skill.sounds[1] != null){
			AudioManager.instance.Play(heroAttributesController.soundEffect, skill.sounds[1], true);
		}
	}

	void Update () {
		if(isUsed){
			timeToSkill += Time.deltaTime;
			if(timeToSkill >= timeToPass1 && !didPass1){
				didPass1 = true;
				SkillPass1();
			}
			if(timeToSkill >= timeToPass2 && !didPass2){
				didPass2 = true;
				PlaySound();
			}
			if(timeToSkill >= timeToPass3 && !didPass3){
				didPass3 = true;
				SkillPass2();
			}

			// Server only, while underground: with a chase target the pile-moving effects and
			// looping sound start, and without one they stop. pileMoving.isPlaying serves as the
			// state, so each branch acts only on a change rather than every frame.
			if(isUnder && uLink.Network.isServer){
				if(heroChase.m_chaseObject != null){
					if(!pileMoving.isPlaying){
						avalanche.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
						stones.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
						heroAnimation.animation.wrapMode = WrapMode.Loop;
						pileMoving.CrossFade("pile_moving");
						if(skill.sounds[1] != null){
							AudioManager.instance.Play(heroAttributesController.soundEffect, skill.sounds[1], true);
						}
					}
				}else{
					if(pileMoving.isPlaying){
						avalanche.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
						avalanche.enabled = true;
						stones.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
						pileMoving.Stop();
						if(skill.sounds[1] != null){
							AudioManager.instance.Stop(heroAttributesController.soundEffect, false);
						}
					}
				}
			}

			// didBurrow is set only by ArmorDown, and didPass1 to didPass3 stay true, so after the
			// timer reset only this pass can fire.
			if(didBurrow && timeToSkill >= timeToPass4 && !didPass4){
				didPass4 = true;
				BringPillbugBack();
			}
		}
	}

	void StartArmorAnimation(){
		skill.ApplyEffectBuff();
		// ArmorDown waits duration at the current level index. For example, with a duration of 4
		// it lands about 1.2 + 0.1 + 0.2 + 4 = 5.5 s after activation.
		Invoke("ArmorDown", duration[skill.indexLevel]);
		
		skill.exitSkillState = true;
	}

	void ArmorDown(){
		if(skill.sounds[1] != null){
			AudioManager.instance.Stop(heroAttributesController.soundEffect, true);
		}
		isUnder = false;
		didBurrow = true;
		// The server holds the hero kinematic from here until Finished.
		if(uLink.Network.isServer){
			heroRigidy.isKinematic = true;
		}
		hero.SendMessage("ClearChaseTarget", SendMessageOptions.DontRequireReceiver);
		pile.Play("armorIn");
		Invoke("OpenHoleOut", 0.3f);
		// Restarting the timer makes the timeToPass4 check in Update measure time from this point.
		timeToSkill = 0f;
		Invoke("Finished", 2f);
	}

	void OpenHoleOut(){
		explosion.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		holeRenderer.enabled = true;
		hole.Play("burrow_out");
	}

	void BringPillbugBack(){
		if(skill.sounds[2] != null){
			AudioManager.instance.Play(heroAttributesController.soundEffect, skill.sounds[2], false);
		}
		heroAttributesController.ActiveHeroRenderer(true);
		heroAnimation.animation.wrapMode = WrapMode.ClampForever;
		heroAnimation.gameObject.animation["burrowout"].speed = 1.7f;
		heroAnimation.Play("burrowout");
		hole.transform.parent = null;
		iTween.ValueTo(base.gameObject, iTween.Hash(
			"from",	0.5f,
			"to",	0,
			"time",	2f,
			"onupdate",	"UpdateAlpha",
			"oncomplete", "AttachHole",
			"easeType", iTween.EaseType.linear
		));
	}

	/// <summary>
	/// iTween completion callback: a zero scale and a disabled renderer hide the hole, it is
	/// reattached 0.01 above its pivot, and its tint alpha is restored to 1 for the next fade.
	/// </summary>
	void AttachHole(){
		hole.transform.localScale = Vector3.zero;
		hole.transform.parent = holeParent;
		hole.transform.localPosition = new Vector3(0f, 0.01f, 0f);
		holeRenderer.material.SetColor("_TintColor", new Color(0.5f, 0.5f, 0.5f, 1f));
		holeRenderer.enabled = false;
	}

	/// <summary>
	/// Called by iTween each step with the current alpha, which moves linearly from 0.5 to 0.
	/// </summary>
	void UpdateAlpha(float newAlpha){
		newColor = new Color(0.5f, 0.5f, 0.5f, newAlpha);
		holeRenderer.material.SetColor("_TintColor", newColor);
	}

	void Finished(){
		if(uLink.Network.isServer){
			heroRigidy.isKinematic = false;
		}
		// Only player-controlled heroes get the FSM event, a cleared chase target and the idle
		// animation.
		if(heroAttributesController.isPlayer){
			skill.heroAttributes.behavior.Fsm.Event("OnNavigationRequestFailed");
			hero.SendMessage("ClearChaseTarget", SendMessageOptions.DontRequireReceiver);
			heroAnimation.animation.wrapMode = WrapMode.ClampForever;
			heroAnimation.CrossFade("idle");
		}
		ResetScript();
	}

	/// <summary>
	/// Undoes everything ActivateSkill set, including the client-side visibility changes, and parks
	/// the object. When no cycle is active it reports FailSKill instead. didPass3, didPass4 and
	/// didBurrow are not cleared here, so ActivateSkill resets them at the next start.
	/// </summary>
	void ResetScript(){
		if(isUsed){
			didPass1 = false;
			didPass2 = false;
			timeToSkill = 0f;
			hole.transform.localScale = Vector3.zero;
			hole.transform.parent = holeParent;
			hole.transform.localPosition = new Vector3(0f, 0.01f, 0f);
			holeRenderer.material.SetColor("_TintColor", new Color(0.5f, 0.5f, 0.5f, 1f));
			if(uLink.Network.isClient){
				if(skill.hero.layer == NetInputController.instance.hero.layer){
					pileParent.gameObject.SetActiveRecursively(false);
				}else{
					shadow.enabled = true;
					healthBar.hidden = false;
					if(enemyFeedback != null){
						enemyFeedback.parent = heroTransform;
						enemyFeedback.localPosition = enemyFeedbackLocalPosition;
						enemyFeedback = null;
					}
				}
			}
			
			heroAttributesController.disableSkills = false;
			heroAttributesController.isInvincible = false;
			heroAttributesController.isInvisible = false;
			heroAttributesController.cannotAttack = false;

			explosion.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			myTransform.position = disposePosition;
			
			isUsed = false;
			
			skill.ResetScriptz();
		}else{
			skill.FailSKill();
		}
	}
}
