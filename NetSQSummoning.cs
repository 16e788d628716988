/*
 * Runs a summoning cast that pulls the opponent toward the hero's skillTarget child and stuns it.
 * ActivateSkill locks the skill, plays the animation and attaches enemyEffectPivot to the
 * opponent. Update then fires SkillPass2 and Final from fSkillPassDuration, and the trail, effect
 * and finish steps from fCastingDuration. The server moves the opponent itself and forwards the
 * start and end points through NetSummoningWrapper so proxies can replay the same tweens with
 * SetTargetOnProxy.
 */
using UnityEngine;

public class NetSQSummoning : MonoBehaviour
{
    
    private GameObject hero;
	
	private float timeToSkill;
    
    private bool isUsed;

    private NetSkill skill;
    private NetSkillPosition skillPosition;
    private NetSkillTargets skillTargets;

    private GameObject explosion;
	
	/// <summary>
	/// Indexed by skill.indexLevel and applied only when ResetScript ends the cast, so an
	/// interrupted cast also starts the cooldown.
	/// </summary>
	public float[] cooldown;
	
	private Vector3 targetPosition;

	private int skillIndex = -1;
	/// <summary>
	/// Measured from activation: SkillPass2 at 0.75 s, Final 1 s after SkillPass2 (about 1.75 s),
	/// trail from 1.1 s to 1.8 s, finish at 1.9 s.
	/// </summary>
	private float timeSkillPass2 = 0.75f;
	private float timeFinal = 1f;
	private float timeStartTrail = 1.1f;
	private float timeFinishTrail = 1.8f;
	private float timeToFinish = 1.9f;

	private NetAttributesController heroNetAttributesController;
	private Animation heroAnimation;

	private GameObject myOpponent;
	
	public GameObject enemyEffectPivot;
	public GameObject enemyEffect;
	
	public TrailRenderer trails;
	private Transform skillTarget;

    //Timers
    private float fSkillPassDuration;
    private float fCastingDuration;

    private NetSQSummoning.SkillPass currentPass;
	
	private bool bStartedTrails;
	private bool bFinishedTrails;
	private bool bFinished;
	private bool bStarted = false;
	
    enum SkillPass
    {
        Activated,
        SkillPass2,
        Final
    }

    // Use this for initialization
    private void StartMe()
    {
		if(bStarted == true)
			return;
		
		bStarted = true;
		
        skillTargets = GetComponentInChildren<NetSkillTargets>();
        skillPosition = GetComponentInChildren<NetSkillPosition>();
		skillPosition.audio.dopplerLevel = 1.0f;
		skillPosition.audio.minDistance = 3.0f;
		skillPosition.audio.maxDistance = 22.0f;
        skill = GetComponent<NetSkill>();

		hero = skill.hero;
		
		heroNetAttributesController = hero.GetComponent<NetAttributesController>();
		heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
		explosion = hero.transform.FindChild("Graphics/summoning").gameObject;
		
		trails = hero.GetComponentInChildren<TrailRenderer>();
		
		skillTarget = hero.transform.FindChild("skillTarget");
	}
    
	
	
	public void StartTrail()
	{
		bStartedTrails = true;
		trails.enabled = true;
	}
	
	/// <summary>
	/// Ending the trail is also where the server applies the skill's effect a second time, after
	/// SkillPass2.
	/// </summary>
	public void FinishTrail()
	{
		bFinishedTrails = true;
		trails.enabled = false;
		
		if(uLink.Network.isServer == true)
			skill.ApplyEffectCurrent();
	}

	/// <summary>
	/// Starts only when idle and when indexSkill matches. The pivot goes under the opponent's
	/// PivotRip when set, otherwise under its root; an opponent without NetAttributesController
	/// leaves the parent unchanged, though the pivot is still zeroed. fCastingDuration is not
	/// zeroed here; ResetScript leaves it at zero.
	/// </summary>
	public void ActivateSkill(int indexSkill)
    {

		if(isUsed == true)
			return;

		if (indexSkill != skill.indexSkill)
			return;

        if (hero.GetComponent<NetAttributesController>().isPlayer)
            hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;

		isUsed = true;
		
		skillPosition.SetPositions();
        skillTargets.SetCanUseSkill(true);
		
		heroAnimation.gameObject.animation["summoning"].speed = 1.1f;
		heroAnimation.CrossFade("summoning");
		
		targetPosition = skillPosition.tmpLocation;
		targetPosition = new Vector3(targetPosition.x, 0f, targetPosition.z);
		
		if(uLink.Network.isServer == true)
			hero.rigidbody.isKinematic = true;

		myOpponent = skillPosition.myOpponent;
		
		if(myOpponent.GetComponent<NetAttributesController>() != null)
		{
			if(myOpponent.GetComponent<NetAttributesController>().PivotRip == null)
			{
				enemyEffectPivot.transform.parent = myOpponent.transform;
			}
			else
			{
				enemyEffectPivot.transform.parent = myOpponent.GetComponent<NetAttributesController>().PivotRip;
			}
		}

		enemyEffectPivot.transform.localPosition = Vector3.zero;

		fSkillPassDuration = 0.0f;
		currentPass = SkillPass.Activated;
    }
	
    /// <summary>
    /// Tween callback that tints every renderer under explosion, plus enemyEffect, in grey 0.5 with
    /// the given alpha.
    /// </summary>
    private void UpdateAlpha(float newAlpha)
	{
		Color newColor = new Color(0.5f, 0.5f, 0.5f, newAlpha);
		
		Renderer[] renderers = explosion.GetComponentsInChildren<Renderer>();

		foreach(Renderer renderer in renderers)
		{		
			renderer.material.SetColor ("_TintColor", newColor);
		}
		
		enemyEffect.renderer.material.SetColor ("_TintColor", newColor);
	}
	
    /// <summary>
    /// Activates both effects and stuns the opponent. Only the server runs the pull and alpha
    /// tweens, tells proxies the same endpoints and applies the effect.
    /// </summary>
    public void SkillPass2()
    {
		fSkillPassDuration = 0.0f;
		currentPass = SkillPass.SkillPass2;
		
		if(skill.sounds[0] != null)
	        AudioManager.instance.Play(skillPosition.audio, skill.sounds[0]);
		
		explosion.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);
		enemyEffect.SendMessage("Activate", SendMessageOptions.DontRequireReceiver);
		
		StunEffect(myOpponent.GetComponent<NetAttributesController>());
		
		if(uLink.Network.isServer == true)
		{
			transform.parent.GetComponent<NetSummoningWrapper>().SetProxyTargetRPC(myOpponent.transform.position, skillTarget.position);
			
			iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.5f, "time", 0.5f, "onupdate", "UpdateAlpha", "easetype", iTween.EaseType.linear));
			iTween.ValueTo(gameObject, iTween.Hash("from", myOpponent.transform.position, "to", skillTarget.position, "time", 1f, "onupdate", "UpdatePosition", "easetype", iTween.EaseType.linear));
		
			skill.ApplyEffectCurrent();
		}
    }
	
	/// <summary>
	/// Proxy side of SkillPass2: replays the fade-in and the 1 s pull with the endpoints the server
	/// sent, so clients see the same path. The parameter targetPosition hides the field of that
	/// name.
	/// </summary>
	public void SetTargetOnProxy(Vector3 proxyOpponentPosition, Vector3 targetPosition)
	{	
		iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.5f, "time", 0.5f, "onupdate", "UpdateAlpha", "easetype", iTween.EaseType.linear));
		iTween.ValueTo(gameObject, iTween.Hash("from", proxyOpponentPosition, "to", targetPosition, "time", 1f, "onupdate", "UpdatePosition", "easetype", iTween.EaseType.linear));
	}

    /// <summary>
    /// Fades from 0.5 to 0 over 0.5 s, ending before ResetScript runs at 1.9 s.
    /// </summary>
    private void Final()
    {
        AudioManager.instance.Play(heroNetAttributesController.attackSound1);
        currentPass = SkillPass.Final;
        fSkillPassDuration = 0.0f;

        iTween.ValueTo(gameObject, iTween.Hash("from", 0.5f, "to", 0f, "time", 0.5f, "onupdate", "UpdateAlpha", "easetype", iTween.EaseType.linear));
        enemyEffect.SendMessage("Deactivate");
    }

    /// <summary>
    /// The opponent is moved only while the cast is live and it is not invincible; otherwise the
    /// tween keeps running with no effect.
    /// </summary>
    private void UpdatePosition(Vector3 newPosition)
    {

        if (isUsed && !myOpponent.GetComponent<NetAttributesController>().isInvincible)
            myOpponent.transform.position = newPosition;
    }

    /// <summary>
    /// Server only. Skips agents in respawn, death, spawn or idle-check states, invisible ones,
    /// those on the Morto layer and invincible ones. An agent mid-skill gets ResetScript sent to
    /// its active skill, chosen by the FSM's indexSkill, so that cast cleans up before the 2.6 s
    /// stun starts.
    /// </summary>
    private void StunEffect(NetAttributesController agent)
    {
		if (!uLink.Network.isServer)
			return;

        if (agent.behavior.ActiveStateName == "Waiting Respawn"
            || agent.behavior.ActiveStateName == "Dead"
            || agent.behavior.ActiveStateName == "Zero HP"
            || agent.behavior.ActiveStateName == "Spawn"
            || agent.behavior.ActiveStateName == "Check Idle"
            || agent.behavior.ActiveStateName == "start")
        {
            return;
        }

		if(agent.isInvisible == true)
			return;
		
        if (agent.gameObject.layer != LayerMask.NameToLayer("Morto") && agent.isInvincible == false)
        {
            if (agent.behavior.ActiveStateName == "Skill")
                agent.GetComponent<NetSkillController>().skill[agent.behavior.Fsm.GetFsmInt("indexSkill").Value].SendMessage("ResetScript");

            agent.behavior.Fsm.GetFsmFloat("stunTime").Value = 2.6f;
            agent.behavior.Fsm.Event("ToStun");
        }
    }

    private void ToFinish()
    {
        bFinished = true;
        skill.exitSkillState = true;
		ResetScript();
    }
    
    // Update is called once per frame
    private void Update()
    {
		// Pass checks run before this frame's time is added, so each threshold is compared with
		// the total up to the previous frame.
		if(isUsed == true)
        {
			if(myOpponent != null && hero != null)
				hero.transform.LookAt(myOpponent.transform);
			
			if(currentPass == SkillPass.Activated && fSkillPassDuration >= timeSkillPass2)
			{
				SkillPass2();
			}
			
			if (currentPass == SkillPass.SkillPass2 && fSkillPassDuration >= timeFinal)
			{
				Final();
			}
			
			if(fCastingDuration >= timeStartTrail && bStartedTrails == false)
			{
				StartTrail();
			}
			
			if(fCastingDuration >= timeFinishTrail && bFinishedTrails == false)
			{
				FinishTrail();
			}
			
			if(fCastingDuration >= timeToFinish && bFinished == false)
			{
				ToFinish();
			}
			
			fSkillPassDuration += Time.deltaTime;
			fCastingDuration += Time.deltaTime;
		}
    }
	
	/// <summary>
	/// Puts enemyEffectPivot back under this object, parks it at (5000, 0, 0), clears the trail and
	/// finish flags and starts the cooldown before NetSkill.ResetScriptz. When idle it only calls
	/// FailSKill.
	/// </summary>
	private void ResetScript()
    {
		if(isUsed == true)
        {
			
			explosion.BroadcastMessage("Deactivate");
			enemyEffect.SendMessage("Deactivate");
			
			fSkillPassDuration = 0.0f;
			fCastingDuration = 0.0f;
			
			bStartedTrails = false;
			bFinished = false;
			bFinishedTrails = false;
			
			trails.enabled = false;
			enemyEffectPivot.transform.parent = transform;
			enemyEffectPivot.transform.localPosition = Vector3.zero;
            transform.position = new Vector3(5000, 0, 0);
			isUsed = false;
			
			trails.enabled = false;
			
			heroNetAttributesController.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
			
			skill.ResetScriptz();
		}
		else
			skill.FailSKill();
	}
}
