/*
 * Plays an ultimate slam that costs the hero 15 % of max HP. ActivateSkill computes that cost,
 * writes it into selfEffect on the server, starts the ultimate animation and lights the weapon
 * glow. Update plays a sound at 0.7 s, runs pass 1 at 1.09 s and sets exitSkillState at 1.27 s.
 * Pass 1 detaches the ultimate effects at the hero's position, clamps the self-damage so HP never
 * drops below 1 and applies the skill effects. 0.1 s later, CrackFloor shakes the camera and shows
 * the crack and rocks. The rock fade ends in ResetScript, which reparents and restores everything.
 */
using UnityEngine;

public class NetRedStormShatterBlow : MonoBehaviour {
	private int skillIndex;
	
	private float timeToSkill;
	private float timeToSound = 0.7f; 
	private float timeToPass1 = 1.09f; 
	private float timeToPass2 = 1.27f; 
	
	private bool didSound;
	private bool didPass1;
	private bool didPass2;
	//Ull
	private Renderer glowWeapon;
	private Animation glowAnimation;
	
	private GameObject hero;
	private Animation heroAnimation;
	private Transform heroTransform;
	private NetAttributesController heroAttributesController;
	
	private NetSkill skill;
	private NetSkillPosition skillPosition;
	
	private NetSkillTargets skillTargets;
	
	public float[] cooldown;
	//Objetos
	private Transform heroGraphics;
	private Transform ultimateObject;
	private Transform explosion;
	private Renderer[] rocks = new Renderer[4];
	private Animation[] rocksAnimation = new Animation[4];
	private Renderer crack;
	private Animation crackAnimation;
	private Transform dust;
	
	//Effects
	public NetSkillEffect selfEffect;
	/// <summary>
	/// Negative value: the health change applied to the hero, set again on each activation.
	/// </summary>
	private float selfeffetValue; 
	
	//NETWORK
	private bool bStarted;
	private bool isUsed;
	//consts host call functions
	private const string ACTIVATE = "Activate";
	private const string DEACTIVATE = "Deactivate";
	//NETWORK
	
	private void StartMe(){
		// One-time setup; ActivateSkill, Update and the passes all depend on the references it
		// fills.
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
		heroTransform = hero.transform;
		heroAttributesController = hero.GetComponent<NetAttributesController>();
		heroGraphics = hero.transform.FindChild("Graphics");
		
		ultimateObject = hero.transform.FindChild("Graphics/ultimate");
		glowWeapon = hero.transform.FindChild("Graphics/root/spine1/spine2/torax/r_cravicle/r_forarm/r_arm/r_hand/joint22/ultimate_glow_arma").renderer;
		glowAnimation = glowWeapon.animation;
		
		explosion = hero.transform.FindChild("Graphics/ultimate/explosion");
		crack = hero.transform.FindChild("Graphics/ultimate/rachaduras").renderer;
		crackAnimation = crack.animation;
		
		// rocks and rocksAnimation must have the same length, because the loops below index both
		// arrays by i.
		rocks[0] = hero.transform.FindChild("Graphics/ultimate/pedras/peca1").renderer;
		rocks[1] = hero.transform.FindChild("Graphics/ultimate/pedras/peca2").renderer;
		rocks[2] = hero.transform.FindChild("Graphics/ultimate/pedras/peca3").renderer;
		rocks[3] = hero.transform.FindChild("Graphics/ultimate/pedras/peca4").renderer;
		
		for (int i = 0; i < rocks.Length; i++) {
			rocksAnimation[i] = rocks[i].animation;
		}
		
		dust = hero.transform.FindChild("Graphics/ultimate/explosion/dust");
	}
	
	public void ActivateSkill(int indexSkill){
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
		didSound = false;
		// For example, an hpMax of 1000 gives -150.
		selfeffetValue = - (heroAttributesController.hpMax * 0.15f);
		//network
		if(uLink.Network.isServer){
			// Only the server writes this cost into the effect for the current level.
			selfEffect.effectHealthValue[skill.indexLevel] = selfeffetValue;
		}
		
		skillIndex = indexSkill;
		skillTargets.SetCanUseSkill(true);
		skillPosition.SetPositions();
		
		heroAnimation.CrossFade("ultimate");
		
		glowWeapon.enabled = true;
		glowAnimation.Play();
	}

	
	
	void Update(){
		
		if (!isUsed)
			return;	
		
		timeToSkill += Time.deltaTime;
		
		//Faz som
		if (timeToSkill >= timeToSound && !didSound){
			PlaySound();
			didSound = true;
		}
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
	private void PlaySound(){
		//audio
		if (skill.sounds[0]!=null){
			AudioManager.instance.Play(skillTargets.audio, skill.sounds[0]);
		}
	}
	private void SkillPass1(){
		
		glowWeapon.enabled = false;
		glowAnimation.Stop();
		
		explosion.BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		dust.BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		
		// Unparenting keeps the explosion, crack and rocks at the impact point even if the hero
		// moves away afterwards.
		ultimateObject.parent = null;
		ultimateObject.position = heroTransform.position;
		
		// Clamps the self-damage so the hero keeps 1 HP: with hpCurrent at 100 and a cost of -150,
		// 100 - 150 < 1, so the value becomes -99.
		if(heroAttributesController.hpCurrent + selfeffetValue < 1){
			selfEffect.effectHealthValue[skill.indexLevel] = - (heroAttributesController.hpCurrent - 1);
		}
		skill.ApplyEffectBuff();
		skill.ApplyEffectCurrent();
		// Invoke fires even after a reset, so CrackFloor checks isUsed first.
		Invoke("CrackFloor" , 0.1f);
	}
	void CrackFloor () {
		if (!isUsed)
			return;	
		
		iTween.ShakePosition(Camera.main.gameObject, iTween.Hash("y",0.5F,"time",0.3F,"delay",0.05f));
		
		crack.enabled = true;
		crackAnimation.Play();
		for (int i = 0; i < rocks.Length; i++) {
			rocks[i].enabled = true;
			rocksAnimation[i].Play();
		}
		
		// The rocks stay opaque for 1.2 s, then fade from 1 to 0 over 1.5 s, so the reset comes
		// about 3.9 s after activation.
		iTween.ValueTo(gameObject, iTween.Hash("from",1,"to",0,"delay",1.2f,"time",1.5f,"onupdate","UpdateAlpha","oncomplete","RemoveRocks","easetype", iTween.EaseType.linear));
	}
	void UpdateAlpha(float newAlpha){
		Color tintActive = new Color(0.5f, 0.5f, 0.5f, newAlpha);
		for (int i = 0; i < rocks.Length; i++) {
			// Tints _Color here, while the other skills tint _TintColor.
			rocks[i].material.SetColor("_Color", tintActive);
		}
	}
	void RemoveRocks(){
		if (!isUsed)
			return;	
		ResetScript();
	}
	private void Finished(){
		skill.exitSkillState = true;
	}
	private void ResetScript(){
		if (isUsed){
			for (int i = 0; i < rocks.Length; i++) {
				// Restores full alpha, because the fade left the rocks invisible.
				rocks[i].material.SetColor("_Color", new Color(0.5f,0.5f,0.5f,1.0f));
				rocks[i].enabled = false;
			}
			
			explosion.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			dust.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			
			// Puts the effects back under the hero's graphics at zero local offset and rotation,
			// undoing the detach in pass 1.
			ultimateObject.parent = heroGraphics;
			ultimateObject.localPosition = Vector3.zero;
			ultimateObject.localRotation = Quaternion.Euler(Vector3.zero);
			
			didPass1 = false;
			didPass2 = false;
			didSound = false;
			
			glowWeapon.enabled = false;
			crack.enabled = false;
			
			explosion.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			dust.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			heroAttributesController.SetCooldown(skillIndex, cooldown[skill.indexLevel]);
			skill.ResetScriptz();
			isUsed = false;
		}else{
			// Called while the skill is not in use, this reports a failure instead of resetting.
			skill.FailSKill();
		}
	}
}
