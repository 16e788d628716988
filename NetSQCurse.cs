/*
 * Runs a timed curse cast: ActivateSkill locks the skill, starts the curse animation and cooldown,
 * and Update advances three clocks that fire the passes in order. fSkillPassDuration with
 * currentPass gates the opening effects and the final cleanup, fCastingDuration ends the facing
 * phase, and timeToSkill against timeToEffect1, timeToEffect2 and timeToFinish triggers the
 * sphere, cylinder and fade-out stages. StartMe must have run before activation, since it fills in
 * every reference the passes use.
 */
using UnityEngine;

public class NetSQCurse : MonoBehaviour
{

    private GameObject hero;

	/// <summary>
	/// Indexed by skill.indexLevel; once timeToSkill passes it, the cylinder starts fading out.
	/// </summary>
	public float[] timeToFinish;
	public float timeToEffect1;
	public float timeToEffect2;
	private float timeToSkill;
	
	/// <summary>
	/// Indexed by skill.indexLevel and applied as the cooldown at activation.
	/// </summary>
	public float[] cooldown;
	

    private bool isUsed;

    private NetSkill skill;
    private NetSkillPosition skillPosition;
    private NetSkillTargets skillTargets;

	private bool didEffect1;
	private bool didEffect2;
	private bool didEffect3;
	
	private GameObject explosion;
	private GameObject explosion2;
	private Vector3 targetPosition;
	
	private int skillIndex = -1;
	private float timeActivated = 0.35f;
	private float timeSkillPass1 = 0.55f;
	private float timeSkillPass2 = 1.55f;
	/// <summary>
	/// Measured from SkillPass5, which zeroes fSkillPassDuration, so cleanup waits out its 0.5 s
	/// fade.
	/// </summary>
	private float timeSkillPass6 = 0.5f;
	
	private bool finishLookAt;
	
	private NetAttributesController heroAttributesController;
	private Transform myTransform;	
	private Animation heroAnimation;

    private TrailRenderer[] trailRenderer;

	public Transform FXTargets;
	private Transform target;
	private Transform cilindro;
	private Transform esfera;
	
	private Transform plane_cursedown1;
	private Transform plane_cursedown2;
	
	private GameObject sphere_curse;
	
	private GameObject cilindro_cursefinish1;
	private GameObject cilindro_cursefinish2;
	
    private bool doDamage;
    private float timeToDamage;
	
	//Timers
    private float fSkillPassDuration;
    private float fCastingDuration;

    private NetSQCurse.SkillPass currentPass;
	
	private bool completedCurse;
	
	private bool bStarted = false;
	
    enum SkillPass
    {
        Activated,
        SkillPass1,
        SkillPass2,
        SkillPass3,
		SkillPass4,
		SkillPass5,
		SkillPass6
    }

	// Use this for initialization

	private void StartMe()
	{
		// Caches the FXTargets children and the hero components once; bStarted turns later calls
		// into no-ops. A missing FindChild path makes the following .gameObject access throw.
		if(bStarted == true)
			return;
		
		bStarted = true;
		
		cilindro = FXTargets.FindChild("cilindro");
		esfera = FXTargets.FindChild("esfera");
		
		plane_cursedown1 = FXTargets.FindChild("esfera/plane_cursedown1");
		plane_cursedown2 = FXTargets.FindChild("esfera/plane_cursedown2");
	
		sphere_curse = FXTargets.FindChild("esfera/sphere_curse").gameObject;
		
		cilindro_cursefinish1 = FXTargets.FindChild("cilindro/cilindro_cursefinish1").gameObject;
		cilindro_cursefinish2 = FXTargets.FindChild("cilindro/cilindro_cursefinish2").gameObject;
		
		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();
		skillPosition.audio.dopplerLevel = 1.0f;
		skillPosition.audio.minDistance = 3.0f;
		skillPosition.audio.maxDistance = 22.0f;
		skill = GetComponent<NetSkill>();
		
		hero = skill.hero;
		
		heroAttributesController = hero.GetComponent<NetAttributesController>();
		
		heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
		
		explosion = hero.transform.FindChild("Graphics/magic1").gameObject;
		explosion2 = hero.transform.FindChild("Graphics/magic2").gameObject;
	
		
		myTransform = transform;
	}
	
	public void ActivateSkill(int indexSkill)
    {

		if(isUsed == true)
			return;

		if (indexSkill != skill.indexSkill)
			return;

        if (hero.GetComponent<NetAttributesController>().isPlayer)
            hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;

		isUsed = true;

        fSkillPassDuration = 0.0f;
        currentPass = SkillPass.Activated;
		
		fCastingDuration = 0.0f;
		
        if (hero == null)
        {
            return;
        }
		
		// The landing point is flattened onto y = 0, e.g. (3, 1.2, 7) becomes (3, 0, 7).
		targetPosition = skillPosition.tmpLocation;
		targetPosition = new Vector3(targetPosition.x, 0f, targetPosition.z);
		
		skillPosition.SetPositions();
        skillTargets.SetCanUseSkill(true);
		
		target = skillPosition.myOpponent.transform;
		
		heroAnimation.gameObject.animation["curse"].speed = 2f;
		heroAnimation.CrossFade("curse");

		didEffect1 = false;
		didEffect2 = false;
		didEffect3 = false;
		
		// On the server the hero is held kinematic until SkillPass2 or ResetScript releases it.
		if(uLink.Network.isServer == true)
			hero.rigidbody.isKinematic = true;
		
		hero.transform.LookAt(target);
		finishLookAt = false;

		
		completedCurse = false;
		
		timeToSkill = 0.0f;
		timeToDamage = 0.0f;
		
		completedCurse = false;
		didEffect1 = false;
		didEffect2 = false;
		didEffect3 = false;
		finishLookAt = false;
		doDamage = false;

		// The cooldown starts at activation, not when the cast ends.
		skill.heroAttributes.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
		
    }

    public void SkillPass1()
    {
        fSkillPassDuration = 0.0f;
        currentPass = SkillPass.SkillPass1;
		

		if(skill.sounds[0] != null)
        	AudioManager.instance.Play(skillPosition.audio, skill.sounds[0]);
	
		hero.transform.LookAt(target);
		
		explosion.renderer.enabled = true;
		explosion.SendMessage("Activate");
		
		explosion2.renderer.enabled = true;
		explosion2.SendMessage("Activate");
    }
	
	/// <summary>
	/// At 1.55 s of casting this stops Update from turning the hero, releases physics on the server
	/// and sets exitSkillState, while the visual stages keep running on timeToSkill.
	/// </summary>
	public void SkillPass2()
    {
        fCastingDuration = 0.0f;
        currentPass = SkillPass.SkillPass2;
		finishLookAt = true;
		
		if(uLink.Network.isServer == true)
			hero.rigidbody.isKinematic = false;
		
		skill.exitSkillState = true;
		
    }
	
	/// <summary>
	/// Pins FXTargets to the target with zero offset and rotation so the effects follow it, then
	/// fades the sphere and planes from alpha 0 to 0.5 over 0.5 s. Moving this object to (5000, 0,
	/// 0) afterwards leaves FXTargets in place, because it is no longer a child.
	/// </summary>
	private void SkillPass3()
    {
        fSkillPassDuration = 0.0f;
        currentPass = SkillPass.SkillPass3;
		
		FXTargets.parent = target;
		FXTargets.localPosition = Vector3.zero;
		FXTargets.localEulerAngles = Vector3.zero;
	
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.5f, "time", 0.5f, "onupdate", "UpdateAlphaSphere", "easetype", iTween.EaseType.linear));
			
		esfera.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);
		
		plane_cursedown1.renderer.enabled = true;
		plane_cursedown2.renderer.enabled = true;

		didEffect1 = true;

		myTransform.position = new Vector3(5000, 0, 0);
		
	}

	/// <summary>
	/// Tween callback that tints in grey 0.5 with the given alpha, e.g. 0.25 halfway through a 0 to
	/// 0.5 tween. Each .material access gives the renderer its own material instance.
	/// </summary>
	private void UpdateAlphaSphere(float newAlpha)
	{
		Color newColor = new Color(0.5f, 0.5f, 0.5f, newAlpha);

		sphere_curse.renderer.material.SetColor ("_TintColor", newColor);
		
		plane_cursedown1.renderer.material.SetColor ("_TintColor", newColor);
		plane_cursedown2.renderer.material.SetColor ("_TintColor", newColor);
	}
	
	private void UpdateAlphaCilindro(float newAlpha)
	{
		Color newColor = new Color(0.5f, 0.5f, 0.5f, newAlpha);
		
		cilindro_cursefinish1.renderer.material.SetColor ("_TintColor", newColor);
		cilindro_cursefinish2.renderer.material.SetColor ("_TintColor", newColor);
	}
	
	/// <summary>
	/// Crossfades from the sphere to the cylinder over the same 0.5 s; the buff and the
	/// health-over-time are applied only on the server.
	/// </summary>
	private void SkillPass4()
    {
		fSkillPassDuration = 0.0f;
		currentPass = SkillPass.SkillPass4;
		
		didEffect2 = true;
		
        iTween.ValueTo(gameObject, iTween.Hash("from", 0.5f, "to", 0f, "time", 0.5f, "onupdate", "UpdateAlphaSphere", "easetype", iTween.EaseType.linear));
	
		cilindro.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);

        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.5f, "time", 0.5f, "onupdate", "UpdateAlphaCilindro", "easetype", iTween.EaseType.linear));

        doDamage = true;

        if (uLink.Network.isServer)
        {
            skill.ApplyEffectBuff();
            skill.ApplyHealthOverTime();
        }

	}
	
	private void SkillPass5()
    {
		fSkillPassDuration = 0.0f;
        currentPass = SkillPass.SkillPass5;
		
		// Arms the SkillPass6 check in Update.
		didEffect3 = true;
		
		iTween.ValueTo(gameObject, iTween.Hash("from", 0.5f, "to", 0, "time", 0.5f, "onupdate", "UpdateAlphaCilindro", "easetype", iTween.EaseType.linear));
	}
	
	private void SkillPass6()
    {
		fSkillPassDuration = 0.0f;
        currentPass = SkillPass.SkillPass6;
		
		timeToSkill = 0.0f;
		// isUsed is still true here, so ResetScript cleans up rather than calling FailSKill, and
		// clearing isUsed stops Update.
		ResetScript();
		completedCurse = true;
	}
	
	// Update is called once per frame
	private void Update () {
		// Checks run in a fixed order: SkillPass6 is tested before SkillPass5 sets didEffect3, so
		// cleanup begins on a later frame. SkillPass1 needs currentPass to still be Activated; if
		// timeToEffect1 elapses first, SkillPass3 changes it and the opening sound and explosions
		// never play.
		if(isUsed == true)
        {
			
			fSkillPassDuration = fSkillPassDuration + Time.deltaTime;
			fCastingDuration = fCastingDuration + Time.deltaTime;
			
			if(currentPass == SkillPass.Activated && fSkillPassDuration >= timeSkillPass1)
			{
				SkillPass1();
			}
			
			if(fCastingDuration >= timeSkillPass2 && finishLookAt == false)
			{
				SkillPass2();
			}
			
			if(didEffect3 == true && fSkillPassDuration >= timeSkillPass6 && completedCurse == false)
			{
				SkillPass6();
			}
			
			if(finishLookAt == false && hero != null && target != null)
				hero.transform.LookAt(target);
			
			timeToSkill = timeToSkill + Time.deltaTime;
			
			if (timeToSkill > timeToEffect1 && didEffect1 == false)
			    SkillPass3();
			
			if (timeToSkill > timeToEffect2 && didEffect2 == false)
		    	SkillPass4();
			
			if (timeToSkill > timeToFinish[skill.indexLevel] && didEffect3 == false)
		    	SkillPass5();
			
		}

	}
	
	/// <summary>
	/// Reattaches FXTargets under this object, deactivates both effect groups, hides the explosions
	/// and releases physics before NetSkill.ResetScriptz. When idle it only calls FailSKill;
	/// NetSQSummoning's stun sends ResetScript to a stunned agent's active skill.
	/// </summary>
	private void ResetScript()
    {
		if(isUsed == true)
        {
            isUsed = false;
			
            esfera.BroadcastMessage("Deactivate", SendMessageOptions.DontRequireReceiver);
			cilindro.BroadcastMessage("Deactivate", SendMessageOptions.DontRequireReceiver);

            FXTargets.parent = myTransform;
            FXTargets.localPosition = Vector3.zero;
            FXTargets.localEulerAngles = Vector3.zero;

            myTransform.position = new Vector3(5000, 0, 0);
			
			fCastingDuration = 0.0f;
			fSkillPassDuration = 0.0f;

            explosion.renderer.enabled = false;
            explosion2.renderer.enabled = false;

			if(uLink.Network.isServer == true)
				hero.rigidbody.isKinematic = false;

			skill.ResetScriptz();
		}
		else
			skill.FailSKill();
    }
	
}
