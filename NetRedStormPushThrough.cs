/*
 * Runs a timed shield skill. ActivateSkill makes the hero invincible, plays the push animation at
 * double speed and starts the cooldown. Update runs pass 1 at 0.12 s and sets exitSkillState at
 * 1.2 s. Pass 1 shows three effect renderers and fades them in, starts a looping sound after 0.5 s
 * and schedules FinishedSkill after duration[level]. FinishedSkill fades the effects out over 1 s,
 * and the end of that fade calls ResetScript, which ends invincibility and frees the skill. With a
 * duration of 3, the hero stays shielded for about 0.12 + 3 + 1 = 4.12 s.
 */
using UnityEngine;

public class NetRedStormPushThrough : MonoBehaviour {
	private int skillIndex;
	
	private float timeToSkill;
	private float timeToPass1 = 0.12f;
	private float timeToPass2 = 1.2f;
	private bool didPass1;
	private bool didPass2;
	private Renderer[] effects = new Renderer[3];
	private Transform sparkle;
	
	private GameObject hero;
	private Animation heroAnimation;
	private NetAttributesController heroAttributesController;
	
	private NetSkill skill;
	private NetSkillPosition skillPosition;
	private NetSkillTargets skillTargets;
	
	public float[] cooldown;
	public float[] duration;
	
	//NETWORK
	private bool bStarted;
	private bool isUsed;
	//consts host call functions
	private const string ACTIVATE = "Activate";
	private const string DEACTIVATE = "Deactivate";
	//NETWORK
	
	private void StartMe(){
		// One-time setup; it must run before ActivateSkill, which relies on skill, hero and the
		// renderers.
		if(bStarted) return;
		bStarted = true;
		
		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();
		skillPosition.audio.dopplerLevel = 1;
		skillPosition.audio.minDistance = 3;
		skillPosition.audio.maxDistance = 22;
		
		skill = GetComponent<NetSkill>();
		hero = skill.hero;
		
		heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
		heroAttributesController = hero.GetComponent<NetAttributesController>();
		
		// Three effect renderers, all of which pass 1, UpdateAlpha and ResetScript handle
		// together.
		effects[0] = hero.transform.FindChild("Graphics/push/escudos").renderer;
		effects[1] = hero.transform.FindChild("Graphics/push/escudos/arco").renderer;
		effects[2] = hero.transform.FindChild("Graphics/push/push_chao").renderer;
		
		sparkle = hero.transform.FindChild("Graphics/root/spine1/spine2/torax/r_cravicle/r_forarm/r_arm/r_hand/joint22/push_brilho_arma");
	}
	
	public void ActivateSkill(int indexSkill){
		// A repeat call while the shield is up, or a call for another slot, is ignored.
		if (isUsed)
			return;
		
		if (indexSkill!=skill.indexSkill)
			return;
		
		if(hero.GetComponent<NetAttributesController>().isPlayer)
		hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
		
		isUsed = true;
		timeToSkill = 0;
		didPass1 = false;
		didPass2 = false;
		skillIndex = indexSkill;
		
		skillTargets.SetCanUseSkill(true);
		skillPosition.SetPositions();
		
		// Invincibility lasts until ResetScript, which runs after the fade-out, not when
		// exitSkillState is set.
		heroAttributesController.isInvincible = true;
		heroAnimation.gameObject.animation["push"].speed = 2;
		heroAnimation.CrossFade("push");
		
		// The cooldown starts at activation, and ResetScript sets it again when the skill ends.
		skill.heroAttributes.SetCooldown(skillIndex, cooldown[skill.indexLevel]);
		
	}

	
	
	void Update(){
		
		if (!isUsed)
			return;	
		
		timeToSkill += Time.deltaTime;
		
		//Faz pass1
		if (timeToSkill >= timeToPass1 && !didPass1){
			SkillPass1();
			didPass1 = true;
		}
		//Faz pass2
		if (timeToSkill >= timeToPass2 && !didPass2){
			Finished();
			didPass2 = true;
		}
	}
    
	private void SkillPass1(){
		//audio
		if (skill.sounds[0]!=null){
			AudioManager.instance.Play(skillTargets.audio, skill.sounds[0]);
		}
			
		effects[0].enabled = true;
		effects[1].enabled = true;
		effects[2].enabled = true;
		
		sparkle.BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		
		// Fades the tint from 0 to 0.5 over 1 s, starting after a 0.5 s delay.
		iTween.ValueTo(gameObject, iTween.Hash("from",0,"to",0.5f,"delay",0.5f,"time",1f,"onupdate","UpdateAlpha","easetype", iTween.EaseType.linear));
		Invoke("PlaySound", 0.5f);
		Invoke("FinishedSkill", duration[skill.indexLevel]);
	}
	private void PlaySound(){
		// Invoke still fires after a reset, so this guard stops a late sound.
		if (!isUsed)
			return;	
		
		if (skill.sounds[1]!=null){
			// Passes true, and ResetScript stops this sound with the same flag.
			AudioManager.instance.Play(skillTargets.audio, skill.sounds[1], true);
		}
	}
	void UpdateAlpha(float newAlpha){
		Color tintActive = new Color(0.5f, 0.5f, 0.5f, newAlpha);
		effects[0].material.SetColor("_TintColor", tintActive);
		effects[1].material.SetColor("_TintColor", tintActive);
		effects[2].material.SetColor("_TintColor", tintActive);
	}
	private void FinishedSkill(){
		if (!isUsed)
			return;
		
		if (skill.sounds[1]!=null){
			AudioManager.instance.FadeOutSource(skillTargets.audio);
		}
		// The tween is attached to the first effect object, and onupdatetarget and
		// oncompletetarget route its callbacks back to this component; it ends by calling
		// ResetScript.
		iTween.ValueTo(effects[0].gameObject, iTween.Hash("from",0.5f,"to",0,"time",1f,"onupdate","UpdateAlpha","onupdatetarget",gameObject,"easetype", iTween.EaseType.linear, "oncomplete","ResetScript","oncompletetarget",gameObject));
	}
	private void Finished(){
		skill.exitSkillState = true;
	}
	private void ResetScript(){
		if (isUsed){
			didPass1 = false;
			didPass2 = false;
			//audio
			if (skill.sounds[1]!=null){
				AudioManager.instance.Stop(skillTargets.audio, true);
			}
			sparkle.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			heroAttributesController.isInvincible = false;
			// Zero alpha leaves the materials hidden, ready for the next fade-in.
			Color tintActive = new Color(0.5f, 0.5f, 0.5f, 0f);
			effects[0].material.SetColor("_TintColor", tintActive);
			effects[1].material.SetColor("_TintColor", tintActive);
			effects[2].material.SetColor("_TintColor", tintActive);
			
			effects[0].enabled = false;
			effects[1].enabled = false;
			effects[2].enabled = false;
			
			heroAttributesController.SetCooldown(skillIndex, cooldown[skill.indexLevel]);
			
			skill.ResetScriptz();
			isUsed = false;
		}
		else{
			// Called while the skill is not in use, this reports a failure instead of resetting.
			skill.FailSKill();
		}
	}
}
