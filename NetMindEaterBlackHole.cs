/*
 * Runs a skill that pulls enemies toward the hero. ActivateSkill marks the skill as used, shows
 * the brain animation, rays and waves, and plays a sound. Update counts timeToSkill. After 0.1 s,
 * SkillPass1 turns pulling on, and on the server every non-invincible enemy target is then pushed
 * toward the hero each frame. After 0.2 s plus animDuration, the brain is hidden and FinishSkill
 * applies the effect on the server, sets exitSkillState and calls ResetScript, which parks the
 * object and starts the cooldown. StartMe caches the references that every other method uses.
 */
using UnityEngine;

public class NetMindEaterBlackHole : MonoBehaviour {

    private const string ACTIVATE = "Activate";
    private const string DEACTIVATE = "Deactivate";

    private GameObject hero;
    private NetSkill skill;
	private NetSkillPosition skillPosition;
	private NetSkillTargets skillTargets;
	
	/// <summary>
	/// Holds the slot index from the last activation, which ResetScript uses for the cooldown.
	/// </summary>
	private int skillIndex = -1;
	
	/// <summary>
	/// Scaled by 100 and the frame time. For example, 2.2 × 100 × 0.016 gives about 3.5 units of
	/// force per frame.
	/// </summary>
	public float suckingForce = 2.2f;

    public float[] cooldown;
    public float effectDuration = 2.0f;

    private Vector3 disposePosition;

    private Animation brain;
    private Transform blackholeWaves;
    private Renderer rays;

    private float animDuration;
	private float timeToPass1 = 0.1f;

    private bool suckingEnemies;

    public Material brainMaterial;
    public Material raysMaterial;
    private Vector3 direction;
	
	private Vector3 targetPosition;
	
	private bool bStarted = false;
	private bool didPass1;
	private bool finishedSkill;
	private bool didDeactivateBrain;
	
	private float timeToSkill = 0.0f;
	
	private bool isUsed = false;
    // Use this for initialization
    void StartMe () {
		if (bStarted == false) {
			bStarted = true;
			disposePosition = new Vector3(0, -5000, 0);
			skillTargets = GetComponentInChildren<NetSkillTargets>();
	    	skillPosition = GetComponentInChildren<NetSkillPosition>();
			skillPosition.audio.dopplerLevel = 1;
			skillPosition.audio.minDistance = 3;
			skillPosition.audio.maxDistance = 22;
			skill = GetComponent<NetSkill>();
			hero = skill.hero;
			blackholeWaves = hero.transform.FindChild("Graphics/root/blackhole_waves");
	        brain = hero.transform.FindChild("Graphics/root/brain").GetComponent<Animation>();
	        rays = hero.transform.FindChild("Graphics/root/rays").GetComponent<Renderer>();
	        // Three plays of the "cerebro_alpha" clip. For example, a 1.0 s clip gives 3.0 s, so
	        // the skill finishes after 3.2 s.
	        animDuration = (brain.GetClip("cerebro_alpha").length) * 3f;
		}
    }

    void ActivateSkill(int indexSkill)
	{
		if (isUsed) return;
        if (indexSkill != skill.indexSkill) return;

        if (hero.GetComponent<NetAttributesController>().isPlayer)
		{
			hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
		}


        skillIndex = indexSkill;

        // Resets the per-cast timer and phase flags, so a new cast goes through every phase again.
        timeToSkill = 0.0f;
        didPass1 = false;
        didDeactivateBrain = false;
        finishedSkill = false;

		isUsed = true;

        skillTargets.SetCanUseSkill(true);
        skillPosition.SetPositions();

        rays.material = raysMaterial;

        rays.SendMessage("SetMaterial", raysMaterial, SendMessageOptions.DontRequireReceiver);
        rays.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
        brain.renderer.material = brainMaterial;
        brain.renderer.enabled = true;
        brain.Stop();
        brain.Play("cerebro_alpha");
        blackholeWaves.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);

        if (skill.sounds[1] != null)
        {
			AudioManager.instance.Play(hero.GetComponent<NetAttributesController>().soundEffect, skill.sounds[1], false);
        }
    }

    // Update is called once per frame
    void Update()
	{
		if (isUsed)
		{
			timeToSkill += Time.deltaTime;
			
			// The didPass1 flag makes SkillPass1 run only once per cast, even though the time
			// check stays true.
			if (timeToSkill > timeToPass1 && didPass1 == false)
			{
				didPass1 = true;
				SkillPass1();
			}

            if (timeToSkill > (0.2f + animDuration) && didDeactivateBrain == false) 
			{
				didDeactivateBrain = true;
				DeactivateBrain();
	            FinishSkill();
            }

            if (suckingEnemies)
            {
                // Targets are chosen relative to the hero's layer, and the set is fetched again
                // every frame while pulling lasts.
                foreach (GameObject target in skillTargets.GetEnemyTargets(hero.layer))
                {
                    if (!target.GetComponent<NetAttributesController>().isInvincible)
                    {
                        // The direction points from the hero to the target, so the negated force
                        // pulls the target toward the hero.
                        direction = Vector3.Normalize(target.transform.position - hero.transform.position);
						
						if (uLink.Network.isServer)
						{
	                        // The target's rigidbody is made non-kinematic so that AddForce moves
	                        // it. Only the server does this.
	                        target.rigidbody.isKinematic = false;
	                        target.rigidbody.AddForce(-direction * suckingForce * 100.0f * Time.smoothDeltaTime);
						}
                    }
                }
            }
        }
    }

    void SkillPass1()
    {
        if (skill.sounds[0] != null) 
        {			
			AudioManager.instance.Play(skillPosition.audio, skill.sounds[0], false);
        }
        
        suckingEnemies = true;
        targetPosition = skillPosition.tmpLocation;
    }

    // Desativa a renderização do cerebro e sua animação
    void DeactivateBrain()
    {
        // Acts only when the brain's material name contains "blackhole". Otherwise the brain keeps
        // playing and rendering.
        if (brain.renderer.material.name.Contains("blackhole"))
        {
            brain.Stop();
            brain.renderer.enabled = false;
            rays.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
        }
    }

    void FinishSkill()
    {
        // Sets the skill position's local z to 1.0, which ResetScript then changes to 1.5.
        skillPosition.transform.localPosition = new Vector3(skillPosition.transform.localPosition.x, skillPosition.transform.localPosition.y, 1.0f);

		
		suckingEnemies = false;
		if (uLink.Network.isServer)
		{
       		// The skill's effect on targets is applied on the server only.
       		skill.ApplyEffectCurrent();
		}
		skill.exitSkillState = true;
        ResetScript();
    }

    void ResetScript()
	{
		if (isUsed)
		{
	        skillPosition.transform.localPosition = new Vector3(skillPosition.transform.localPosition.x, skillPosition.transform.localPosition.y, 1.50f);
	        DeactivateBrain();
	        DeactivateBrain();
	        // evitar bug de continuar "voando"
	        
			if (uLink.Network.isServer)
			{
	        	hero.rigidbody.isKinematic = false;
			}
	
	        suckingEnemies = false;
	
	        transform.position = disposePosition;
	        blackholeWaves.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			
			// Tempo base da skill
			
			NetAttributesController attr = hero.GetComponent<NetAttributesController>();
	        // Here the cooldown starts when the skill resets, not at activation.
	        attr.SetCooldown(skillIndex, cooldown[skill.indexLevel]);

            skill.ResetScriptz();

            isUsed = false;
		}
		else
		{
			// Reached only when the skill is not in use, and reports a failure to the NetSkill.
			skill.FailSKill();
		}

    }
}
