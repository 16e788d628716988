/*
 * Runs a targeted drain skill. ActivateSkill locks onto the position helper's opponent and aborts
 * if there is none or it is on the "Morto" layer. Update plays the cast sound at 0.35 s, fires a
 * homing shot at 0.55 s, and steers the shot until it is within minDistance of the target.
 * SkillPass2 attaches a ghost effect to the target and a particle effect to the caster; on the
 * server it also applies the skill's buff and health-over-time to both. ApplyDamage repeats once
 * per second for the level's duration, then the ghost fades and ResetScript parks both effects.
 */
using UnityEngine;
using uLink;

public class NetSoultakerSacrificialDagger : MonoBehaviour {
    
    private const string ACTIVATE = "Activate";
    private const string DEACTIVATE = "Deactivate";
    //itween constants
    private const string ON_UPDATE = "onupdate";
    private const string ON_COMPLETE = "oncomplete";
    private const string UPDATE_POSITION = "UpdatePosition";
    //itween constants
    private const string TIME = "time";
    private const string DELAY = "delay";
    private const string EASE_TYPE = "easeType";
    private const string FROM = "from";
    private const string TO = "to";

    //heroobjects
    private GameObject hero;
    private Animation heroAnimation;
    private Transform heroTransform;
    //skillobjects
    private NetSkill skill;
    private NetSkillPosition skillPosition;
    private NetSkillTargets skillTargets;
    private SkillEffectManager skillEffectManager;
    public float[] cooldown;

    /// <summary>
    /// Shot travel speed in world units per second.
    /// </summary>
    private float speed = 6.0f;
    private bool bStarted;
    private bool isUsed;
    private int skillIndex = -1;

    private Vector3 disposePosition;
    private Transform target;
    public Transform shot;
    public bool didShot;
    public float minDistance;
    public float[] effectDuration;
    /// <summary>
    /// Count of the once-per-second ApplyDamage ticks. It is zeroed on every homing frame, so each
    /// hit starts counting from zero.
    /// </summary>
    public float effectTimes;
    public Transform hitEffect;
    public Transform attackPivot;
    public Transform enemyEffect;
    private Animation enemyEffectAnimation;
    private ParticleEmitter enemyEffectParticles;
    public Transform casterEffect;
    private ParticleEmitter casterEffectParticles;
    private bool affecting;

    private enum SkillPass {
        Activated,
        SkillPass1,
        SkillPass2
    }
    private SkillPass currentPass;
    private float timeActivated = 0.35f, timeSkillPass1 = 0.55f;
    private float fSkillPassDuration;
    private bool bActivateSound;

    /// <summary>
    /// One-time setup. The enemy and caster effect fields are replaced by instances of themselves,
    /// parked at disposePosition with emission off, and every later cast reuses these same two
    /// objects.
    /// </summary>
    private void StartMe () {
        if (!bStarted) {
            disposePosition = new Vector3(-5000f, -5000f, -5000f);
            //enemyEffect
            enemyEffect = Instantiate(enemyEffect, disposePosition, Quaternion.identity) as Transform;
            enemyEffectAnimation = enemyEffect.GetComponentInChildren<Animation>();
            enemyEffectParticles = enemyEffect.GetComponentInChildren<ParticleEmitter>();
            enemyEffectParticles.emit = false;
            //casterEffect
            casterEffect = Instantiate(casterEffect, disposePosition, Quaternion.identity) as Transform;
            casterEffectParticles = casterEffect.GetComponentInChildren<ParticleEmitter>();
            casterEffectParticles.emit = false;
            //skillobjects
            skillTargets = GetComponentInChildren<NetSkillTargets>();
            skillPosition = GetComponentInChildren<NetSkillPosition>();
            skillPosition.audio.dopplerLevel = 1.0f;
            skillPosition.audio.minDistance = 3.0f;
            skillPosition.audio.maxDistance = 22.0f;
            skill = GetComponent<NetSkill>();
            skillEffectManager = GetComponent<SkillEffectManager>();
            //heroobjects
            hero = skill.hero;
            heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
            heroTransform = hero.transform;
            attackPivot = heroTransform.FindChild("Graphics/AttackPivot");
            hitEffect = transform.FindChild("Hit_Effect");
            didShot = false;
            bStarted = true;
        }
    }

    /// <summary>
    /// isUsed is set before the target checks, so the early ResetScript calls below run a full
    /// teardown rather than FailSKill. In that case no cooldown is started.
    /// </summary>
    public void ActivateSkill(int indexSkill) {
        if (isUsed) return;
        if (indexSkill != skill.indexSkill) return;

        if (hero.GetComponent<NetAttributesController>().isPlayer) {
            hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
        }
        isUsed = true;

        target = null;
        skillTargets.SetCanUseSkill(true);
        skillPosition.SetPositions();
        if (uLink.Network.isServer)
            heroTransform.rigidbody.isKinematic = true;
        heroTransform.LookAt(skillPosition.tmpLocation);
        heroAnimation.Play("attack4");
        fSkillPassDuration = 0f;
        currentPass = SkillPass.Activated;

        if(skillPosition.myOpponent != null) {
            target = skillPosition.myOpponent.transform;
        }        
        if(target == null) {
            ResetScript();
            return;
        }
        if(target.gameObject.layer == LayerMask.NameToLayer("Morto")) {
            ResetScript();
            return;
        }

        // The cooldown starts only once a live target is confirmed, and it uses the entry for the
        // current skill level.
        skill.heroAttributes.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);                
    }

    private void PlaySound() {
        if (skill.sounds[0] != null)
            AudioManager.instance.Play(skillPosition.audio, skill.sounds[0]);
    }

    void SkillPass1() {
        fSkillPassDuration = 0f;
        currentPass = SkillPass.SkillPass1;

        skillPosition.SetPositions();
        if(target != null) {
            shot.gameObject.SetActiveRecursively(true);
            shot.position = attackPivot.position;            
            shot.BroadcastMessage(ACTIVATE, SendMessageOptions.RequireReceiver);
            didShot = true;        
        }
        // The skill state is released as soon as the shot is fired, while the flight and the
        // damage phase continue in this component.
        skill.exitSkillState = true;
    }

    /// <summary>
    /// Runs on impact. The ghost fades in from 0 to 0.5 alpha over one second, and it and the
    /// caster effect are parented to the target and the hero so they follow them.
    /// </summary>
    void SkillPass2() {
        fSkillPassDuration = 0f;
        currentPass = SkillPass.SkillPass2;
        shot.BroadcastMessage(DEACTIVATE, SendMessageOptions.RequireReceiver);
        iTween.ValueTo(gameObject, iTween.Hash(FROM, 0.0f, TO, 0.5f, TIME, 1, ON_UPDATE, "UpdateFXAlpha", EASE_TYPE, iTween.EaseType.linear)); 

        enemyEffect.parent = target;
        enemyEffect.localPosition = Vector3.zero;
        enemyEffect.localEulerAngles = Vector3.zero;
        enemyEffectAnimation.Play("sacrificial dagger_ghost_start");
        enemyEffectAnimation.CrossFade("sacrificial dagger_ghost_start", 0.5f);
        enemyEffectParticles.emit = true;

        casterEffect.parent = heroTransform;
        casterEffect.localPosition = Vector3.zero;
        casterEffectParticles.emit = true;

        // Buff and health-over-time are applied only on the server, to the target and the hero
        // alike; clients only show the effects.
        if (uLink.Network.isServer) {
            skill.ApplyEffectBuffAgent(target.gameObject);
            skill.ApplyEffectBuffAgent(hero);

            skill.ApplyHealthOverTimeAgent(target.gameObject);
            skill.ApplyHealthOverTimeAgent(hero);
            affecting = true;
            print("Sacrificial Dagger. SkillPass2");
        }

        // Counts the first tick at the moment of impact.
        ApplyDamage();
    }

    /// <summary>
    /// Each call adds one tick and schedules itself again a second later while effectTimes stays
    /// below the level's effectDuration. With effectDuration 3, ticks land at 0, 1 and 2 s after
    /// impact; the third brings the count to 3, so the fade-out starts at 2 s and Finished runs at
    /// about 3 s. The isUsed guard ends a pending chain after ResetScript.
    /// </summary>
    private void ApplyDamage(){
        if (!isUsed) return;

        effectTimes++;
        if(effectTimes < effectDuration[skill.indexLevel]) {   
            Invoke("ApplyDamage", 1f);
        } else {
            enemyEffectAnimation.Stop();
            iTween.ValueTo(gameObject, iTween.Hash(FROM, 0.5f, TO, 0.0f, TIME, 1, ON_UPDATE, "UpdateFXAlpha", ON_COMPLETE, "Finished", EASE_TYPE, iTween.EaseType.linear)); 
        }
    }

    private void Finished() {
        if (!isUsed) return;
        ResetScript();
    }

    /// <summary>
    /// Drives the timed passes and, during SkillPass1, the shot's homing flight.
    /// </summary>
    public void Update() {
        //update skill state
        if (!isUsed) return;

        if(currentPass == SkillPass.Activated) {
            if (fSkillPassDuration >= timeActivated && !bActivateSound) {
                bActivateSound = true;
                PlaySound();
            }

            if(fSkillPassDuration >= timeSkillPass1) {
                SkillPass1();
            }
        } else if(currentPass == SkillPass.SkillPass1) {
            if(didShot) {
                shot.LookAt(target);
                // Each frame the shot turns to face the target and moves speed × smoothDeltaTime
                // along its forward axis, so it keeps up with a moving target.
                effectTimes = 0f;
                shot.Translate(shot.forward*speed*Time.smoothDeltaTime, Space.World);
                if(Vector3.Distance(shot.position, target.position) <= minDistance) {
                    didShot = false;
                    if(hitEffect != null) {
                        if (skill.sounds[1] != null)
                            AudioManager.instance.Play(skillPosition.audio, skill.sounds[1], true);

                        hitEffect.position = target.position;
                        hitEffect.BroadcastMessage(ACTIVATE, SendMessageOptions.RequireReceiver);
                    }
                    // The shot is hidden on impact; SkillPass2 also sends it Deactivate.
                    shot.gameObject.SetActiveRecursively(false);

                    SkillPass2();

                }
            }       
        }
        fSkillPassDuration += Time.deltaTime;
    }

    /// <summary>
    /// isUsed is cleared first, which also makes any pending ApplyDamage or Finished call return
    /// early. Both effects are then detached, parked and stopped emitting, and the skill is told to
    /// reset; with no cast running it reports failure instead.
    /// </summary>
    private void ResetScript() {
        if (isUsed) {
            isUsed = false;
            bActivateSound = false;
            shot.BroadcastMessage(DEACTIVATE, SendMessageOptions.RequireReceiver);
            target = null;
            AudioManager.instance.Stop(skillPosition.audio);
            affecting = false;
            enemyEffect.parent = null;
            enemyEffect.position = disposePosition;
            enemyEffectAnimation.Stop();
            enemyEffectParticles.emit = false;

            casterEffect.parent = null;
            casterEffect.position = disposePosition;
            casterEffectParticles.emit = false;

            skill.ResetScriptz();
        } else skill.FailSKill();
    }

    /// <summary>
    /// Only the ghost animation's renderer is tinted; its RGB stays at mid grey and only alpha
    /// changes.
    /// </summary>
    private void UpdateFXAlpha(float newAlpha) {
        Color tempColor = new Color(0.5f, 0.5f, 0.5f, newAlpha);
        enemyEffectAnimation.renderer.material.SetColor("_TintColor", tempColor);
    }

}
