/*
 * Drives a hero's roll-and-explode skill through timed phases kept in Update. ActivateSkill
 * records where the hero stands and starts the intro animation. Half a second later SkillPass1
 * launches the wave and shows the ball, and while chasing, the hero is pinned to the wave and
 * aimed at its target. On arrival, or once the wave stops, the explosion effects fire and
 * MovePillBugBack tweens the hero home. Its completion callback FinishSkill restarts the clock for
 * Finished and then ResetScript, which restores everything and sets the cooldown, while the did*
 * flags keep each phase to one run per use.
 */
using UnityEngine;

public class NetPillbugDFirebomb : MonoBehaviour
{
    private const string ACTIVATE = "Activate";
    private const string DEACTIVATE = "Deactivate";

    private GameObject hero;

    private Animation heroAnimation;

    private Transform heroTransform;

    private NetAttributesController heroAttributesController;

    private NetSkill skill;

    private NetSkillPosition skillPosition;

    private NetSkillTargets skillTargets;

    /// <summary>
    /// Set by ActivateSkill and used by ResetScript as the slot whose cooldown is set.
    /// </summary>
    private int skillIndex = -1;

    /// <summary>
    /// Cooldown per skill level, indexed by skill.indexLevel when ResetScript sets the cooldown.
    /// </summary>
    public float[] cooldown;

    private Transform myTransform;

    /// <summary>
    /// Where ResetScript parks this object between uses; StartMe sets it to y = -5000.
    /// </summary>
    private Vector3 disposePosition;

    private SkillEffectManager skillEffectManager;

    private Collider heroCollider;

    /// <summary>
    /// Height of the hop that MovePillBugBack plays on the graphics while the hero returns.
    /// </summary>
    private float height = 1.4f;

    /// <summary>
    /// Duration of the return slide; the hop's up and down halves each take half of it.
    /// </summary>
    private float time = 0.6f;

    private Transform ultimatePivot;

    private Renderer ballTrail;

    private Renderer yellowBall;

    private Animation arcBall;

    /// <summary>
    /// Kept so ResetScript can restore the arc ball's scale after its animation has played.
    /// </summary>
    private Vector3 arcBallOriginalScale;

    /// <summary>
    /// Uniform scale given to the skill position's transform when the explosion happens.
    /// </summary>
    public float explosionArea = 4f;

    private Vector3 target;

    private bool isChasing;

    /// <summary>
    /// Hero position captured by ActivateSkill; both the return tween and ResetScript send the hero
    /// back here.
    /// </summary>
    private Vector3 initialPosition;

    private Transform explosionSpriteSheet;

    private TrailRenderer trail;

    /// <summary>
    /// Seconds after activation before SkillPass1 runs.
    /// </summary>
    private float timeToPass1 = 0.5f;

    /// <summary>
    /// Seconds after FinishSkill zeroes the clock before Finished runs; ResetScript follows one
    /// second after that.
    /// </summary>
    private float timeToPass2 = 0.4f;

    /// <summary>
    /// Original scale of the skill position, taken from its x component and restored uniformly by
    /// ResetScript.
    /// </summary>
    private float positionOriginalScale;

    /// <summary>
    /// Makes the lookups in StartMe run only on the first call.
    /// </summary>
    private bool bStarted;

    private float timeToSkill;

    private bool didPass1;

    private bool didPass2;

    private bool didChase;

    private bool movedBack;

    private bool isUsed;

    /// <summary>
    /// Guards the ResetScript call in Update; only ResetScript itself clears it again.
    /// </summary>
    private bool didFinished;

    /// <summary>
    /// Its child renderers are hidden when the explosion fires.
    /// </summary>
    private Transform meshToDisable;

    /// <summary>
    /// Caches components and named children of the hero's Graphics hierarchy, then hides the ball
    /// visuals and trail so they appear only during the skill. The paths must match the hero's
    /// hierarchy, or the member accesses that follow each FindChild fail.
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
        this.heroTransform = this.hero.transform;
        // The rolling ball animation plays at 1.5 times its normal speed.
        this.heroAnimation.animation ["UltimateBall"].speed = 1.5f;
        this.heroAttributesController = this.hero.GetComponent<NetAttributesController>();
        this.myTransform = base.transform;
        this.skillEffectManager = base.GetComponentInChildren<SkillEffectManager>();
        this.heroCollider = this.hero.GetComponent<Collider>();
        this.ultimatePivot = this.heroTransform.FindChild("Graphics/ultimate_ball");
        this.yellowBall = this.heroTransform.FindChild("Graphics/ultimate_ball/Pillbug_UltimateBall").renderer;
        this.ballTrail = this.heroTransform.FindChild("Graphics/ultimate_ball/Ultimate_BallTrail").renderer;
        this.arcBall = this.heroTransform.FindChild("Graphics/ultimate_ball/Plane001").animation;
        this.explosionSpriteSheet = this.heroTransform.FindChild("Graphics/ultimate_ball/explosion");
        this.meshToDisable = this.heroTransform.FindChild("Graphics/burrow_pile_pivot");
        this.trail = this.heroTransform.FindChild("Graphics/pillbug_trail").GetComponent<TrailRenderer>();
        this.trail.enabled = false;
        this.arcBallOriginalScale = this.arcBall.transform.localScale;
        this.yellowBall.enabled = false;
        this.ballTrail.enabled = false;
        this.arcBall.renderer.enabled = false;
        this.positionOriginalScale = this.skillPosition.transform.localScale.x;
    }

    /// <summary>
    /// Ignored while a use is in progress or when the index belongs to another skill. On clients
    /// the rigidbody smoothing sync is paused, and on the server the rigidbody goes kinematic so
    /// that setting the transform directly is not fought by physics; Finished and ResetScript clear
    /// the kinematic flag again.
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
        if (uLink.Network.isClient)
        {
            this.hero.GetComponent<NetSmoothRigidbody>().StopSync = true;
        }
        this.isUsed = true;
        this.timeToSkill = 0f;
        this.didPass1 = false;
        this.didPass2 = false;
        this.didChase = false;
        this.movedBack = false;
        if (uLink.Network.isServer)
        {
            this.hero.rigidbody.isKinematic = true;
        }
        // Captured before any movement; it is the return point for the whole use.
        this.initialPosition = this.heroTransform.position;
        this.skillIndex = indexSkill;
        this.skillTargets.SetCanUseSkill(true);
        this.skillPosition.SetPositions();
        this.heroAnimation.CrossFade("ultimatein");
    }

    /// <summary>
    /// First phase, run once by Update. It starts a looped launch sound and the wave, turns the
    /// hero's collider off for the roll, shows the ball and fades its materials' alpha from 0 to
    /// 0.5 over 0.2 s through UpdateAlpha. For the player's hero, the server also clears navigation
    /// and chase state, while a client sends its current position as the chase point.
    /// </summary>
    private void SkillPass1()
    {
        if (this.skill.sounds[0] != null)
        {
            AudioManager.instance.Play(this.skillPosition.audio, this.skill.sounds[0], true);
        }
        this.skillPosition.StartWave();
        this.isChasing = true;
        this.heroCollider.enabled = false;
        // Vector3 is copied, so the target stays fixed even if tmpLocation changes later.
        this.target = this.skillPosition.tmpLocation;
        this.heroAnimation.CrossFade("UltimateBall");
        this.yellowBall.enabled = true;
        this.ballTrail.enabled = true;
        this.arcBall.renderer.enabled = true;
        if (this.heroAttributesController.isPlayer)
        {
            if (uLink.Network.isServer)
            {
                this.skill.heroAttributes.behavior.Fsm.Event("OnNavigationRequestFailed");
                this.hero.SendMessage("ClearChaseTarget", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                NetInputController.instance.Wrapper.SetChaseOnServer(this.hero.transform.position);
            }
        }
        iTween.ValueTo(base.gameObject, iTween.Hash(new object[]
        {
            "from",
            0,
            "to",
            0.5f,
            "time",
            0.2f,
            "onupdate",
            "UpdateAlpha",
            "easetype",
            iTween.EaseType.linear
        }));
    }

    /// <summary>
    /// Advances the phase clock while in use. FinishSkill zeroes timeToSkill, so with timeToPass2 =
    /// 0.4, Finished runs 0.4 s after the hero is home and ResetScript 1.4 s after. The movedBack
    /// condition keeps both from firing during the outward roll.
    /// </summary>
    private void Update()
    {
        if (this.isUsed)
        {
            this.timeToSkill += Time.deltaTime;
            if ((double)this.timeToSkill >= (double)this.timeToPass1 && !this.didPass1)
            {
                this.didPass1 = true;
                this.SkillPass1();
            }
            if (this.movedBack && (double)this.timeToSkill >= (double)this.timeToPass2 && !this.didPass2)
            {
                this.didPass2 = true;
                this.Finished();
            }
            if (this.movedBack && this.timeToSkill >= this.timeToPass2 + 1f && !this.didFinished)
            {
                this.didFinished = true;
                this.ResetScript();
            }
            if (this.isChasing)
            {
                Debug.Log("TARGET " + this.target + " heroTransform.position " + this.heroTransform.position + " DISTANCE " + Vector3.Distance(this.heroTransform.position, this.target) + " skill.waveMinDistance " + this.skill.waveMinDistance + " skillPosition.isWaveMoving " + this.skillPosition.isWaveMoving);
                // The explosion triggers when the hero is within waveMinDistance of the target, or
                // as soon as the wave stops moving.
                if ((Vector3.Distance(this.heroTransform.position, this.target) <= this.skill.waveMinDistance) || !this.skillPosition.isWaveMoving)
                {
                    AudioManager.instance.Stop(this.skillPosition.audio, true);
                    if (this.skill.sounds[1] != null)
                    {
                        AudioManager.instance.Play(this.skillPosition.audio, this.skill.sounds[1], false);
                    }
                    if (this.skill.sounds[2] != null)
                    {
                        AudioManager.instance.Play(this.heroAttributesController.soundEffect, this.skill.sounds[2], false);
                    }
                    // Enlarging the skill position widens the explosion's area; ResetScript
                    // restores positionOriginalScale.
                    this.skillPosition.transform.localScale = new Vector3(this.explosionArea, this.explosionArea, this.explosionArea);
                    this.skillEffectManager.netSkillEffects[1].ApplyEffectCurrent();
                    // Reparenting the ball pivot leaves the explosion visuals at the blast point
                    // while the hero returns; FinishSkill moves it back under the graphics.
                    this.ultimatePivot.parent = this.skillPosition.transform;
                    this.trail.enabled = true;
                    this.arcBall.Play();
                    this.explosionSpriteSheet.SendMessage("Activate", SendMessageOptions.DontRequireReceiver);
                    this.skillPosition.StopWave();
                    this.isChasing = false;
                    Renderer[] componentsInChildren = this.meshToDisable.GetComponentsInChildren<Renderer>();
                    int i = 0;
                    int count = componentsInChildren.Length;
                    while (i < count)
                    {
                        componentsInChildren[i].enabled = false;
                        i++;
                    }
                    this.MovePillBugBack();
                    this.didChase = true;
                }
                else
                {
                    // While chasing, the hero is snapped to the wave's parent every frame and
                    // turned toward the target, so the wave carries the hero.
                    this.heroTransform.LookAt(this.target);
                    this.heroTransform.position = this.skillPosition.myParent.position;
                }
            }
        }
    }

    /// <summary>
    /// Applies the first skill effect to a target only during the chase; the explosion applies the
    /// second effect through ApplyEffectCurrent.
    /// </summary>
    public void SetTarget(Transform targ)
    {
        if (this.isChasing)
        {
            this.skillEffectManager.netSkillEffects[0].ApplyEffectCurrentAgent(targ.gameObject);
        }
    }

    /// <summary>
    /// Hides the ball and runs three tweens at once. The graphics hop up by height over time / 2
    /// (0.3 s) and drop back over 0.3 s starting at 0.27 s, landing at 0.57 s, just before the 0.6
    /// s linear slide to initialPosition ends. That slide feeds UpdatePosition and calls
    /// FinishSkill when it completes, and the camera shakes for 0.3 s.
    /// </summary>
    private void MovePillBugBack()
    {
        this.yellowBall.enabled = false;
        this.ballTrail.enabled = false;
        iTween.MoveBy(this.heroAnimation.gameObject, iTween.Hash(new object[]
        {
            "y",
            this.height,
            "time",
            this.time / 2f,
            "easeType",
            iTween.EaseType.easeOutCubic
        }));
        iTween.MoveBy(this.heroAnimation.gameObject, iTween.Hash(new object[]
        {
            "y",
            -this.height,
            "time",
            this.time / 2f,
            "delay",
            this.time / 2f - 0.03f,
            "easeType",
            iTween.EaseType.easeInCubic
        }));
        iTween.ValueTo(base.gameObject, iTween.Hash(new object[]
        {
            "from",
            this.heroTransform.position,
            "to",
            this.initialPosition,
            "time",
            this.time,
            "onupdate",
            "UpdatePosition",
            "onupdatetarget",
            base.gameObject,
            "oncomplete",
            "FinishSkill",
            "oncompletetarget",
            base.gameObject,
            "easeType",
            iTween.EaseType.linear
        }));
        iTween.ShakePosition(Camera.main.gameObject, iTween.Hash(new object[]
        {
            "y",
            0.5f,
            "time",
            0.3f
        }));
    }

    private void UpdatePosition(Vector3 newPosition)
    {
        this.heroTransform.position = newPosition;
    }

    /// <summary>
    /// Completion callback of the return slide. It puts the ball pivot back under the graphics,
    /// restores the collider, sets movedBack and zeroes timeToSkill, so Update times Finished and
    /// ResetScript from this moment. The isUsed check skips a callback that arrives after the use
    /// was reset.
    /// </summary>
    private void FinishSkill()
    {
        if (!this.isUsed)
        {
            return;
        }
        this.ultimatePivot.parent = this.heroAnimation.transform;
        this.arcBall.renderer.enabled = false;
        this.heroCollider.enabled = true;
        this.movedBack = true;
        this.timeToSkill = 0f;
        this.heroAnimation.Play("ultimateout");
    }

    /// <summary>
    /// Applies a mid-grey tint with the given alpha to the three ball materials; SkillPass1 drives
    /// it from 0 to 0.5.
    /// </summary>
    private void UpdateAlpha(float newAlpha)
    {
        Color value = new Color(0.5f, 0.5f, 0.5f, newAlpha);
        this.ballTrail.renderer.material.SetColor("_TintColor", value);
        this.yellowBall.renderer.material.SetColor("_TintColor", value);
        this.arcBall.renderer.material.SetColor("_TintColor", value);
    }

    /// <summary>
    /// Releases the rigidbody on the server, hides the trail and explosion and sets exitSkillState;
    /// returning the hero and setting the cooldown are left to ResetScript a second later.
    /// </summary>
    private void Finished()
    {
        if (uLink.Network.isServer)
        {
            this.hero.rigidbody.isKinematic = false;
        }
        this.trail.enabled = false;
        this.explosionSpriteSheet.SendMessage("Deactivate", SendMessageOptions.DontRequireReceiver);
        this.skill.exitSkillState = true;
    }

    /// <summary>
    /// Called outside a use, it only reports FailSKill. Otherwise it returns the hero to
    /// initialPosition (through the smoothing component's Teleport on clients, the transform
    /// elsewhere), hides every ball visual, parks this object, restores both scales, stops the
    /// audio, clears the flags and sets this level's cooldown before calling skill.ResetScriptz.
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
        this.didChase = false;
        this.movedBack = false;
        this.trail.enabled = false;
        this.timeToSkill = 0f;
        if (uLink.Network.isServer)
        {
            this.hero.rigidbody.isKinematic = false;
        }
        this.skillPosition.StopWave();
        if (uLink.Network.isClient)
        {
            this.skill.hero.GetComponent<NetSmoothRigidbody>().Teleport(this.initialPosition);
        }
        else
        {
            this.skill.hero.transform.position = this.initialPosition;
        }
        this.arcBall.renderer.enabled = false;
        this.heroCollider.enabled = true;
        this.yellowBall.enabled = false;
        this.ballTrail.enabled = false;
        this.explosionSpriteSheet.SendMessage("Deactivate", SendMessageOptions.DontRequireReceiver);
        this.myTransform.position = this.disposePosition;
        this.skillPosition.transform.localScale = new Vector3(this.positionOriginalScale, this.positionOriginalScale, this.positionOriginalScale);
        AudioManager.instance.Stop(this.skillPosition.audio, true);
        this.arcBall.transform.localScale = this.arcBallOriginalScale;
        this.myTransform.position = this.disposePosition;
        this.didChase = false;
        this.movedBack = false;
        this.isUsed = false;
        this.didFinished = false;
        // cooldown needs an entry for every indexLevel the skill can reach.
        this.heroAttributesController.SetCooldown(this.skillIndex, this.cooldown[this.skill.indexLevel]);
        this.isUsed = false;
        this.skill.ResetScriptz();
    }
}
