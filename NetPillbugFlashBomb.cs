/*
 * Times one flash bomb throw from activation to cleanup. ActivateSkill arms a timer that Update
 * advances each frame, firing SkillPass1 to show the held bomb and capture the target, SkillPass2
 * to launch the flight tweens, and Finished to exit the skill state. The flight tween's completion
 * calls Explode, which applies the effect and schedules ResetScript a second later. ResetScript
 * parks the object, starts the cooldown and clears isUsed. StartMe must have run before
 * ActivateSkill, since ActivateSkill reads the references it caches.
 */
using UnityEngine;

/// <summary>
/// Drives one flash bomb throw: the bomb shows in the hand, is thrown in an arc to the target, then
/// explodes.
/// </summary>
public class NetPillbugFlashBomb : MonoBehaviour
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
    /// Stays -1 until the first activation; ResetScript passes it to SetCooldown.
    /// </summary>
    private int skillIndex = -1;

    /// <summary>
    /// Indexed by skill.indexLevel, so it needs an entry for each level.
    /// </summary>
    public float[] cooldown;

    private Transform myTransform;

    /// <summary>
    /// Set in StartMe; ResetScript moves the skill object here between uses.
    /// </summary>
    private Vector3 disposePosition;

    private Renderer holdingBomb;

    private Transform flashBomb;

    /// <summary>
    /// Peak of the bomb's arc above its launch height; it rises over time / 2 and falls back over
    /// the next time / 2.
    /// </summary>
    private float height = 1.4f;

    /// <summary>
    /// Whole flight length: with 0.6, the rise takes 0.3 s and the fall starts at 0.27 s.
    /// </summary>
    private float time = 0.6f;

    private Animation explosion;

    /// <summary>
    /// Seconds after activation: bomb appears in the hand, then the throw, then the skill state
    /// exits.
    /// </summary>
    private float timeToPass1 = 0.25f;

    private float timeToPass2 = 0.5f;

    /// <summary>
    /// Measured from activation and unrelated to Explode, so the skill state can exit before the
    /// delayed ResetScript runs.
    /// </summary>
    private float timeToFinish = 1.25f;

    private Vector3 targetPosition;

    private bool bStarted;

    private bool didPass1;

    private bool didPass2;

    private bool didFinish;

    private bool isUsed;

    /// <summary>
    /// Advanced only by Update, and only while isUsed is set.
    /// </summary>
    private float timeToSkill;

    /// <summary>
    /// Guarded by bStarted, so repeated calls keep the cached references and leave the thrown bomb
    /// as it is.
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
        this.heroAttributesController = this.hero.GetComponent<NetAttributesController>();
        this.myTransform = base.transform;
        this.holdingBomb = this.heroTransform.FindChild("Graphics/PillbugPelvis/PillbugSpine1/PillbugSpine2/PillbugSpine3/PillbugRibcage/PillbugRCollarbone/PillbugRUpperarm/PillbugRForearm/PillbugRPalm/Flash_bomb").renderer;
        this.flashBomb = this.myTransform.FindChild("FlashBomb_pivot");
        this.explosion = this.myTransform.FindChild("TargetsPosition/explosion_pivot/FlashBomb_explosion").animation;
        // The thrown bomb stays hidden until SkillPass2.
        this.flashBomb.gameObject.SetActiveRecursively(false);
    }

    public void ActivateSkill(int indexSkill)
    {
        // A second activation while one is running is dropped rather than restarting the timeline.
        if (this.isUsed)
        {
            return;
        }
        // Only this skill's own index is accepted; any other index returns with nothing changed.
        if (indexSkill != this.skill.indexSkill)
        {
            return;
        }
        if (this.hero.GetComponent<NetAttributesController>().isPlayer)
        {
            this.hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
        }
        // Clearing the pass flags lets each use replay all three passes.
        this.isUsed = true;
        this.didPass1 = false;
        this.didPass2 = false;
        this.didFinish = false;
        this.timeToSkill = 0f;
        // The server keeps the hero kinematic until Finished releases it.
        if (uLink.Network.isServer)
        {
            this.hero.rigidbody.isKinematic = true;
        }
        this.skillIndex = indexSkill;
        this.skillTargets.SetCanUseSkill(true);
        this.skillPosition.SetPositions();
        // Plays the throw animation at 1.8 times speed.
        this.heroAnimation.gameObject.animation["flashbomb"].speed = 1.8f;
        this.heroAnimation.CrossFade("flashbomb");
    }

    private void SkillPass1()
    {
        this.didPass1 = true;
        this.holdingBomb.enabled = true;
        // The target is captured here, 0.25 s after activation, and not read again during the
        // flight.
        this.targetPosition = this.skillPosition.tmpLocation;
    }

    private void SkillPass2()
    {
        this.didPass2 = true;
        if (this.skill.sounds[0] != null)
        {
            AudioManager.instance.Play(this.skillPosition.audio, this.skill.sounds[0], false);
        }
        this.holdingBomb.enabled = false;
        // The bomb takes the hero's facing at the moment of launch.
        this.flashBomb.rotation = this.heroTransform.rotation;
        this.flashBomb.gameObject.SetActiveRecursively(true);
        // The rise and fall tweens move only y, while the ValueTo below drives x and z.
        iTween.MoveBy(this.flashBomb.gameObject, iTween.Hash(new object[]
        {
            "y",
            this.height,
            "time",
            this.time / 2f,
            "easeType",
            iTween.EaseType.easeOutCubic
        }));
        // Starts 0.03 s early so the fall overlaps the rise.
        iTween.MoveBy(this.flashBomb.gameObject, iTween.Hash(new object[]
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
        // The tween runs on the bomb, but its update and completion callbacks go to this object,
        // so Explode runs once the horizontal flight ends.
        iTween.ValueTo(this.flashBomb.gameObject, iTween.Hash(new object[]
        {
            "from",
            this.holdingBomb.transform.position,
            "to",
            this.targetPosition,
            "time",
            this.time,
            "onupdate",
            "UpdatePosition",
            "onupdatetarget",
            base.gameObject,
            "oncomplete",
            "Explode",
            "oncompletetarget",
            base.gameObject,
            "easeType",
            iTween.EaseType.linear
        }));
    }

    private void UpdatePosition(Vector3 newPosition)
    {
        // Keeps the current y so the arc set by the MoveBy tweens is not flattened.
        this.flashBomb.position = new Vector3(newPosition.x, this.flashBomb.position.y, newPosition.z);
    }

    private void Explode()
    {
        if (this.skill.sounds[1] != null)
        {
            AudioManager.instance.Play(this.skillPosition.audio, this.skill.sounds[1], false);
        }
        // Hides the thrown bomb; the explosion is a separate child under TargetsPosition, so it
        // still plays.
        this.flashBomb.gameObject.SetActiveRecursively(false);
        this.explosion.Play();
        this.explosion.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);
        // The effect is applied once, when the bomb lands.
        this.skill.ApplyEffectCurrent();
        // Leaves the explosion visible for one second before cleanup.
        base.Invoke("ResetScript", 1f);
    }

    private void Finished()
    {
        this.didFinish = true;
        // Releases the kinematic state set on the server in ActivateSkill.
        if (uLink.Network.isServer)
        {
            this.hero.rigidbody.isKinematic = false;
        }
        // Raised at 1.25 s, independent of whether the bomb has exploded yet.
        this.skill.exitSkillState = true;
    }

    private void ResetScript()
    {
        // Without an active use the skill is reported as failed.
        if (!this.isUsed)
        {
            this.skill.FailSKill();
            return;
        }
        this.explosion.Stop();
        this.explosion.BroadcastMessage("Deactivate", SendMessageOptions.DontRequireReceiver);
        this.myTransform.position = this.disposePosition;
        this.holdingBomb.enabled = false;
        // The cooldown starts only at cleanup, about one second after the explosion.
        this.heroAttributesController.SetCooldown(this.skillIndex, this.cooldown[this.skill.indexLevel]);
        this.skill.ResetScriptz();
        // Cleared last, so a new activation cannot begin before cooldown and dispose are done.
        this.isUsed = false;
    }

    public void Update()
    {
        if (this.isUsed)
        {
            this.timeToSkill += Time.deltaTime;
            // Each check uses a strict greater-than and its own flag, so each pass fires once per
            // use. A long frame can fire several passes in the same frame, still in order.
            if (this.timeToSkill > this.timeToPass1 && !this.didPass1)
            {
                this.SkillPass1();
            }
            if (this.timeToSkill > this.timeToPass2 && !this.didPass2)
            {
                this.SkillPass2();
            }
            if (this.timeToSkill > this.timeToFinish && !this.didFinish)
            {
                this.Finished();
            }
        }
    }
}
