/*
 * Runs a dash-and-strike skill as a small state machine that Update advances by elapsed time.
 * ActivateSkill resets the per-use flags, plays the charge animation and makes the hero
 * invincible. On the server it also sends the opponent's position to the other peers and starts
 * pass 1. Pass 1 launches a wave and makes the hero follow it until it stops, then the server
 * sends a Teleport RPC. Clients instead tween the model to the received point through
 * SetChargePosition and Charged. Once the charge lands, Update fires the explosion and then
 * Finished, and ResetScript restores the hero and sets the cooldown.
 */
using UnityEngine;

public class NetRedStormCharge : MonoBehaviour {
	/// <summary>
	/// Stays -1 until the first activation, and ResetScript uses it to key the cooldown.
	/// </summary>
	private int skillIndex = -1;
	
	private GameObject hero;
	private Animation heroAnimation;
	private Transform heroTransform;
	private NetAttributesController heroAttributesController;
	
	private NetSkill skill;
	private NetSkillPosition skillPosition;
	
	private NetSkillTargets skillTargets;
	
	public float[] cooldown;
	public float distance;
	
	//TIMINGS
	private float timeToSkill;
	/// <summary>
	/// Both times count from the landing, not from activation, because the landing code resets
	/// timeToSkill to 0.
	/// </summary>
	private float timeToPass2 = 0.4f;
	private float timeToPass3 = 1.2f;
	private bool didPass2;
	private bool didPass3;
	//TIMINGS
	
	private bool isUsed;
	private Collider heroColider;
	//PASS1
	private Renderer glowWeapon;
	private Animation glowAnimation;
	public Transform[] chargeEffect = new Transform[2];
	
	//PASS2
	private Transform explosion;
																																									
	//OTHERS
	private Vector3 target;
	private bool isChasing;
	private bool didCharge;	
	
	//EFFECTS
	public NetSkillEffect[] skillEffects;
	
	private Material standardMaterial;
	
	//NETWORK
	private bool bStarted;
	private Vector3 disposePosition;
	//consts host call functions
	private const string ACTIVATE = "Activate";
	private const string DEACTIVATE = "Deactivate";
	//NETWORK
	
	private void StartMe(){
		// One-time setup guarded by bStarted; it must run before ActivateSkill, which uses the
		// references it fills.
		if(bStarted) return;
		bStarted = true;
		
		// Parking spot that ResetScript moves this object to after each use.
		disposePosition = new Vector3(0, -5000, 0);
		
		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();
		// Gives the skill sound a doppler effect and a rolloff between 3 and 22 units.
		skillPosition.audio.dopplerLevel = 1;
		skillPosition.audio.minDistance = 3;
		skillPosition.audio.maxDistance = 22;
		
		skill = GetComponent<NetSkill>();
		hero = skill.hero;

		heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
		heroTransform = hero.transform;
		heroAttributesController = hero.GetComponent<NetAttributesController>();
		
		// Found by a fixed bone path, so if a bone is renamed FindChild returns null and the
		// renderer access throws here.
		glowWeapon = hero.transform.FindChild("Graphics/root/spine1/spine2/torax/r_cravicle/r_forarm/r_arm/r_hand/joint22/ultimate_glow_arma").renderer;
		glowAnimation = glowWeapon.animation;
		
		heroColider = hero.GetComponent<Collider>();
		//PASS2
		explosion = hero.transform.FindChild("Graphics/charge/explosion");
	
		isChasing = false;
		
		chargeEffect[0] = hero.transform.FindChild("Graphics/charge/fx_horizontal");
		chargeEffect[1] = hero.transform.FindChild("Graphics/charge/fx_vertical");
		
		target = Vector3.zero;
		
		// Makes the landing strike play at double speed.
		heroAnimation["chargeHit"].speed = 2f;
	}
	
	//No network é sereve, não acc
	public void SetTarget(Transform targ){
		// Applies skillEffects[1] to the given target only on the server; on clients the call has
		// no effect.
		if(uLink.Network.isServer)
        	skillEffects[1].ApplyEffectCurrentAgent(targ.gameObject);
	}
	
	public void ActivateSkill(int indexSkill){
		// A second call while a charge is running, or a call for another skill slot, is ignored.
		if (isUsed)
			return;
		
		if (indexSkill!=skill.indexSkill)
			return;
		
		if(hero.GetComponent<NetAttributesController>().isPlayer)
		hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;

		if(uLink.Network.isClient)
			hero.GetComponent<NetSmoothRigidbody>().StopSync = true;
		
		// Clears the pass flags so the Update timeline restarts from zero for this use.
		isUsed = true;
		timeToSkill = 0;	
		didPass2 = false;
		didPass3 = false;
		didCharge = false;
		skillIndex = indexSkill;
		
		skillTargets.SetCanUseSkill(true);
		skillPosition.SetPositions();
		
		// ClampForever holds the last frame of charge until chargeHit replaces it on landing.
		heroAnimation.wrapMode = WrapMode.ClampForever;
		heroAnimation.CrossFade("charge");
		
		// The hero stays invincible until ResetScript runs.
		heroAttributesController.isInvincible = true;
		
		if (skill.sounds[0]!=null){
			AudioManager.instance.Play(skillPosition.audio, skill.sounds[0]);
		}
		if(uLink.Network.isServer){
			// Sends the opponent's position to the other peers through the parent's network view
			// before the server starts its own pass 1.
			skill.transform.parent.GetComponent<uLinkNetworkView>().RPC("RSChargePosition", uLink.RPCMode.Others, skillPosition.myOpponent.transform.position);
			
			SkillPass1Server();
		}
			
	}

	//no network é despachado pelo server somente
	void SkillPass1Server(){
		// target is zero only before first use or after ResetScript, so pass 1 runs once per
		// activation.
		if (target== Vector3.zero)
		{	
			skillPosition.StartWave();
			
			// The collider is off while the hero travels and is turned back on at landing.
			heroColider.enabled = false;
			target = skillPosition.tmpLocation;
			glowWeapon.enabled = true;
			glowAnimation.Play();
			// Fades the charge effect tint from 0 to 0.5 over 0.5 s through UpdateAlpha.
			iTween.ValueTo(gameObject, iTween.Hash("from",0,"to",0.5f,"time",0.5f,"onupdate","UpdateAlpha","easetype", iTween.EaseType.linear));
			
			chargeEffect[0].SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
			chargeEffect[1].SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
			
			isChasing = true;
			heroTransform.LookAt(target);
		
			if(uLink.Network.isServer)
            	skillEffects[0].ApplyEffectCurrentAgent(skillPosition.myOpponent);
		}
	}
	
	//no network é despachado por todos os clients, pois eles recebem diretamente do server a posição
	public void SetChargePosition(Vector3 hit)
	{	
		heroColider.enabled = false;
		glowWeapon.enabled = true;
		glowAnimation.Play();
		iTween.ValueTo(gameObject, iTween.Hash("from",0,"to",0.5f,"time",0.5f,"onupdate","UpdateAlpha","easetype", iTween.EaseType.linear));
		
		// Moves only the Graphics child, not the hero root, over 0.35 s, then calls Charged on
		// this object.
		iTween.MoveTo(hero.transform.FindChild("Graphics").gameObject, iTween.Hash("position", hit, "time", 0.35f, "oncomplete","Charged","oncompletetarget",gameObject,"easetype", iTween.EaseType.linear));
		
		chargeEffect[0].SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		chargeEffect[1].SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		
		heroTransform.LookAt(hit);
	}
	

	public void Charged(){
		// Copies the model's world position to the root before zeroing its local offset, so the
		// hero lands where the model ended up; swapping the two lines would lose that position.
		hero.transform.position = hero.transform.FindChild("Graphics").position;
		hero.transform.FindChild("Graphics").localPosition = Vector3.zero;
		
		isChasing = false;
		heroAnimation.wrapMode = WrapMode.ClampForever;
		heroAnimation.CrossFade("chargeHit");
			
		chargeEffect[0].SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		chargeEffect[1].SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		
		timeToSkill = 0;
		didCharge = true;
		heroColider.enabled = true;
	}
	void SkillPass2(){
		if (skill.sounds[1]!=null){
			AudioManager.instance.Play(skillPosition.audio, skill.sounds[1]);
		}	
		explosion.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		
		if(uLink.Network.isServer)
            skillEffects[1].ApplyEffectCurrentAgent(skillPosition.myOpponent);
		
		glowWeapon.enabled = false;
		glowAnimation.Stop();
	}
	
	/// <summary>
	/// iTween calls this on each update; it keeps the mid-grey tint and changes only the alpha.
	/// </summary>
	void UpdateAlpha(float newAlpha){
		Color charge = new Color(0.5f, 0.5f, 0.5f, newAlpha);
		
		chargeEffect[0].renderer.material.SetColor("_TintColor", charge);
		chargeEffect[1].renderer.material.SetColor("_TintColor", charge);
	}
	
	void Update(){
		
		if (!isUsed)
			return;	

		timeToSkill += Time.deltaTime;
		
		// Server only: while the wave moves, the hero copies its parent's position and rotation
		// each frame.
		if(isChasing && !didCharge && uLink.Network.isServer)
		{
			if(skillPosition.isWaveMoving)
			{	
				heroTransform.rotation = skillPosition.myParent.rotation;
				heroTransform.position = skillPosition.myParent.position;
			}
			else
			{			
				// The wave has stopped, so this branch runs the same landing steps as Charged and
				// tells the other peers where to teleport.
				isChasing = false;
				heroAnimation.wrapMode = WrapMode.ClampForever;
				heroAnimation.CrossFade("chargeHit");
				
				chargeEffect[0].SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
				chargeEffect[1].SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
				
				timeToSkill = 0;
				didCharge = true;
				heroColider.enabled = true;
				if(uLink.Network.isServer)
					skill.hero.uLinkNetworkView().RPC("Teleport", uLink.RPCMode.Others, transform.position);
			}
		}
		
		//Faz pass2
		if ((didCharge) && timeToSkill >= timeToPass2 && !didPass2){
			SkillPass2();
			didPass2 = true;
		}
		//Faz pass3
		if ((didCharge) && timeToSkill >= timeToPass3 && !didPass3){
			Finished();
			didPass3 = true;
		}
		// Fallback that ends the skill once 2 s pass without a reset of timeToSkill, such as a
		// charge that never lands.
		if(timeToSkill>2f){
			Finished();
		}
		
	}	
	private void Finished(){
		skill.exitSkillState = true;
		ResetScript();
	}
	/// <summary>
	/// If the skill is not in use, this reports a failure to NetSkill instead of resetting.
	/// </summary>
	private void ResetScript(){
		if (isUsed){
			didPass2 = false;
			didPass3 = false;
			didCharge = false;
			
			glowWeapon.enabled = false;
			heroAttributesController.isInvincible = false;
			transform.position = disposePosition;
			target = Vector3.zero;
			explosion.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			// cooldown needs one entry per skill level, indexed by skill.indexLevel.
			heroAttributesController.SetCooldown(skillIndex, cooldown[skill.indexLevel]);
			skill.ResetScriptz();
			isUsed = false;
		}
		else{
			skill.FailSKill();
		}
	}
}
