/*
 * Runs a storm cast that travels from the hero to a chosen ground point. ActivateSkill locks the
 * skill and starts the animation and cooldown. Update then drives currentPass with
 * fSkillPassDuration for the opening and closing passes, and uses timeToSkill for the fixed 1.5 s
 * launch, the 2.5 s end of facing and the per-level finish. While SetTarget reports the hero
 * inside the storm, the server reapplies the effect once per second of accumulated time.
 */
using UnityEngine;

public class NetSQStorm : MonoBehaviour
{
    
    private GameObject hero;
	
	/// <summary>
	/// Indexed by skill.indexLevel; when timeToSkill exceeds it, the storm starts shrinking.
	/// </summary>
	public float[] timeToFinish;

	private float timeToSkill;

    private bool isUsed;
    
    private NetSkill skill;
    private NetSkillPosition skillPosition;
    private NetSkillTargets skillTargets;
    
    private bool didEffect;
    private bool didEffect2;
    private bool didEffect3;
    
    private GameObject explosion;
	
	public float[] cooldown;
	
	private Vector3 targetPosition;

	private int skillIndex = -1;
	private float timeActivated = 0.35f;
	private float timeSkillPass2 = 1.1f;
	private float timeSkillPass5 = 0.5f;

	private NetAttributesController heroAttributesController;
	private Transform myTransform;	
	private Animation heroAnimation;
	
	public Transform stormEffect;
	
	private float timeToHealth;

    private bool heroInStorm;
	
    //Timers
    private float fSkillPassDuration;

    private NetSQStorm.SkillPass currentPass;
	
	private bool bStarted = false;
	
    enum SkillPass
    {
        Activated,
        SkillPass2,
        SkillPass3,
        SkillPass4,
        SkillPass5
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
		
		heroAttributesController = hero.GetComponent<NetAttributesController>();
		
		heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
		
		explosion = hero.transform.FindChild("Graphics/root/spine1/spine2/chest/neck/head/head0/plane_sands").gameObject;
		
		myTransform = transform;
    }
    
	/// <summary>
	/// Starts only when idle and when indexSkill matches. The storm is collapsed to zero scale so
	/// SkillPass3 can grow it, and the target point is flattened to y = 0. timeToSkill is not
	/// zeroed here; SkillPass5 and ResetScript leave it at zero.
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

		targetPosition = skillPosition.tmpLocation;
		targetPosition = new Vector3(targetPosition.x, 0f, targetPosition.z);
		
		heroAnimation.gameObject.animation["bots"].speed = 1f;
		heroAnimation.CrossFade("bots");

        didEffect = false;		
        didEffect2 = false;
		didEffect3 = false;

		stormEffect.transform.localScale = Vector3.zero;
		
		currentPass = SkillPass.Activated;
		fSkillPassDuration = 0.0f;
		
		if(uLink.Network.isServer == true)
			hero.rigidbody.isKinematic = true;
		
		skill.heroAttributes.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
		
    }
	
    /// <summary>
    /// About 1.1 s after activation this plays the first sound on the hero's own effect source and
    /// activates the effect under the hero's head bone.
    /// </summary>
    public void SkillPass2()
    {
		
		currentPass = SkillPass.SkillPass2;
		fSkillPassDuration = 0.0f;
		
		if(skill.sounds[0] != null)
			AudioManager.instance.Play(heroAttributesController.soundEffect, skill.sounds[0]);
		explosion.BroadcastMessage("Activate");
		
        skillPosition.SetPositions();
        skillTargets.SetCanUseSkill(true);
    }
    
    /// <summary>
    /// Tween callback; it ignores updates once isUsed is false.
    /// </summary>
    private void UpdatePosition(Vector3 newPosition)
    {
		if(isUsed == true)
        	stormEffect.position = newPosition;
    }
	//Inicio Tempestade
	
    private void SkillPass3()
    {
		// Launch at a timeToSkill of 1.5 s: the storm glides from the hero to targetPosition over
		// 1.5 s with easeOutCirc and grows to full scale over 2 s after a 0.1 s delay, and the
		// server applies the effect once here.
		fSkillPassDuration = 0.0f;
		currentPass = SkillPass.SkillPass3;
		
		if(skill.sounds[1] != null)
		    AudioManager.instance.Play(skillPosition.audio, skill.sounds[1], true);
		stormEffect.BroadcastMessage("Activate");
	
        iTween.ValueTo(gameObject, iTween.Hash("from", hero.transform.position, "to", targetPosition, "time", 1.5f, "onupdate", "UpdatePosition", "easeType", iTween.EaseType.easeOutCirc));
        iTween.ScaleTo(stormEffect.gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "delay", 0.1f, "time", 2f, "easeType", iTween.EaseType.spring));
	
		didEffect = true;
		
		if(uLink.Network.isServer == true)
			skill.ApplyEffectCurrent();
		
    }
	
	/// <summary>
	/// At 2.5 s this stops Update from turning the hero and sets exitSkillState, while the storm
	/// keeps running.
	/// </summary>
	private void ToFinish()
	{
		didEffect2 = true;
		skill.exitSkillState = true;
	}
	
    /// <summary>
    /// Shrinks the storm to zero over 0.5 s; SkillPass5 follows once those 0.5 s have passed in
    /// fSkillPassDuration.
    /// </summary>
    private void SkillPass4()
    {
        fSkillPassDuration = 0.0f;
		currentPass = SkillPass.SkillPass4;
		
        AudioManager.instance.FadeOutSource(skillPosition.audio);
        didEffect3 = true;
        iTween.ScaleTo( stormEffect.gameObject, iTween.Hash("scale", Vector3.zero, "time", 0.5f, "easeType", iTween.EaseType.easeInBack));
    }
    
    private void SkillPass5()
    {
        currentPass = SkillPass.SkillPass5;
        fSkillPassDuration = 0.0f;
        timeToSkill = 0.0f;

        ResetScript();
    }
    
    // Update is called once per frame
    private void Update()
    {
        if (isUsed)
        {
			fSkillPassDuration = fSkillPassDuration + Time.deltaTime;
			
            if (currentPass == SkillPass.Activated && fSkillPassDuration >= timeSkillPass2)
			{
				SkillPass2();
			}
			
			if (currentPass == SkillPass.SkillPass4 && fSkillPassDuration >= timeSkillPass5)
			{
				SkillPass5();
			}

            // timeToHealth accumulates only while the hero is inside. On reaching 1 it resets and
            // the server applies the effect, e.g. every 50 frames at 0.02 s per frame.
            if (heroInStorm)
            {
                timeToHealth = timeToHealth + Time.deltaTime;

                if (timeToHealth >= 1)
                {
                    timeToHealth = 0.0f;

                    if (uLink.Network.isServer)
                        skill.ApplyEffectCurrent();
                }
            }
			
			//QUando pode rotacionar
			if(didEffect2 == false && hero != null)
				hero.transform.LookAt(targetPosition);
			
			timeToSkill = timeToSkill + Time.deltaTime;

			if (timeToSkill > 1.5f && didEffect == false)
			    SkillPass3();
	
			if (timeToSkill > 2.5f && didEffect2 == false)
		    	ToFinish();
			
			// timeToFinish must hold an entry at indexLevel; didEffect3 guards this block, so the
			// fade-out runs once.
			if (timeToSkill > timeToFinish[skill.indexLevel] && didEffect3 == false)
            {
                AudioManager.instance.FadeOutSource(skillPosition.audio);
		    	SkillPass4();
            }
        }
    }
    
    /// <summary>
    /// Stops the sound, this object's tweens and the head effect, then clears all flags and timers
    /// including heroInStorm before handing back to NetSkill.ResetScriptz. When idle it only calls
    /// FailSKill.
    /// </summary>
    private void ResetScript()
    {
		if(isUsed == true)
        {
            isUsed = false;

            if (skill.sounds[1] != null)
                AudioManager.instance.Stop(skillPosition.audio, true);

			iTween.Stop(gameObject);
            myTransform.position = new Vector3(5000, 0, 0);
			explosion.renderer.enabled = false;

            timeToSkill = 0.0f;
            timeToHealth = 0.0f;

			explosion.BroadcastMessage("Deactivate");

			didEffect = false;
			didEffect2 = false;
			didEffect3 = false;
            heroInStorm = false;

			skill.ResetScriptz();
		}
		else
			skill.FailSKill();
    }

    /// <summary>
    /// Only the hero's own transform sets heroInStorm; other agents are ignored, as is any call
    /// made before StartMe has set hero. UnsetTarget mirrors this.
    /// </summary>
    public void SetTarget(Transform agent)
    {
        if (hero == null)
        {
            return;
        }

        if (agent == hero.transform)
        {
            heroInStorm = true;
        }
    }

    public void UnsetTarget(Transform agent)
    {
        if (hero == null)
        {
            return;
        }

        if (agent == hero.transform)
        {
            heroInStorm = false;
        }
    }
}
