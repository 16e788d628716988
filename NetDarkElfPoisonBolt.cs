/*
 * Fires a poison bolt and attaches poison effects to the first enemy it hits. StartMe clones the
 * bolt and the two hit effects once and works out the enemy layer from the hero's side.
 * ActivateSkill starts the cooldown and the attack animation. Update places the skill shortly
 * before 0.5 s and then starts the wave. A hit comes in through SetTarget, where the server
 * applies the effects and informs a wrapper, or through SetTargetClient on a client. Either path
 * schedules ResetScript. A bolt that hits nothing resets after 2.5 s of travel.
 */
using UnityEngine;
public class NetDarkElfPoisonBolt : MonoBehaviour
{
	public Transform poisonBolt;

    SkillState state = SkillState.Activation;

	/// <summary>
	/// Seconds since activation, advanced in Update only while isUsed is true.
	/// </summary>
	float timeOnSkill;
	float timeToPass1 = 0.5f;
	float timeToPass2 = 2.05f;
	float timeToPass3 = 5.00f;

    private NetSkill skill;
    private NetSkillPosition skillPosition;
    private NetSkillTargets skillTargets;
	/// <summary>
	/// Indexed by skill.indexLevel when the cooldown is set in ActivateSkill.
	/// </summary>
	public float[]	cooldown;

	private Transform myTransform;
	private Animation heroAnimation;

	private bool isUsed=false;
	private bool bStarted = false;

	/// <summary>
	/// Unused objects are parked at this distant point instead of being disabled.
	/// </summary>
	private Vector3 disposePosition;

    //Model
    private TrailRenderer boltTrail;

    public Transform hitEffect;
    public Transform enemyEffect;

    //Target where hit is onto
    private Transform target;

    private Transform pivot;

    private bool outOfSkill = false;

    /// <summary>
    /// The hit path resets this many seconds plus one after impact, which is 6 s with the default.
    /// </summary>
    public float effectDuration = 5f;

    /// <summary>
    /// Stays at its default value of 0 when the hero is on neither the "BlueSide" nor the "RedSide"
    /// layer.
    /// </summary>
    private int enemylayer;

    private int poisonToApply = 5;

    private int poisonApplied = 0;

    private bool waveStarted = false;

    private float waveTime = 0.0f; 

    private float waveDuration = 2.5f;

    /// <summary>
    /// Set by PositionSkill; it makes the positioning happen once and at least one frame before
    /// SkillPass1.
    /// </summary>
    private bool positioned=false;

    
	
	void StartMe()
	{
		if (bStarted)
			return;
		

		disposePosition = new Vector3(-5000, -5000, -5000);


		skillTargets = gameObject.GetComponentInChildren<NetSkillTargets>();

        skillPosition = gameObject.GetComponentInChildren<NetSkillPosition>();

        skill = gameObject.GetComponent<NetSkill>();

        heroAnimation = skill.hero.transform.FindChild("Graphics").GetComponent<Animation>();
        myTransform = transform;

        //Model for the skill
        poisonBolt = (Transform)Object.Instantiate(poisonBolt, disposePosition, Quaternion.identity);
        // Each prefab field is replaced by its clone, and the bStarted guard keeps a second call
        // from cloning again.
        hitEffect = (Transform)Object.Instantiate(hitEffect, disposePosition, Quaternion.identity);
        enemyEffect = (Transform)Object.Instantiate(enemyEffect, disposePosition, Quaternion.identity);

        poisonBolt.parent = skillPosition.transform;
        poisonBolt.localPosition = Vector3.zero;

        //Animation and disable by default
        boltTrail = poisonBolt.GetComponentInChildren<TrailRenderer>();
        boltTrail.enabled = false;
        //End Model

        if (skill.hero.layer == LayerMask.NameToLayer("BlueSide"))
            enemylayer = LayerMask.NameToLayer("RedSide");
        else if (skill.hero.layer == LayerMask.NameToLayer("RedSide"))
            enemylayer = LayerMask.NameToLayer("BlueSide");

        // Only the server sets the wave speed here.
        if (uLink.Network.isServer)
            skill.waveSpeed = 20.0f;


		
		bStarted = true;
	}
    
    public void ActivateSkill(int indexSkill)
    {
        if (isUsed == true)
            return;

        if (indexSkill != skill.indexSkill)
            return;

        // The enemy layer is worked out again on each activation, so a change of the hero's layer
        // after StartMe is taken into account.
        if (skill.hero.layer == LayerMask.NameToLayer("BlueSide"))
            enemylayer = LayerMask.NameToLayer("RedSide");
        else if (skill.hero.layer == LayerMask.NameToLayer("RedSide"))
            enemylayer = LayerMask.NameToLayer("BlueSide");



        if (skill.heroAttributes.isPlayer)
            skill.hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
       
        isUsed = true;

        positioned = false;

        state = SkillState.Activation;
        timeOnSkill = 0;

        target = null;
        waveStarted = false;
        waveTime = 0.0f; 

        //Position in place
        //-----------------
        if (uLink.Network.isServer)
            skill.hero.rigidbody.isKinematic = true;

        // Unlike the other timed steps, the cooldown is set at activation, not at reset.
        heroAnimation.Play("attack1");

        skill.heroAttributes.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
    }

    private void PositionSkill()
    {
        positioned = true;

        skillPosition.SetPositions();
        
    }

    private void SkillPass1()
    {
        state = SkillState.SkillPass1;

        skillPosition.StartWave();

        //Small animation for spawn skillmodel
        boltTrail.enabled = true;
        
        waveStarted = true;

        // The skill state is released as soon as the bolt leaves, and outOfSkill keeps ResetScript
        // from setting it again.
        skill.exitSkillState = true;
        // The server keeps taking targets while the bolt flies; a client lets its aim go as it leaves the skill.
        if (uLink.Network.isServer)
            skill.dontResetOnNextExit = true;
        outOfSkill = true;
		
		
        if (skill.sounds[0] != null)
            AudioManager.instance.Play(skill.heroAttributes.soundEffect, skill.sounds[0], false);

    }

    private void SetTarget(Transform collision)
    {
        //only check if we don't have already a target
        if (collision.gameObject.layer == enemylayer && target == null)
        {
            target = collision.transform;                       

            //This is where the real deal goes
            pivot = target.GetComponent<NetAttributesController>().PivotRip;

            //Cono Verde
            enemyEffect.parent = pivot;
            enemyEffect.localPosition = Vector3.zero;

            hitEffect.parent = pivot;
            hitEffect.localPosition = Vector3.zero;

            hitEffect.BroadcastMessage("Activate",SendMessageOptions.DontRequireReceiver);
            enemyEffect.BroadcastMessage("Activate",SendMessageOptions.DontRequireReceiver);

            if (uLink.Network.isServer)
            {
                // On the server the target is sent through the parent's NetPoisonBoltWrapper, and
                // both the current effect and the health-over-time effect are applied to it.
                transform.parent.GetComponent<NetPoisonBoltWrapper>().SetTargetRPC(target.gameObject);
                skill.ApplyEffectCurrentAgent(target.gameObject);
                skill.ApplyHealthOverTimeAgent(target.gameObject);            
            }
            

            //Provisional
            Invoke("ResetScript", effectDuration + 1f);


            boltTrail.enabled = false;

            skillPosition.StopWave();

            if (skill.sounds[1] != null)
                AudioManager.instance.Play(skillPosition.audio, skill.sounds[1], false);

            // Parking the skill object ends the bolt's visible flight.
            myTransform.position = disposePosition;
           
        }
    }

    /// <summary>
    /// Client-side version of a hit: it skips the layer check and any gameplay effects and only
    /// shows the visuals and schedules the reset. It overwrites any target already held.
    /// </summary>
    public void SetTargetClient(Transform target)
    {
        //I do this extra to ensure the target has the skill id applied

        this.target = target;
        pivot = target.GetComponent<NetAttributesController>().PivotRip;

        //Cono Verde
        enemyEffect.parent = pivot;
        enemyEffect.localPosition = Vector3.zero;

        hitEffect.parent = pivot;
        hitEffect.localPosition = Vector3.zero;

        hitEffect.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);
        enemyEffect.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);

        boltTrail.enabled = false;

        skillPosition.StopWave();

        if (skill.sounds[1] != null)
            AudioManager.instance.Play(skillPosition.audio, skill.sounds[1], false);

        myTransform.position = disposePosition;
        Invoke("ResetScript", effectDuration + 1f);
    }


	
    void Update()
    {
        if (isUsed == true)
        {
            timeOnSkill += Time.deltaTime;

            //positioning a little bit before start animation
            if (timeOnSkill >= timeToPass1 - 0.12f && !positioned)
            {
                PositionSkill();
            }
            //Scout for target
            else if (timeOnSkill >= timeToPass1 && state == SkillState.Activation && positioned)
            {
                SkillPass1();
            }

            if (waveStarted)
            {
                waveTime += Time.deltaTime;
    
                // A miss resets after 2.5 s of wave travel; a hit instead resets through the
                // Invoke set in SetTarget or SetTargetClient.
                if (waveTime >= waveDuration && target == null)
                {
                    ResetScript();
                }
            }
            
        }
    }


    private void ResetScript()
    {
        //change for a launch from the client 
        if (isUsed == true)
        {
            // The reset clears the wave state and poisonApplied so the next activation starts
            // fresh.
            myTransform.position = disposePosition;

            target = null;
            waveStarted = false;
            waveTime = 0.0f;
            poisonApplied = 0;

            enemyEffect.parent = null;
            enemyEffect.position = disposePosition;
            enemyEffect.BroadcastMessage("Deactivate",SendMessageOptions.DontRequireReceiver);

            hitEffect.parent = null;
            hitEffect.position = disposePosition;
            hitEffect.BroadcastMessage("Deactivate",SendMessageOptions.DontRequireReceiver);


            //After skill is done
            isUsed = false;
			
			// Covers a reset before SkillPass1, so the skill state is released either way.
			if(!outOfSkill)
				skill.exitSkillState = true;

            //show that all effects are deactivated
            skill.ResetScriptz();

        }
        else
            skill.FailSKill();
    }



    enum SkillState { Activation, SkillPass1, SkillPass2, SkillPass3, Finished }

  
}
