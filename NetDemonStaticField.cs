/*
 * Runs a timed area skill for the hero. ActivateSkill resets state, starts the cast animation and
 * sets the cooldown, and Update then drives the sequence by elapsed time. After 0.1 s SkillPass1
 * shows and opens the dome under the hero and enables targeting, and after 1.0 s SkillPass2 hides
 * the hand effects. While the skill runs, a once-per-second tick applies the effect and the stored
 * base or rain-boosted effect value is written back each frame. Once the per-level finish time
 * passes, Final fades and reverses the dome, and ResetScript restores everything one second later.
 */
using UnityEngine;
using System.Collections.Generic;

public class NetDemonStaticField : MonoBehaviour
{
    private const string ACTIVATE = "Activate";
    private const string DEACTIVATE = "Deactivate";
    private const string FROM = "from";
    private const string TO = "to";
    private const string TIME = "time";
    private const string ON_UPDATE = "onupdate";
    private const string UPDATE_SCALE = "UpdateScale";
    private const string EASY_TYPE = "easytype";

    private GameObject hero;

    private float timeToPass1 = 0.1f;
    private float timeToPass2 = 1.0f;
    private bool isUsed;
    private NetSkill skill;
    private NetSkillPosition skillPosition;
    private NetSkillTargets skillTargets;

    public TrailRenderer[] trails;

    public Transform FX;


    public float[] timeToFinish;
    private float effectTimer;
    private float timer;
    public float[] cooldown;

    private Vector3 targetPosition;
    private NetAttributesController heroAttributesController;

    private Transform myTransform;
    private Animation heroAnimation;
    private Vector3 initialScale;

    private List<Transform> lstHeroes = new List<Transform>();

    private bool bStarted;
    private float scallingTime = 0.5f;
    private float timeToSkill;
    private bool didPass1;
    private bool didPass2;
    private bool didFinish;

    private Transform bioShock;

    private Transform handFX1;
    private Transform handFX2;

    private int fxIndex;

    public NetSkillEffect effect;

    /// <summary>
    /// Multiplier applied to the level's base effect value while the hero's demonRain flag is set;
    /// for example, base 10 and rainMult 1.5 give 15.
    /// </summary>
    public float rainMult;
    /// <summary>
    /// Base effect value captured at activation; ResetScript writes it back so a rain-boosted value
    /// does not persist after the skill.
    /// </summary>
    private float tmpHealth;
    private float tmpHealthRain;

    private bool exitingSkill;
    /// <summary>
    /// Looks up the sibling skill components, the hero, its attribute controller and animation, and
    /// the shock and hand effect transforms found by child path; the bStarted flag makes any later
    /// call return at once.
    /// </summary>
    void StartMe()
    {
        if (bStarted)
            return;

        skillTargets = GetComponentInChildren<NetSkillTargets>();
        skillPosition = GetComponentInChildren<NetSkillPosition>();
        skill = GetComponent<NetSkill>();
        hero = skill.hero;
        heroAttributesController = hero.GetComponent<NetAttributesController>();
        heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
        bioShock = heroAnimation.transform.Find("hit");
        
        handFX1 = heroAnimation.transform.Find("Eletric DemonPelvis/Eletric DemonSpine1/Eletric DemonSpine2/Eletric DemonSpine3/Eletric DemonRibcage/Eletric DemonLCollarbone/Eletric DemonLUpperarm/Eletric DemonLForearm/Eletric DemonLPalm/skill3_start");
        handFX2 = heroAnimation.transform.Find("Eletric DemonPelvis/Eletric DemonSpine1/Eletric DemonSpine2/Eletric DemonSpine3/Eletric DemonRibcage/Eletric DemonRCollarbone/Eletric DemonRUpperarm/Eletric DemonRForearm/Eletric DemonRPalm/skill3_start");
        
        myTransform = transform;
        initialScale = new Vector3(0, 0, 0);
        bStarted = true;
    }

    /// <summary>
    /// Does nothing while the skill is in use or when the index is not this skill's. Otherwise it
    /// captures the effect values, resets the dome tint and hides it, sets the cooldown, shows the
    /// hand effects and crossfades the slowed cast animation.
    /// </summary>
    public void ActivateSkill(int indexSkill)
    {
        if (isUsed)
            return;

        if (indexSkill != skill.indexSkill)
            return;
        
        //Guardando vida das glabais
        tmpHealth = effect.effectHealthValue[skill.indexLevel];
        tmpHealthRain = tmpHealth * rainMult;
        didFinish = false;
        heroAnimation.wrapMode = WrapMode.Default;

        // Restores the tint to half alpha, undoing the fade to zero that Final applied on the
        // previous use.
        foreach (Renderer r in FX.GetComponentsInChildren<Renderer>())
        {
            r.material.SetColor("_TintColor", new Color(0.5f, 0.5f, 0.5f, 0.5f));
        }

        foreach (Renderer r in FX.GetComponentsInChildren<Renderer>())
        {
            r.enabled = false;
        }

        timer = 0;

        myTransform.position = new Vector3(5000, 0, 0);
        isUsed = false;
        heroAttributesController.SetCooldown(skill.indexSkill,cooldown[skill.indexLevel]);
        
        didPass1 = false;
        didPass2 = false;
        
        timeToSkill = 0;
        
        skillPosition.updatePosition = false;
        transform.position = new Vector3 (5000, 0, 0);
        
        handFX1.renderer.enabled = true;
        handFX2.renderer.enabled = true;

        if(uLink.Network.isServer)
            hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;

        isUsed = true;
        heroAnimation.wrapMode = WrapMode.ClampForever;

        // Speed 0.6 stretches the cast clip, and the ClampForever set just above holds its last
        // frame.
        heroAnimation["skill2"].speed = 0.6f;
        heroAnimation.CrossFade("skill2");
        // The dome is parented to the hero at its origin so it follows the hero until ResetScript
        // moves it back under this object.
        FX.parent = hero.transform;
        FX.localPosition = new Vector3(0, 000000, 0);
        targetPosition = skillPosition.tmpLocation;
        targetPosition = new Vector3(targetPosition.x,0,targetPosition.z);
    }

    /// <summary>
    /// First stage: shows and activates every dome renderer, starts the dome animation, fixes the
    /// skill position and enables targeting; the shock visual and the cast sound are scheduled 0.5
    /// s and 0.1 s later.
    /// </summary>
    public void SkillPass1()
    {

        Invoke("Shock", 0.5f);

        foreach (Renderer r in FX.GetComponentsInChildren<Renderer>())
        {
            r.enabled = true;
        }
        FX.BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);

        FX.animation["dome_start"].speed = 1;
        FX.animation["dome_start"].time = FX.animation["dome_start"].length;
        FX.animation.Play("dome_start");
        

        skillPosition.SetPositions();
        skillTargets.SetCanUseSkill(true);
        didPass1 = true;
        
        Invoke("PlaySound", 0.1f);
    }

    void Shock()
    {
        foreach (Renderer r in bioShock.GetComponentsInChildren<Renderer>())
            r.enabled = true;
    }
    
    void PlaySound()
    {
        // The sound is delayed, so it is dropped if the skill has been reset in the meantime.
        if (!isUsed)
            return;

        if (skill.sounds[0] != null)
            AudioManager.instance.Play(skillTargets.audio, skill.sounds[0], false);
    }
    
    void Update()
    {
        if (isUsed)
        {
            if (heroAttributesController != null)
            {
                // Rewrites the shared effect table each frame so a change of the rain flag
                // mid-skill takes effect at once; with tmpHealth 10 and rainMult 2 the entry reads
                // 20 while raining and 10 otherwise.
                if (heroAttributesController.demonRain)
                {
                    if (effect.effectHealthValue[skill.indexLevel] != tmpHealthRain)
                        effect.effectHealthValue[skill.indexLevel] = tmpHealthRain;
                }
                else
                {
                    if (effect.effectHealthValue[skill.indexLevel] != tmpHealth)
                        effect.effectHealthValue[skill.indexLevel] = tmpHealth;
                }
            }

            timeToSkill += Time.deltaTime;

            // The didPass flags make each stage fire once, on the first frame past 0.1 s and 1.0 s
            // respectively.
            if (timeToSkill > timeToPass1 && !didPass1)
            {
                SkillPass1();
            }

            if (timeToSkill > timeToPass2 && !didPass2)
            {
                SkillPass2();
            }
            // This check runs before effectTimer is incremented, so a tick whose time reaches 1 s
            // in this frame fires on the next frame.
            if (effectTimer >= 1)
            {
                effectTimer = 0;
                skill.ApplyEffectCurrent();                
            }

            // didFinish keeps Final from being scheduled again during the one-second wait before
            // ResetScript clears isUsed.
            if (timer > timeToFinish[skill.indexLevel] && !didFinish)
            {
                didFinish = true;
                Final();
            }

            effectTimer += Time.deltaTime;
            timer += Time.deltaTime;
        }
    }


    /// <summary>
    /// Second stage: hides the hand effects and schedules DisableShock 1.3 s later, which lets the
    /// skill leave its state and hides the shock visual.
    /// </summary>
    void SkillPass2()
    {
        Invoke("DisableShock", 1.3f);


        handFX1.renderer.enabled = false;
        handFX2.renderer.enabled = false;

        exitingSkill = true;
        didPass2 = true;
    }


    void DisableShock()
    {
        skill.exitSkillState = true;
        skill.dontResetOnNextExit = true;
        foreach (Renderer r in bioShock.GetComponentsInChildren<Renderer>())
            r.enabled = false;
    }
        
    /// <summary>
    /// Fades the dome tint alpha from 0.5 to 0 over 0.5 s through UpdateAlpha, plays the dome clip
    /// backwards at double speed from its end, and resets the script after 1 s.
    /// </summary>
    void Final()
    {
        iTween.ValueTo(gameObject, iTween.Hash(FROM, 0.5f, TO, 0.0f, TIME, 0.5f, ON_UPDATE, "UpdateAlpha", "easetype", iTween.EaseType.linear));
        FX.animation["dome_start"].speed = -2;
        FX.animation["dome_start"].time = FX.animation["dome_start"].length;
        FX.animation.Play("dome_start");

        Invoke("ResetScript",1f);
    }

    void UpdateAlpha(float newAlpha)
    {
        Color c = new Color(0.5f, 0.5f, 0.5f, newAlpha);
        foreach (Renderer r in FX.GetComponentsInChildren<Renderer>())
        {
            r.material.SetColor("_TintColor", c);
        }
    }

    /// <summary>
    /// When the skill was in use, restores the base effect value, moves the dome back under this
    /// object and hides it, clears stage flags and timers, reapplies the cooldown and notifies the
    /// skill; otherwise it only parks this object and reports failure through FailSKill.
    /// </summary>
    void ResetScript()
	{
        if (isUsed)
        {

            
            effect.effectHealthValue[skill.indexLevel] = tmpHealth;
            FX.parent = transform;
            foreach (Renderer r in FX.GetComponentsInChildren<Renderer>())
            {
                r.enabled = false;
            }
                

            exitingSkill = false;

            myTransform.position = new Vector3(5000, 0, 0);
            isUsed = false;
            heroAttributesController.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);

            didPass1 = false;
            didPass2 = false;

            timeToSkill = 0;

            skillPosition.updatePosition = false;
            transform.position = new Vector3(5000, 0, 0);

            timer = 0;


            skill.ResetScriptz();
        }
        else
        {
            skillPosition.updatePosition = false;
            transform.position = new Vector3(5000, 0, 0);
            skill.FailSKill();
        }

	}
}
