/*
 * Runs a timed leap-and-strike skill: ActivateSkill starts a lift animation and a local clock, and
 * Update then fires each stage once its threshold passes, in time order pass 1 at 0.85 s, pass 2
 * at 1.0 s, impact at 1.3 s, pass 3 at 1.5 s and reset at 2.0 s. StartMe must run first, since the
 * other methods use the references it caches. On the local player, SkillPass1 picks the landing
 * point and tweens the hero there through UpdatePosition. The server relays that point so proxies
 * replay the same flight through SetTargetOnProxy. The sword effect is parented to the hero's
 * graphics during the cast, fades after pass 3, and is put back and hidden two seconds after the
 * reset.
 */
using UnityEngine;

public class NetPaladinEagleFlight : MonoBehaviour
{
	
	//ANIMACOES

	private const string EAGLE_START = "eaglestart";
	private const string EAGLE_END = "eagleend";

	private const string FX_EAGLE_START = "EagleFlight _anima";
	private const string FX_EAGLE_END = "EagleFlight _end_anima";

	//COMUNICACON
	
	private const string TARGET = "target";
	private const string ACTIVATE = "Activate";
	private const string DEACTIVATE = "Deactivate";
	private const string ON_UPDATE = "onupdate";
	private const string UPDATE_POSITION = "UpdatePosition";
	private const string SKILL_PASS_2 = "SkillPass2";
	
	// varibles

	private const string TIME = "time";
	private const string DELAY = "delay";
	private const string EASE_TYPE = "easeType";
	private const string FROM = "from";
	private const string TO = "to";
	
	private GameObject hero;
	private NetSkill skill;	
	private NetSkillPosition skillPosition;
	private NetSkillTargets skillTargets;
	/// <summary>
	/// Cooldown per skill level, read with skill.indexLevel in ResetScript.
	/// </summary>
	public  float[] cooldown;

	/// <summary>
	/// The flight to the landing point takes 0.35 s, and the camera shake in SkillPass2 waits this
	/// same delay.
	/// </summary>
	private float flightTime = 0.35f;	
	/// <summary>
	/// Height the graphics rise and fall by; lobTime/2 gives each half of the lob 0.5 s.
	/// </summary>
	private float lobHeight = 5;
	private float lobTime = 1;
	/// <summary>
	/// The sword fade starts this long after pass 3 and lasts fadeOutTime; with both at 1 it runs
	/// from about 2.5 s to 3.5 s, before DeactivateSword at about 4.0 s.
	/// </summary>
	public float fadeOutDelay = 1;
	public float fadeOutTime = 1;

	private Transform heroTransform;
	private Vector3 targetPosition;
	private NetAttributesController heroAttributes;
	private Animation animator;
	private Animation eagleEffect;
	private GameObject blindingBall;
	private Transform target;
	
	private Transform brightAndMagicSwordOfHeavens;
	private Transform sword; 
	private Transform cometa; 
	private Transform explosion; 
	private Transform fire; 
	private Transform graphics;
	
	// bool e valores
	private bool bStarted = false;
	private bool isUsed = false;
	private float timeToSkill = 0;
	private bool didPass1;
	private bool didImpactFX;
	private bool didPass2;
	private bool didPass3;
	private bool didReset = false;
	/// <summary>
	/// Seconds since activation at which each stage fires; Update checks them in code order, not
	/// time order, so if one frame crosses both 1.0 and 1.3, ImpactFX runs before SkillPass2.
	/// </summary>
	private float timeToPass1 = 0.85f;
	private float timeToImpactFX = 1.3f;
	private float timeToPass2 = 1.0f;
	private float timeToPass3 = 1.5f;
	private float timeToReset = 2f;
	
	//INICIA TUDO IGUAL AO START, para poder ser chamado do outro script pai
	void StartMe()
	{
		// Guard so the lookups run only once even if StartMe is called again.
		if(bStarted) return;
		
		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();

		skill = GetComponent<NetSkill>();
		hero = skill.hero;
		heroTransform = hero.transform;
		

		heroAttributes = hero.GetComponent<NetAttributesController>();
		// Graphics holds the hero animations and is the node the lob tweens move; the eagle effect
		// and blinding ball are looked up under it.
		animator = heroTransform.FindChild("Graphics").GetComponent<Animation>(); 
		eagleEffect = heroTransform.FindChild("Graphics/EagleFlight").GetComponent<Animation>();
		blindingBall = heroTransform.FindChild("Graphics/blindingball").gameObject;

		brightAndMagicSwordOfHeavens = transform.FindChild("BrightSword");	
		sword = transform.FindChild("BrightSword/big_sword"); 
		cometa = transform.FindChild("BrightSword/big_sword/swordcometa"); 
		explosion = transform.FindChild("BrightSword/big_sword/swordexplosion"); 
		fire = transform.FindChild("BrightSword/big_sword/pivotFire/swordfire");
		graphics = animator.transform;
		
		// The sword starts parked under this object and inactive until SkillPass1 turns it on.
		DeactivateSword();
		bStarted = true;
	}
	
	void Update()
	{
		if(isUsed)
		{
			// ActivateSkill zeroes the clock and ResetScript does not; each did flag makes its
			// stage run once per cast.
			timeToSkill += Time.deltaTime;
			//primeira passagem
			if(timeToSkill>timeToPass1 && !didPass1){   
				SkillPass1();
			}

			//impacta a espada, sgunda passagem
			if(timeToSkill>timeToImpactFX && !didImpactFX){   
				ImpactFX();
			}

			//impacta a espada, sgunda passagem
			if(timeToSkill>timeToPass2 && !didPass2){   
				SkillPass2();
			}

			//executa a terceira passagem
			if(timeToSkill>timeToPass3 && !didPass3){   
				SkillPass3();
			}
			
			//reseta
			if(timeToSkill > timeToReset && !didReset){   
				ResetScript();
			}
		}
	}

	public void ActivateSkill(int indexSkill)
	{
		if (isUsed) return; //pra nao ser usado varias vezes ao mesmo tempo
		if (indexSkill != skill.indexSkill) return; //confere se o  seu index bate com a skill que foi ativada
		
		//so marca que a skill ta sendo usada se for o player, caso contrario o server sofreria may damage
		if (hero.GetComponent<NetAttributesController>().isPlayer) 
		{ 
			hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using; 
		}
		
		if (hero.GetComponent<NetAttributesController>().isPlayer) 
		{
			// Only the local player reads a target from its behaviour FSM, and only the player
			// path in SkillPass1 moves it.
			target = skill.heroAttributes.behavior.Fsm.GetFsmGameObject(TARGET).Value.transform;
		}
		
		//seta a skill como iniciada
		isUsed = true;
		timeToSkill = 0;
		
		didPass1 = false;
		didImpactFX = false;
		didPass3 = false;
		didReset = false;
		didPass2 = false;
		
		animator.CrossFade(EAGLE_START);
		eagleEffect.renderer.enabled = true;
		eagleEffect.CrossFade(FX_EAGLE_START);
		heroTransform.eulerAngles = new Vector3(0,heroTransform.eulerAngles.y, 0);
		 
		//coloca a espada como child do graphics
		brightAndMagicSwordOfHeavens.parent = graphics;
		brightAndMagicSwordOfHeavens.localPosition = Vector3.zero; 
		
		// After a 0.5 s delay the graphics rise 5 units over 0.5 s; the blinding ball, a child of
		// Graphics, is moved the opposite way so its height is kept during the lift.
		iTween.MoveBy(animator.gameObject, iTween.Hash(TIME, lobTime/2, DELAY, lobTime/2, "y", lobHeight ,EASE_TYPE, iTween.EaseType.easeOutCubic));
		iTween.MoveBy(blindingBall, iTween.Hash(TIME, lobTime/2, DELAY, lobTime/2, "y", -lobHeight ,EASE_TYPE, iTween.EaseType.easeOutCubic));
		
		skillPosition.SetPositions(); 
		skillTargets.SetCanUseSkill(true); 
		heroAttributes.isInvincible = true; 
		// PlaySound checks isUsed, so a cast already reset by then plays nothing.
		Invoke("PlaySound", 0.4f); 
	}


    /// <summary>
    /// Called by iTween on each step of the ValueTo flight with the interpolated point; it places
    /// the hero, keeps it facing the landing point and turns the sword to the same yaw.
    /// </summary>
    private void UpdatePosition(Vector3 newPosition)
	{
		heroTransform.position = newPosition; 
		heroTransform.LookAt(targetPosition);
		brightAndMagicSwordOfHeavens.eulerAngles = new Vector3(0,heroTransform.eulerAngles.y, 0);
	}
	
	public void SkillPass1()
	{
		didPass1 = true;
		ActivateSword(); 

		if (heroAttributes.isPlayer)
		{
			if(uLink.Network.isServer)
			{
				hero.rigidbody.isKinematic = false;
			}
			
			targetPosition = skillPosition.tmpLocation;
			// The landing point is flattened to ground level, e.g. (3, 2, 7) becomes (3, 0, 7).
			targetPosition = new Vector3(targetPosition.x,0,targetPosition.z);

			target.position = targetPosition;
			heroTransform.LookAt(targetPosition);
			
			if(uLink.Network.isServer)
			{
				// The server passes the landing point to the wrapper's RPC.
				transform.parent.GetComponent<NetEagleFlightWrapper>().SetProxyTargetRPC(targetPosition);
			}
			
			
			// Reverses the lift: graphics drop 5 units and the ball rises 5 over 0.5 s.
			iTween.MoveBy(animator.gameObject, iTween.Hash(TIME, lobTime/2, "y", -lobHeight ,EASE_TYPE, iTween.EaseType.easeInCubic));
			iTween.MoveBy(blindingBall, iTween.Hash(TIME, lobTime/2, "y", lobHeight ,EASE_TYPE, iTween.EaseType.easeInCubic));
			// Tweens a Vector3 from the hero's position to the landing point in 0.35 s, calling
			// UpdatePosition on this object each step and SyncProxys at the end.
			iTween.ValueTo(gameObject, iTween.Hash(FROM, hero.transform.position, TO, targetPosition, TIME, flightTime, ON_UPDATE, UPDATE_POSITION,  "oncomplete", "SyncProxys", EASE_TYPE, iTween.EaseType.linear));
		}
	}
	
	public void SetTargetOnProxy(Vector3 proxyTargetPosition)
	{
		// Only proxies take this path; it runs the same tweens as the player's SkillPass1, without
		// the final SyncProxys call.
		if(!heroAttributes.isPlayer)
		{
			targetPosition = proxyTargetPosition;
			iTween.MoveBy(animator.gameObject, iTween.Hash(TIME, lobTime/2, "y", -lobHeight ,EASE_TYPE, iTween.EaseType.easeInCubic));
			iTween.MoveBy(blindingBall, iTween.Hash(TIME, lobTime/2, "y", lobHeight ,EASE_TYPE, iTween.EaseType.easeInCubic));
			iTween.ValueTo(gameObject, iTween.Hash(FROM, hero.transform.position, TO, proxyTargetPosition, TIME, flightTime, ON_UPDATE, UPDATE_POSITION, EASE_TYPE, iTween.EaseType.linear));
		}

	}
	
	private void SyncProxys()
	{
		if(uLink.Network.isServer)
		{
			// When the player's flight ends, the server asks all other peers to resync the hero at
			// once.
			skill.hero.uLinkNetworkView().RPC("SyncImmediatly", uLink.RPCMode.Others);
		}
	}
	
	private void PlaySound()
	{
		if(isUsed)
		{
			if(skill.sounds[0] != null)
			{
				AudioManager.instance.Play(skillTargets.audio, skill.sounds[0], false);
			}
		}
	}
	
	private void ActivateSword()
	{
		brightAndMagicSwordOfHeavens.gameObject.SetActiveRecursively(true);
		cometa.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		// Half alpha matches the value the pass 3 fade starts from.
		UpdateFXAlpha(.5f);
	}
	
	private void DeactivateSword()
	{
		// Moves the sword back under this object, undoing the parenting to Graphics or the detach
		// in SkillPass3, before disabling it.
		brightAndMagicSwordOfHeavens.parent = transform;
		brightAndMagicSwordOfHeavens.localPosition = Vector3.zero; 
		
		cometa.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		fire.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		explosion.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		
		brightAndMagicSwordOfHeavens.gameObject.SetActiveRecursively(false);
	}
 
	public void SkillPass2()
	{
		didPass2 = true;
		if(skill.sounds[2] != null) AudioManager.instance.Play(skillTargets.audio, skill.sounds[2], false);
		// Shakes the camera 0.8 on y for 0.3 s after a flightTime delay, so it starts about 1.35 s
		// into the cast, near the 1.3 s impact.
		iTween.ShakePosition(Camera.main.gameObject, iTween.Hash(TIME, .3, "y", .8, DELAY, flightTime)); 
		
		animator.CrossFade(EAGLE_END);
		eagleEffect.CrossFade(FX_EAGLE_END);
	}

	private void ImpactFX()
	{
		didImpactFX = true;
		// The skill effect is applied only on the server; every peer swaps the comet for explosion
		// and fire.
		if(uLink.Network.isServer) skill.ApplyEffectCurrent();
		cometa.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		explosion.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		fire.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		// Clears the sword's pitch and roll, keeping its yaw.
		brightAndMagicSwordOfHeavens.eulerAngles = new Vector3(0,brightAndMagicSwordOfHeavens.eulerAngles.y, 0);
	}

	private void SkillPass3()
	{
		didPass3 = true;
		if(skill.sounds[3] != null) AudioManager.instance.Play(skillTargets.audio, skill.sounds[3], false);
		if (heroAttributes.isPlayer)
		{
			// The player leaves the sword in world space, so resetting the graphics' local
			// position in ResetScript doesn't move it while it fades.
			brightAndMagicSwordOfHeavens.parent = null;
		}
		skill.exitSkillState = true;
		
		// Fades the tint alpha from 0.5 to 0 through UpdateFXAlpha.
		iTween.ValueTo(gameObject, iTween.Hash(FROM, .5f, TO, 0, DELAY, fadeOutDelay, TIME, fadeOutTime, ON_UPDATE, "UpdateFXAlpha", EASE_TYPE, iTween.EaseType.linear));
	}

	void UpdateFXAlpha(float newAlpha)
	{
		// Grey tint with the given alpha; renderer.material gives each renderer its own material
		// instance, so all four are set one by one.
		var color = new Color(.5f, .5f, .5f, newAlpha);
		sword.renderer.material.SetColor("_TintColor", color);
        cometa.renderer.material.SetColor("_TintColor", color);
        explosion.renderer.material.SetColor("_TintColor", color);
        fire.renderer.material.SetColor("_TintColor", color);
	}
	
	private void ResetScript()
    {
        if (isUsed)
        {
            didReset = true;
			didPass1 = false;
			didImpactFX = false;
			didPass3 = false;
			didPass2 = false;
			heroAttributes.isInvincible = false;

			// Deactivation waits 2 s so the fade started in pass 3 can run; with the default fade
			// it lands at about 4.0 s.
			Invoke("DeactivateSword", 2f);
			transform.position = new Vector3(5000,0,0);
			
			try
            {
                // If this throws, for example when indexLevel is past the end of cooldown, the
                // exception is swallowed and no cooldown is set.
                heroAttributes.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
            }
            catch (System.Exception)
            {

            }
			
			// Puts the hero back at ground height and removes the lob offsets left on Graphics and
			// the blinding ball.
			heroTransform.position = new Vector3(heroTransform.position.x,0,heroTransform.position.z);
			animator.transform.localPosition = Vector3.zero;
			blindingBall.transform.localPosition = Vector3.zero;
			eagleEffect.renderer.enabled = false;
            skill.ResetScriptz();
            isUsed = false;
        }
        else
        {
            skill.FailSKill();
        }
    }

}
