/*
 * Runs a wave skill whose wave slows and widens as it travels and deals more damage the faster it
 * still moves. ActivateSkill starts the animation and weapon glow. Update fires timed phases at
 * 0.45 s (sound and trail), 0.7 s (wave start and skill effect) and 1.07 s (Finished), and every
 * updateTick it decays the wave's speed, fade and width. ResetScript runs once both the third
 * phase and the wave are done, whichever comes last, restoring speed and scale and setting the
 * cooldown.
 */
using UnityEngine;

public class NetRedStormCaladbolg : MonoBehaviour
{
    private const string ACTIVATE = "Activate";
    private const string DEACTIVATE = "Deactivate";

    private GameObject hero;

    private Animation heroAnimation;

    private NetAttributesController heroAttributesController;

    private NetSkill skill;

    private NetSkillPosition skillPosition;

    private NetSkillTargets skillTargets;

    public float[] cooldown;

    private int skillIndex;

    private Transform myTransform;

    private Vector3 disposePosition;

    private float timeToPass1 = 0.45f;

    private float timeToPass2 = 0.7f;

    private float timeToPass3 = 1.07f;

    private float timeToSkill;

    private bool didPass1;

    private bool didPass2;

    private bool didPass3;

    private bool isUsed;

    private Vector3 originalScale;

    private float originalSpeed;

    private bool isMoving;

    private float updateTimer;

    public float updateTick = 0.1f;

    /// <summary>
    /// Per-level tables indexed by skill.indexLevel: speed and width multipliers per tick, the
    /// speed at which the wave stops, and the two terms of the damage formula.
    /// </summary>
    public float[] scaleFactor;

    public float[] speedFactor;

    public float[] minSpeed;

    public float[] damageMultiplier;

    public float[] constDamage;

    private TrailRenderer trail;

    private GameObject glowWeapon;

    public NetSkillEffect damageEffect;

    public Transform wave;

    private bool bStarted;

    /// <summary>
    /// Keeps the starting scale and speed so ResetScript can restore them and Update can scale the
    /// fade between them.
    /// </summary>
    private void Start()
    {
        this.originalScale = this.skillPosition.transform.localScale;
        this.originalSpeed = this.skill.waveSpeed;
    }

    /// <summary>
    /// Caches components once; the trail and glow are found by full bone paths under the hero's
    /// Graphics and must match its hierarchy.
    /// </summary>
    private void StartMe()
    {
        if (this.bStarted)
        {
            return;
        }
        this.bStarted = true;
        this.disposePosition = new Vector3(0f, -5000f, 0f);
        this.skillTargets = base.GetComponentInChildren<NetSkillTargets>();
        this.skillPosition = base.GetComponentInChildren<NetSkillPosition>();
        this.skillPosition.audio.dopplerLevel = 1f;
        this.skillPosition.audio.minDistance = 3f;
        this.skillPosition.audio.maxDistance = 22f;
        this.skill = base.GetComponent<NetSkill>();
        this.hero = this.skill.hero;
        this.heroAnimation = this.hero.transform.FindChild("Graphics").GetComponent<Animation>();
        this.heroAttributesController = this.hero.GetComponent<NetAttributesController>();
        this.myTransform = base.transform;
        this.isMoving = false;
        this.trail = this.hero.transform.FindChild("Graphics/root/spine1/spine2/torax/r_cravicle/r_forarm/r_arm/r_hand/joint22/trail_caladbolg").GetComponent<TrailRenderer>();
        this.glowWeapon = this.hero.transform.FindChild("Graphics/root/spine1/spine2/torax/r_cravicle/r_forarm/r_arm/r_hand/joint22/caladbolg_fire").gameObject;
    }

    /// <summary>
    /// Ignored while in use or for another skill's index. waveDuration is raised to 1000 here and
    /// dropped to 0 by Update once the wave slows to its minimum speed.
    /// </summary>
    public void ActivateSkill(int indexSkill)
    {
        if (this.isUsed)
        {
            return;
        }
        if (indexSkill != this.skill.indexSkill)
        {
            return;
        }
        if (this.hero.GetComponent<NetAttributesController>().isPlayer)
        {
            this.hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
        }
        this.isUsed = true;
        this.timeToSkill = 0f;
        this.didPass1 = false;
        this.didPass2 = false;
        this.didPass3 = false;
        this.skillIndex = indexSkill;
        this.skillTargets.SetCanUseSkill(true);
        this.skillPosition.SetPositions();
        this.heroAnimation.CrossFade("caladbolg");
        this.skill.waveDuration = 1000f;
        this.updateTimer = 0f;
        this.glowWeapon.SendMessage("Activate", SendMessageOptions.DontRequireReceiver);
    }

    private void SkillPass1()
    {
        if (this.skill.sounds[0] != null)
        {
            AudioManager.instance.Play(this.skillTargets.audio, this.skill.sounds[0], false);
        }
        this.trail.enabled = true;
    }

    /// <summary>
    /// Starts the wave and applies the skill's main effect once; damage while the wave moves comes
    /// from SetTarget.
    /// </summary>
    private void SkillPass2()
    {
        this.skillPosition.StartWave();
        this.isMoving = true;
        this.wave.SendMessage("Activate", SendMessageOptions.DontRequireReceiver);
        this.skill.ApplyEffectCurrent();
    }

    private void UpdateAlpha(float newAlpha)
    {
        Color value = new Color(0.5f, 0.5f, 0.5f, newAlpha);
        this.wave.renderer.material.SetColor("_TintColor", value);
    }

    private void Update()
    {
        if (this.isUsed)
        {
            this.timeToSkill += Time.deltaTime;
            if (((double)this.timeToSkill >= (double)this.timeToPass1) && !this.didPass1)
            {
                this.SkillPass1();
                this.didPass1 = true;
            }
            if (((double)this.timeToSkill >= (double)this.timeToPass2) && !this.didPass2)
            {
                this.SkillPass2();
                this.didPass2 = true;
            }
            if (((double)this.timeToSkill >= (double)this.timeToPass3) && !this.didPass3)
            {
                this.Finished();
                this.didPass3 = true;
                // If the wave has already stopped, reset now; otherwise the speed decay below
                // resets when it stops.
                if (!this.isMoving)
                {
                    this.ResetScript();
                }
            }
            // Each tick (0.1 s by default) multiplies waveSpeed by speedFactor and the x and z
            // scale by scaleFactor, then sets alpha to half the wave's position between minSpeed
            // and originalSpeed. Example: original 10, min 2 and speed 6 after a tick give (6 - 2)
            // / (10 - 2) * 0.5 = 0.25. At or below minSpeed the wave ends, and ResetScript runs
            // here if Finished already has.
            if (this.isMoving)
            {
                this.updateTimer += Time.deltaTime;
                if ((double)this.updateTimer >= (double)this.updateTick)
                {
                    this.updateTimer = 0f;
                    this.skill.waveSpeed *= this.speedFactor[this.skill.indexLevel];
                    this.UpdateAlpha((this.skill.waveSpeed - this.minSpeed[this.skill.indexLevel]) / (this.originalSpeed - this.minSpeed[this.skill.indexLevel]) * 0.5f);
                    this.skillPosition.transform.localScale = new Vector3(this.skillPosition.transform.localScale.x * this.scaleFactor[this.skill.indexLevel], this.skillPosition.transform.localScale.y, this.skillPosition.transform.localScale.z * this.scaleFactor[this.skill.indexLevel]);
                    if (this.skill.waveSpeed <= this.minSpeed[this.skill.indexLevel])
                    {
                        this.skill.waveDuration = 0f;
                        this.isMoving = false;
                        if (this.didPass3)
                        {
                            this.ResetScript();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets the damage effect's health value for the current level from the wave's speed before
    /// each hit. Example: speed 6, constDamage 4 and damageMultiplier 2 give -((6 + 4) * 2) = -20,
    /// so early hits do more damage.
    /// </summary>
    private void SetTarget(Transform target)
    {
        if (this.isMoving)
        {
            this.damageEffect.effectHealthValue[this.skill.indexLevel] = -((this.skill.waveSpeed + this.constDamage[this.skill.indexLevel]) * this.damageMultiplier[this.skill.indexLevel]);
            this.damageEffect.ApplyEffectCurrentAgent(target.gameObject);
        }
    }

    /// <summary>
    /// Hides the trail and sets exitSkillState and dontResetOnNextExit; the wave may keep moving,
    /// and ResetScript does the cleanup.
    /// </summary>
    private void Finished()
    {
        this.trail.enabled = false;
        this.skill.exitSkillState = true;
        this.skill.dontResetOnNextExit = true;
    }

    /// <summary>
    /// Outside a use it only reports FailSKill. Otherwise it clears the phase flags, parks this
    /// object, deactivates glow and wave, sets the level's cooldown, and restores the waveSpeed and
    /// scale that Update decayed before calling ResetScriptz. isUsed is cleared last, so
    /// ActivateSkill is accepted again only after the reset.
    /// </summary>
    private void ResetScript()
    {
        if (!this.isUsed)
        {
            this.skill.FailSKill();
            return;
        }
        this.didPass1 = false;
        this.didPass2 = false;
        this.didPass3 = false;
        this.trail.enabled = false;
        this.myTransform.position = this.disposePosition;
        this.glowWeapon.SendMessage("Deactivate", SendMessageOptions.DontRequireReceiver);
        this.wave.SendMessage("Deactivate", SendMessageOptions.DontRequireReceiver);
        this.myTransform.position = this.disposePosition;
        this.heroAttributesController.SetCooldown(this.skillIndex, this.cooldown[this.skill.indexLevel]);
        this.skill.waveSpeed = this.originalSpeed;
        this.skillPosition.transform.localScale = this.originalScale;
        this.skill.ResetScriptz();
        this.isUsed = false;
    }
}
