/*
 * Runs a ranged skill. ActivateSkill starts the hero's cast animation, fades an energy sphere in
 * and out at the hero and sets the cooldown. Once 0.9 s have passed, Update launches a dragon-head
 * effect from the hero's head along the hero's facing, for a distance equal to the skill
 * collider's depth, with fades, trail particles and a looping sound. The same step calls
 * SkillPass1, which fixes the skill position, applies the effect on the server only and schedules
 * ResetScript after effectDuration. The state field makes the launch happen once per activation.
 */
using UnityEngine;

public class NetGhostEmperorChiBlast : MonoBehaviour
{
    private const float timeToSkillPass1 = 0.9f;

    private GameObject hero;
    private float timeInSkill;
    private NetSkill skill;
    private NetSkillPosition skillPosition;
    private NetSkillTargets skillTargets;
    private bool didEffect;
    public float[] cooldown;

    public Transform dragonHead;

    public Animation energySphere;
    /// <summary>
    /// Also used as the trail particle lifetime and as the delay from the launch to ResetScript.
    /// </summary>
    public float effectDuration = 2.2f;
    private float range;
    private Transform myTransform;
    private MeshRenderer[] dragonEffects;
    private TrailRenderer dragonTrail;
    private MeshRenderer[] sphereEffects;
    private ParticleEmitter particlesTrail;
    private Animation heroAnimation;
    private Vector3 destinyPosition;
    private Vector3 disposePosition;
    private bool isUsed;
    /// <summary>
    /// Scratch colour shared by both fade callbacks.
    /// </summary>
    private Color fxColor;
    private bool bStarted;
    enum SkillState
    {
        Activation,
        SkillPass1,
        SkillPass2,
        Finished
    };
    SkillState state;

    void StartMe()
    {
        if (bStarted)
            return;
        
        disposePosition = new Vector3(5000, -5000, 5000);
        dragonEffects = dragonHead.GetComponentsInChildren<MeshRenderer>();
        dragonTrail = dragonHead.GetComponentInChildren<TrailRenderer>();
        sphereEffects = energySphere.GetComponentsInChildren<MeshRenderer>();


        particlesTrail = dragonHead.GetComponentInChildren<ParticleEmitter>();
        // Setting min and max energy to effectDuration gives every trail particle the same
        // lifetime.
        particlesTrail.maxEnergy = effectDuration;
        particlesTrail.minEnergy = effectDuration;
        particlesTrail.emit = false;

        skillTargets = GetComponentInChildren<NetSkillTargets>();
        skillPosition = GetComponentInChildren<NetSkillPosition>();
        skill = GetComponent<NetSkill>();
        
        hero = skill.hero;
        heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
        myTransform = transform;
        // Range is the full depth of the skill collider's bounds; for example, an extent of 3
        // along z gives a 6-unit flight.
        range = 2 * skillPosition.collider.bounds.extents.z;
        bStarted = true;
    }

    public void ActivateSkill(int indexSkill)
    {
        if (isUsed)
            return;

        if (indexSkill != skill.indexSkill)
            return;

        // Only a player-controlled hero's controller gets its skill state set to Using.
        if(skill.heroAttributes.isPlayer)
            hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;

        isUsed = true;
        timeInSkill = 0;
        state = SkillState.Activation;
        particlesTrail.emit = false;
        // The dragon starts fully transparent at the hero's head pivot, so it stays hidden until
        // the launch fades it in.
        FadeDragon(0.0f);
        dragonHead.position = hero.GetComponent<NetAttributesController>().PivotHead.position;
        dragonHead.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);

        energySphere.transform.parent = heroAnimation.transform;
        energySphere.transform.localPosition = Vector3.zero;
        energySphere.Play("skill1_dummy");
        heroAnimation.CrossFade("skill1");

        // Two tweens share one callback: the sphere fades in over 0.25 s, then fades out over 0.5
        // s starting at 0.5 s, and is transparent again at 1.0 s.
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1, "time", 0.25f, "onupdate", "FadeSphere", "easetype", iTween.EaseType.linear));
        iTween.ValueTo(gameObject, iTween.Hash("from", 1, "to", 0, "delay", 0.5f, "time", 0.5f, "onupdate", "FadeSphere", "easetype", iTween.EaseType.linear));

        Invoke("PlayAudio", 0.6f);
        if (skill.sounds[2] != null)
            AudioManager.instance.Play(skill.heroAttributes.soundEffect, skill.sounds[2], false);

        skill.heroAttributes.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
    }

    private void PlayAudio()
    {
        
        AudioManager.instance.Play(skill.heroAttributes.soundEffect, skill.sounds[0], false);
    }

    void SkillPass1()
    {
        skillPosition.SetPositions();
        state = SkillState.SkillPass1;

        if (uLink.Network.isServer)
            skill.ApplyEffectCurrent();
        Invoke("ResetScript",effectDuration);
    }

    void SkillPass2()
    {
        
        state = SkillState.SkillPass2;
        Invoke("FinishSkill", 1.0f);
    }



    /// <summary>
    /// iTween callback: keeps each sphere material's tint colour and replaces only its alpha.
    /// </summary>
    void FadeSphere(float alpha)
    {
        foreach (MeshRenderer r in sphereEffects)
        {
            fxColor = r.material.GetColor("_TintColor");
            fxColor.a = alpha;
            r.material.SetColor("_TintColor", fxColor);
        }
    }

    void FadeDragon(float alpha)
    {
        foreach (MeshRenderer r in dragonEffects)
        {
            fxColor = r.material.GetColor("_TintColor");
            fxColor.a = alpha;
            r.material.SetColor("_TintColor", fxColor);
        }
    }

    /// <summary>
    /// Turns the head toward the next tweened point before moving there, so it faces its direction
    /// of travel.
    /// </summary>
    void MoveDragon(Vector3 newPosition)
    {
        dragonHead.LookAt(newPosition);
        dragonHead.position = newPosition;
    }

    void FinishSkill()
    {
        state = SkillState.Finished;
        ResetScript();
    }

    void StartParticles()
    {
        particlesTrail.emit = true;
    }

    void StopParticles()
    {
        particlesTrail.emit = false;
    }

    void Update()
    {
        if (isUsed)
        {
            timeInSkill += Time.deltaTime;
            // SkillPass1 changes the state, so this block runs only on the first frame at or after
            // 0.9 s.
            if (state == SkillState.Activation && timeInSkill >= timeToSkillPass1)
            {

                skill.exitSkillState = true;
                AudioManager.instance.Play(skillPosition.audio, skill.sounds[1], true);
                // The target point lies range units ahead along the hero's facing, measured from
                // the dragon's current position.
                destinyPosition = dragonHead.position + heroAnimation.transform.forward * range;
                //Par de fade In e Fade Out
                iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.5f, "time", 0.25f, "onupdate", "FadeDragon", "easetype", iTween.EaseType.linear));
                // The fade-out starts at 0.5 s and lasts 0.25 s, ending at 0.75 s together with
                // the move, whose completion stops the particles started 0.2 s in.
                iTween.ValueTo(gameObject, iTween.Hash("from", 0.5f, "to", 0, "delay", 0.5f, "time", 0.25f, "onupdate", "FadeDragon", "easetype", iTween.EaseType.linear));

                //Move na direção do foward do pelsonagem
                iTween.ValueTo(gameObject, iTween.Hash("from", dragonHead.position, "to", destinyPosition, "time", 0.75f, "onupdate", "MoveDragon", "oncomplete", "StopParticles", "easetype", iTween.EaseType.linear));

                //STAARTA A PARTICULA
                Invoke("StartParticles", 0.2f);

                SkillPass1();
            }
        }
    }
    /// <summary>
    /// When in use, parks this object and the dragon, deactivates the dragon's effects, fades out
    /// the looping sound, stops the particles and notifies the skill before clearing isUsed;
    /// otherwise reports failure.
    /// </summary>
    void ResetScript()
    {
        if (isUsed)
        {
            timeInSkill = 0;
            myTransform.position = disposePosition;
            dragonHead.position = disposePosition;

            dragonHead.BroadcastMessage("Deactivate", SendMessageOptions.DontRequireReceiver);
            AudioManager.instance.Stop(skillPosition.audio, false, true, 0.8f);
            particlesTrail.emit = false;
            skill.ResetScriptz();
            isUsed = false;
        }
        else
            skill.FailSKill();
    }
}
