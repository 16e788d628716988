/*
 * Plays a staff-and-lightning area attack on a fixed timeline measured from activation.
 * ActivateSkill resets flags, hides every effect, locks the hero and starts the animation. Update
 * advances timeToSkill and fires SkillPass1, SkillPass2 and Finished once each. SkillPass2
 * schedules Explode, which applies the effect on the server and schedules ResetScript. Update also
 * keeps the area scale in step with the hero's demonRain flag, which NetDemonReapTheWhirlwind
 * turns on while it is active.
 */
using UnityEngine;

public class NetDemonCallLightning : MonoBehaviour {
	
	// controle do script no client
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
	
	// controle de update
	private Transform cajado;
	private Transform raiosInicio;
	private Transform raiosCajado;
	private Transform cajadoRaios;
	private Transform explosion;
	private Vector3 targetPosition;
	
	// controle de estado
	private bool bStarted = false;
	private bool didPass1 = false;
	private bool didPass2 = false;
	private bool didFinish = false;
	private bool isUsed = false;
	private int skillIndex = -1;
	private float timeToSkill = 0f;
	private Transform handFX1;
	private Transform handFX2;
	
	/// <summary>
	/// Uniform scale given to skillPosition: explosionArea normally, and explosionAreaRain while
	/// demonRain is set.
	/// </summary>
	public float explosionArea = 0.0f;
	public float explosionAreaRain = 0.0f;
	
	
	// controle de tempo de cada pass
	private float height = 1.4f;
	private float time = 0.6f;
	/// <summary>
	/// These are seconds after activation. timeToPass2 and timeToFinish are both 0.5, so SkillPass2
	/// and Finished run in the same frame, SkillPass2 first.
	/// </summary>
	private float timeToPass1 = 0.25f;
	private float timeToPass2 = 0.5f;
	private float timeToFinish = 0.5f;
	
	
	const string ACTIVATE = "Activate";
	const string DEACTIVATE = "Deactivate";
	
	// Update is called once per frame
	public void Update () {
		// Resizes the area when demonRain changes. ChangeArea is called only when the scale
		// actually differs, not every frame.
		if(heroAttributesController != null && skillPosition != null){
			// Until cajado is parented here, the whole of Update returns, so the pass timeline
			// below does not advance either.
			if(cajado == null || cajado.parent != transform)
				return;
			if(heroAttributesController.demonRain){
				if(skillPosition.transform.localScale.x != explosionAreaRain){
					skillPosition.transform.localScale = new Vector3(explosionAreaRain, explosionAreaRain,explosionAreaRain);
					skill.ChangeArea();
				}
			}else{
				if(skillPosition.transform.localScale.x != explosionArea){
					skillPosition.transform.localScale = new Vector3(explosionArea, explosionArea,explosionArea);
					skill.ChangeArea();
				}
			}
		}
		
		if(isUsed){
			// The staff effect follows the targeting position for the whole cast.
			cajado.transform.position = skillPosition.transform.position;
			timeToSkill += Time.deltaTime;
			if(timeToSkill > timeToPass1 && !didPass1)
				SkillPass1();
			if(timeToSkill > timeToPass2 && !didPass2)
				SkillPass2();
			if(timeToSkill > timeToFinish && !didFinish)
				Finished();
		}

		
		
	}
	
	private void StartMe(){
		if(bStarted)
			return;
		bStarted = true;
		
		disposePosition = new Vector3(0,-5000f,0);
		
		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();
		
		// Audio is heard between 3 and 22 units away, so the sound carries across the area.
		skillPosition.audio.dopplerLevel = 1.0f;
		skillPosition.audio.minDistance = 3.0f;
		skillPosition.audio.maxDistance = 22.0f;
		
		skill = GetComponent<NetSkill>();
		hero = skill.hero;
		heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
		heroTransform = hero.transform;
		heroAttributesController = hero.GetComponent<NetAttributesController>();
		
		myTransform = transform;
		 
		
		cajado = myTransform.FindChild("TargetsPosition/skill1/cajado");
		cajadoRaios = myTransform.FindChild("TargetsPosition/skill1/cajado/raios");
		raiosInicio = myTransform.FindChild("TargetsPosition/skill1/skill1_cajado Inicio/dark");
		raiosCajado = myTransform.FindChild("TargetsPosition/skill1/parent/raios ceu");
		explosion = myTransform.FindChild("TargetsPosition/skill1/explosao");
		
		handFX1 = heroAnimation.transform.Find("Eletric DemonPelvis/Eletric DemonSpine1/Eletric DemonSpine2/Eletric DemonSpine3/Eletric DemonRibcage/Eletric DemonLCollarbone/Eletric DemonLUpperarm/Eletric DemonLForearm/Eletric DemonLPalm/skill3_start");
		handFX2 = heroAnimation.transform.Find("Eletric DemonPelvis/Eletric DemonSpine1/Eletric DemonSpine2/Eletric DemonSpine3/Eletric DemonRibcage/Eletric DemonRCollarbone/Eletric DemonRUpperarm/Eletric DemonRForearm/Eletric DemonRPalm/skill3_start");
		
		
		// Reparenting cajado lets Update pass its early-return check.
		cajado.parent = transform;
		
		if(skillPosition.transform.localScale.x != explosionArea){
			skillPosition.transform.localScale = new Vector3(explosionArea, explosionArea,explosionArea);
			skill.ChangeArea();
		}
	}
	
	// funcao que eh chamada atraves do RPC pelo NetSkill
	public void ActivateSkill (int indexSkill){
		
		if(isUsed)
			return;
		
		// Calls meant for another skill slot are ignored.
		if(indexSkill != skill.indexSkill)
			return;
		
		// setar estado de using da skill
		hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
		
		// resetar controles
		isUsed = true;
		didPass1 = false;
		didPass2 = false;
		didFinish = false;
		timeToSkill = 0.0f;
		
		handFX1.renderer.enabled = true;
		handFX2.renderer.enabled = true;
		
		// resetar FX
		raiosInicio.localPosition = new Vector3(0.0f,0.0f,0.0f);
		raiosCajado.renderer.enabled = false;
		cajado.parent = transform;
		// Hides all leftover effects from the previous cast, so each cast starts invisible until
		// SkillPass2.
		foreach(Renderer ren in cajadoRaios.GetComponentsInChildren<Renderer>()){
			ren.enabled = false;
		}
		foreach(Renderer ren in explosion.GetComponentsInChildren<Renderer>()){
			ren.enabled = false;
		}
		cajado.transform.renderer.enabled = false;
		raiosInicio.renderer.enabled = false;
		
		
		// prender trava de movimento
		hero.rigidbody.isKinematic = true;
		
		// obter o index da skill que esta sendo usada
		skillIndex = indexSkill;
		
		// obter as posicoes do alvo
		skillPosition.SetPositions();		
		
		// fazer o heroi atacar
		heroAnimation.gameObject.animation["skill1"].speed = 1.0f;
		heroAnimation.CrossFade("skill1");
	}
	
	
	
	/// <summary>
	/// funcoes para os passes da skill de acordo com os estados de tempo
	/// </summary>	
	
	private void SkillPass1(){
		didPass1 = true;
		// setar o alvo da skill
		targetPosition = skillPosition.tmpLocation;
	}
	
	private void SkillPass2(){
		
		didPass2 = true;
		
		if(skill.sounds[0] != null){
			AudioManager.instance.Play(skillPosition.audio, skill.sounds[0], false);	
		}
		
		// efeitinho do cajado
		cajado.animation.Play();
		cajado.renderer.enabled = true;
		// Explode runs 2 s after pass 2, about 2.5 s after activation.
		Invoke ("Explode", 2.0f);
		raiosInicio.renderer.enabled = true;
		raiosInicio.BroadcastMessage(ACTIVATE,SendMessageOptions.DontRequireReceiver);
		raiosInicio.animation.Play();
		
		foreach(Renderer ren in cajadoRaios.GetComponentsInChildren<Renderer>()){
			ren.enabled = true;
		}
		cajadoRaios.BroadcastMessage(ACTIVATE,SendMessageOptions.DontRequireReceiver);
	}
	
	private void Explode(){
		
		
		raiosInicio.renderer.enabled = false;
		raiosCajado.renderer.enabled = true;
		raiosCajado.animation["raios ceu"].speed = 0.5f;
		raiosCajado.localPosition = new Vector3(-0.1457653f,2.342385f,0.2520941f);
		raiosCajado.animation.Play();
		// Targets are enabled before ApplyEffectCurrent runs on the server.
		skillTargets.SetCanUseSkill(true);
		if(skill.sounds[1] != null){
			AudioManager.instance.Play(skillPosition.audio, skill.sounds[1], false);	
		}
		
		// explosao
		foreach(Animation anim in explosion.GetComponentsInChildren<Animation>()){
			anim["plane_explosion"].speed = 0.5f;
			anim.Play();
		}
		
		explosion.BroadcastMessage(ACTIVATE,SendMessageOptions.DontRequireReceiver);

		// Only the server applies the effect; clients only play visuals and sound.
		if(uLink.Network.isServer)
			skill.ApplyEffectCurrent();
						
		// ResetScript follows 2 s later, about 4.5 s after activation.
		Invoke ("ResetScript", 2.0f);
	}
	
	
	private void Finished(){
		didFinish = true;
		// The hero regains movement and leaves the skill state long before the explosion, while
		// the effects keep playing.
		hero.rigidbody.isKinematic = false;
		skill.exitSkillState = true;
		// The hand effects stay visible 0.25 s longer than the movement lock.
		Invoke("RemoveEffect", 0.25f);
	}
	
	private void RemoveEffect(){
		handFX1.renderer.enabled = false;
		handFX2.renderer.enabled = false;
	}
	
	/// <summary>
	/// reseta os dados do script para esperar a proxima chamada
	/// </summary>
	private void ResetScript(){
		if(isUsed){
			raiosCajado.animation.Stop();
			explosion.BroadcastMessage(DEACTIVATE,SendMessageOptions.DontRequireReceiver);
			myTransform.position = disposePosition;
			
			
			// The cooldown starts at reset rather than at activation.
			heroAttributesController.SetCooldown(skillIndex, cooldown[skill.indexLevel]);
			
			skill.ResetScriptz();
			isUsed = false;
		}else{
			// A reset without an active cast is reported as a failure.
			skill.FailSKill();
		}
	}
}
