/*
 * Runs a long storm skill: the hero plays a drum animation, and then rain is shown while the
 * effect is applied over time. ActivateSkill resets timers, sets the hero's isRanged and demonRain
 * flags, attaches the lightning flash to the main camera and schedules the client-side drum and
 * sound. Update drives pass 1, random flashes, an effect tick once per second on the server, and
 * the finish after timeToFinish for the current level. Final fades the rain out and schedules
 * ResetScript, which clears the flags and releases the skill.
 */
using UnityEngine;
using System.Collections.Generic;


public class NetDemonReapTheWhirlwind : MonoBehaviour {
	
	const string ACTIVATE = "Activate";
	const string DEACTIVATE = "Deactivate";
	const string FROM = "from";
	const string TO = "to";
	const string TIME = "time";
	const string ON_UPDATE = "onupdate";
	const string UPDATE_SCALE = "UpdateScale";
	const string EASY_TYPE = "easytype";
	
	
	private GameObject hero;
	private bool isUsed;
	private NetSkill skill;
	private NetSkillPosition skillPosition;
	private NetSkillTargets skillTargets;
	List<Transform> lstHeroes = new List<Transform>();
	public Transform FX;
	public Transform ceu;
	public float[] timeToFinish;
	private float effectTimer = 0.0f;
	private float timer;

	public float[] cooldown;
	private Vector3 targetPosition  ;
	private NetAttributesController heroAttributesController;
	private Transform myTransform;
	private Animation heroAnimation;
	private Vector3 initialScale;

	private float scallingTime = 0.5f;
	private bool bStarted = false;
	
	
	
	/// <summary>
	/// Seconds after activation: pass 1 starts the rain at 1.5 s, and pass 2 only sets its flag at
	/// 5 s.
	/// </summary>
	float timeToPass1     = 1.5f, 
	      timeToPass2    = 5.0f, 
		  timeToSkill =  0.0f; 
		  
	private bool didPass1 = false,
		         didPass2 = false,
				 didFinish = false;
	
	private bool drumSoundPlayed = false;
	
	Transform bioShock;
	Transform handFX1;
	
	/// <summary>
	/// raioTimer counts toward a random interval, timeToRaio, between sky flashes.
	/// </summary>
	float timeToRaio = 0f;
	float raioTimer = 0f;
	
	int fxIndex = 0;
	
	private void Raio(){
		ceu.renderer.enabled = true;
		Invoke("RaioFim",0.10f);
	}
	
	private void RaioFim(){
		ceu.renderer.enabled = false;
	}
	// Use this for initialization
	private void StartMe () {
		// This runs before the bStarted guard, so every call hides the flash.
		ceu.renderer.enabled = false;
		if(bStarted)
			return;
		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();
		
		skill = GetComponent<NetSkill>();
		hero = skill.hero;
		heroAttributesController = hero.GetComponent<NetAttributesController>();
		heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
		bioShock = heroAnimation.transform.Find("hit");
		
		handFX1 = heroAnimation.transform.Find("Eletric DemonPelvis/Eletric DemonSpine1/Eletric DemonSpine2/Eletric DemonSpine3/Eletric DemonRibcage/Eletric DemonLCollarbone/Eletric DemonLUpperarm/Eletric DemonLForearm/Eletric DemonLPalm/tambor");
		handFX1.renderer.enabled = false;
		
		myTransform = transform;
		
		initialScale = new Vector3(0.0f,0.0f,0.0f);
		
		bStarted = true;
	}
	
	
	
	public void ActivateSkill(int indexSkill){
		
		if(isUsed)
			return;
		
		if(indexSkill != skill.indexSkill)
			return;
		
		ceu.renderer.enabled = false;
		
		raioTimer = 0.0f;
		didFinish = false;
		heroAnimation.wrapMode = WrapMode.Default;
		heroAttributesController.isRanged = true;
		// demonRain is read by NetDemonCallLightning.Update to switch its area to
		// explosionAreaRain while this skill runs.
		heroAttributesController.demonRain = true;
		
		
		
		
		foreach(Renderer ren in FX.GetComponentsInChildren<Renderer>()){
			// The rain starts fully transparent; SkillPass1 fades it in through UpdateAlphaChuva.
			ren.material.SetColor("_TintColor", new Color(0.5f, 0.5f, 0.5f,0.0f));
		}
		
		timer = 0.0f;
		myTransform.position = new Vector3(5000f,0f,0f);
		
		// The flash's parent is attached to the main camera, 1 unit in front and tilted -30
		// degrees, so the flash covers the view.
		ceu.parent.transform.parent = Camera.main.transform;
		ceu.parent.transform.localPosition = new Vector3(0,0f,1.0f);
		ceu.parent.transform.localEulerAngles = new Vector3(0,0,-30);
		
		isUsed = false;
		// The cooldown is set here and set again by ResetScript.
		heroAttributesController.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
		
		didPass1 = false;
		didPass2 = false;
		timeToSkill = 0.0f;
		
		transform.position = new Vector3(5000f,0f,0f);
		
		// The first random flash comes 3 to 5 s in; later ones come every 2 to 5 s.
		timeToRaio = Random.Range(3f,5f);
		handFX1.localPosition = new Vector3(-0.07274775f,-0.02895631f,-0.07764547f);
		handFX1.localEulerAngles = new Vector3(37.79366f,11.65938f,276.3279f);
		
		hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
		isUsed = true;
		
		
		heroAnimation.wrapMode = WrapMode.ClampForever;
		heroAnimation.gameObject.animation["skill4"].speed = 1.0f;
		heroAnimation.CrossFade("skill4");
		
		// The drum and the first sound are presentation only, so they are scheduled only on
		// clients.
		if(uLink.Network.isClient){
			Invoke("EnableTambor", 0.3f);
			Invoke("PlaySound", 0.0f);
		}
		
		
		targetPosition = skillPosition.tmpLocation;
		targetPosition = new Vector3(targetPosition.x, 0f, targetPosition.z);
		// At 2.3 s the hero leaves the skill state while the rain keeps running.
		Invoke("DisableShock", 2.3f);
	}
	
	private void EnableTambor(){
		handFX1.renderer.enabled = true;		
	}
	
	
	public void SkillPass1(){
		
		Raio();
		Invoke("Shock",0.5f);
		// efeito de chuva
		foreach(Renderer ren in FX.GetComponentsInChildren<Renderer>()){
			ren.enabled = true;
		}
		// Fades the rain tint alpha from 0 to 0.5 over 2 s.
		iTween.ValueTo(gameObject, iTween.Hash(FROM, 0.0f, TO, 0.5f, TIME, 2.0f, ON_UPDATE, "UpdateAlphaChuva", "easetype", iTween.EaseType.linear));
		
		
		skillPosition.SetPositions();
		

		skillTargets.SetCanUseSkill(true);
		
		didPass1 = true;
		
		
		
		// efeito sonoro
		
		Invoke("PlaySound",1.0f);
		
	}
	
	private void Shock(){
		Raio();
		foreach(Renderer ren in bioShock.GetComponentsInChildren<Renderer>()){
			ren.enabled = true;
		}
		
		handFX1.renderer.enabled = false;
		
		//eficadia da skill eh feita em update
	}
	
	private void PlaySound(){
		if(!isUsed)
			return;
		// The first call plays sounds[0] and sets drumSoundPlayed; later calls play sounds[1].
		if(!drumSoundPlayed && skill.sounds[0] != null){
			AudioManager.instance.Play(skill.heroAttributes.soundEffect, skill.sounds[0], false);	
			drumSoundPlayed = true;
		}else if(skill.sounds[1] != null){
			AudioManager.instance.Play(skill.heroAttributes.soundEffect, skill.sounds[1], false);	
		}
	}
	
	void Update () {
		
		if(isUsed){
			timeToSkill+=Time.deltaTime;
			if(timeToSkill > timeToPass1 && !didPass1){
				SkillPass1();
			}
			
			if(timeToSkill > timeToPass2 && !didPass2){
				SkillPass2();
			}
			
			
			// Flashes stop once the finish has begun.
			if(raioTimer >= timeToRaio && !didFinish){
				Raio();
				raioTimer = 0.0f;
				timeToRaio = Random.Range(2f, 5f);
			}
			
			// effectTimer reaching 1 s triggers one effect tick on the server and restarts the
			// count.
			if(effectTimer >= 1.0f){
				effectTimer = 0.0f;
				if(uLink.Network.isServer){
					skill.ApplyEffectCurrent();
				}
			}
			
			
			// For example, if timeToFinish for this level is 6, the fade starts at about 6 s and
			// ResetScript runs at about 7 s. Effect ticks continue until then, because isUsed is
			// still true.
			if(timer > timeToFinish[skill.indexLevel] && !didFinish){
				didFinish= true;
				Final();
					
			}
			
			effectTimer += Time.deltaTime;
			timer+=Time.deltaTime;
			raioTimer+=Time.deltaTime;
		}
		
	}
	
	private void SkillPass2()
	{
		didPass2 = true;
	}
	
	private void DisableShock(){
		skill.exitSkillState = true;
		// Keeps the next skill-state exit from resetting this skill while the rain is still
		// active.
		skill.dontResetOnNextExit = true;
		foreach(Renderer ren in bioShock.GetComponentsInChildren<Renderer>()){
			ren.enabled = false;
		}
	}
	private void Final(){
		iTween.ValueTo(gameObject, iTween.Hash(FROM, 0.5f, TO, 0.0f, TIME, 0.5f, ON_UPDATE, "UpdateAlphaChuva", "easetype", iTween.EaseType.linear));
		// The reset waits 1 s, which is longer than the 0.5 s fade.
		Invoke("ResetScript", 1.0f);
		
	}
	private void UpdateAlphaChuva(float newAlpha){
		Color alfaChuva = new Color(0.5f, 0.5f, 0.5f,newAlpha);
		foreach(Renderer ren in FX.GetComponentsInChildren<Renderer>()){
			ren.material.SetColor("_TintColor", alfaChuva);
		}
	}
	
	
	
	private void ResetScript(){
		
		if(isUsed){
			heroAttributesController.isRanged = false;
			heroAttributesController.demonRain = false;
		
			foreach(Renderer ren in FX.GetComponentsInChildren<Renderer>()){
				ren.enabled = false;
			}
			
		
		
			myTransform.position = new Vector3(5000f,0f,0f);
		
			
			// Fades out the hero's sound source only if it is still playing this skill's
			// sounds[1].
			if(skill.sounds[1] != null && skill.heroAttributes.soundEffect != null && skill.heroAttributes.soundEffect.clip != null && skill.heroAttributes.soundEffect.clip == skill.sounds[1]){
				AudioManager.instance.FadeOutSource(skill.heroAttributes.soundEffect);
			}
			
			isUsed = false;
			heroAttributesController.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
			
			didPass1 = false;
			didPass2 = false;
			timeToSkill = 0.0f;
			skillPosition.updatePosition = false;
			transform.position = new Vector3(5000f,0f,0f);
			timer = 0.0f;
			
			skill.ResetScriptz();
		}else{
			skillPosition.updatePosition = false;
			transform.position = new Vector3(5000f,0f,0f);
			// Even on failure, position tracking is stopped and the object is moved aside before
			// the failure is reported.
			skill.FailSKill();
		}
	}
	
}	
