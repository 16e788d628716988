/*
 * Runs a hornet nest skill as a timed sequence. ActivateSkill aims the hero, starts the cast
 * animation and begins the cooldown. Update plays the cast sound and then launches the nest, and
 * an iTween value tween carries the nest pivot to the chosen spot and calls SkillPass2 when it
 * finishes. SkillPass2 pins a pooled hornet on each enemy target and opens a damage window that
 * Update measures against effectDuration before calling ResetScript. Hornets, nest and pivot wait
 * at disposePosition far below the scene between casts, and on clients SetTargetClient hands out
 * hornets one target at a time.
 */
using UnityEngine;
using System.Collections.Generic;
using uLink;
using System;

public class NetSoultakerHornetNest : MonoBehaviour {

    private const string ACTIVATE = "Activate";
    private const string DEACTIVATE = "Deactivate";
    //itween constants
    private const string ON_UPDATE = "onupdate";
    private const string ON_COMPLETE = "oncomplete";
    private const string UPDATE_POSITION = "UpdatePosition";
    //messages calls
    private const string SKILL_PASS_2 = "SkillPass2";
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

    public float[] cooldown;

    private Transform attackPivot;
    private Vector3 disposePosition;
    private Vector3 target;
    public Transform hornetNestPivot;
    public Transform hornetNest;
    public Transform explosionFX;
    public List<Transform> hornets = new List<Transform>();
    public int maximumHornets = 8;
    private float hornetHeight = 1.4f;
    public float effectDuration;
    private float movementTime = 0.6f;
    private float durationTimer;
    private int skillIndex = -1;
    /// <summary>
    /// Targets that got a hornet in the current cast, filled by SkillPass2 or SetTargetClient. The
    /// damage-end branch of Update and ResetScript both walk it to stop the looping hit sound.
    /// </summary>
    private List<GameObject> affectedTargets = new List<GameObject>();
    /// <summary>
    /// Index of the last hornet handed out by SetTargetClient. It starts at -1 so the first call
    /// uses index 0, and ActivateSkill sets it back to -1 for each cast.
    /// </summary>
    private int countTargets = -1;
    private bool bStarted;
    private bool isUsed;

    /// <summary>
    /// Seconds counted by fSkillPassDuration in the Activated pass: the cast sound plays at 0.35
    /// and the nest launches at 0.5.
    /// </summary>
    private float timeActivated = 0.35f, timeSkillPass1 = 0.5f, timeSkillPass2 = 0.5f, timerTick = 1.0f;
    private float fSkillPassDuration;

    private enum SkillPass {
        Activated,
        SkillPass1,
        SkillPass2
        }
    private SkillPass currentPass;

    private bool bActivateSound;
    public bool applyDamage;

    /// <summary>
    /// Sets up only once, guarded by bStarted. It caches the skill, its child position and target
    /// helpers and the hero parts, sets the 3D audio range, and builds the hornet pool.
    /// </summary>
    private void StartMe () {
        if(!bStarted) {
            bStarted = true;
            disposePosition = new Vector3(0f, -5000f, 0f);
            //skill
            skillTargets = GetComponentInChildren<NetSkillTargets>();
            skillPosition = GetComponentInChildren<NetSkillPosition>();
            skillPosition.audio.dopplerLevel = 1.0f;
            skillPosition.audio.minDistance = 3.0f;
            skillPosition.audio.maxDistance = 22.0f;
            skill = GetComponent<NetSkill>();
            hero = skill.hero;
            //hero
            heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
            heroTransform = hero.transform;
            attackPivot = heroTransform.FindChild("Graphics/AttackPivot");

            // The first entry is replaced by a live instance parked at disposePosition, so the
            // clones below copy that activated instance.
            hornets[0] = Instantiate(hornets[0], disposePosition, Quaternion.identity) as Transform;
            hornets[0].BroadcastMessage(ACTIVATE, SendMessageOptions.RequireReceiver);

            // If the list starts with one entry, this brings it to maximumHornets entries; the
            // default of 8 adds 7 clones.
            for (int i = 1; i < maximumHornets; i++) {
                hornets.Add(Instantiate(hornets[0], disposePosition, Quaternion.identity) as Transform);
            }
        }
    }

    /// <summary>
    /// Ignored while a cast runs. It resets the pass timer and marks the player's skill slot as in
    /// use. The cooldown starts at once from the entry for the current skill level, so cooldown
    /// needs one value per level.
    /// </summary>
    void ActivateSkill(int indexSkill) {
        if (isUsed) return;

        fSkillPassDuration = 0f;
        currentPass = SkillPass.Activated;

        if (hero.GetComponent<NetAttributesController>().isPlayer) {
            hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
        }
        isUsed = true;

        skillPosition.SetPositions();
        skillTargets.SetCanUseSkill(true);
        if (uLink.Network.isServer)
            heroTransform.rigidbody.isKinematic = true;
        heroTransform.LookAt(skillPosition.tmpLocation);
        heroAnimation.CrossFade("hornet nest");
        countTargets = -1;
        skill.heroAttributes.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
    }


    void Update() {
        //update skill state
        if (isUsed) {
            // Only the Activated pass is timed here; later passes are driven by the tween callback
            // and by applyDamage.
            fSkillPassDuration += Time.deltaTime;

            //pass1
            if(currentPass == SkillPass.Activated) {
                // bActivateSound makes the sound play once per cast even though this check passes
                // every frame after 0.35 s; ResetScript clears it.
                if (fSkillPassDuration >= timeActivated && !bActivateSound) {
                    bActivateSound = true;
                    PlaySound();
                }

                if(fSkillPassDuration >= timeSkillPass1) {
                    SkillPass1();
                }
            } 
            if(applyDamage) {
                durationTimer += Time.deltaTime;
                
                // When the window ends, any target whose effect source still plays the hit clip is
                // faded out. ResetScript then stops those sources and empties the list.
                if(durationTimer >= effectDuration) {                    
                    for(int i = 0; i < affectedTargets.Count; i++) {
                        if(skill.sounds[2] != null && affectedTargets[i].GetComponent<NetAttributesController>().soundEffect != null && affectedTargets[i].GetComponent<NetAttributesController>().soundEffect.clip == skill.sounds[2]) {
                            AudioManager.instance.FadeOutSource(affectedTargets[i].GetComponent<NetAttributesController>().soundEffect);
                        }                        
                    }
                    applyDamage = false;             
                    ResetScript();
                }   
            }
        }        
    }

    private void PlaySound() {
        if (skill.sounds[0] != null)
            AudioManager.instance.Play(skillPosition.audio, skill.sounds[0]);
    }

    /// <summary>
    /// The nest hops up hornetHeight and back down, each half taking movementTime/2 (0.3 s).
    /// Meanwhile a linear value tween moves the pivot from the attack pivot to the target over 0.6
    /// s, calling UpdatePosition on each step and SkillPass2 on completion.
    /// </summary>
    private void SkillPass1() {       
        fSkillPassDuration = 0f;
        currentPass = SkillPass.SkillPass1;

        hornetNest.localPosition = Vector3.zero;
        target = skillPosition.tmpLocation;
        //hornet nest
        iTween.MoveBy(hornetNest.gameObject,iTween.Hash("y",hornetHeight,TIME, movementTime/2.0f, EASE_TYPE, iTween.EaseType.easeOutCubic));
        // The fall is delayed 0.3 - 0.03 = 0.27 s, so it starts just before the rise ends.
        iTween.MoveBy(hornetNest.gameObject,iTween.Hash("y",-hornetHeight,TIME, movementTime/2.0f,DELAY,movementTime/2.0f-.03f,EASE_TYPE, iTween.EaseType.easeInCubic));
        //hornet nest pivot
        iTween.ValueTo(gameObject, iTween.Hash(FROM, attackPivot.position, TO,  target, TIME, movementTime, ON_UPDATE, UPDATE_POSITION, ON_COMPLETE, SKILL_PASS_2, EASE_TYPE,iTween.EaseType.linear)); 
    }

    private void SkillPass2() {
        if (!isUsed) return;

        fSkillPassDuration = 0f;
        currentPass = SkillPass.SkillPass2;

        skill.exitSkillState = true;

        if (skill.sounds[1] != null)
            AudioManager.instance.Play(skillPosition.audio, skill.sounds[1]);

        for (int i = 0; i < skillTargets.GetEnemyTargets(hero.layer).Count; i++) {
            // Targets beyond the pool size get no hornet: with 8 hornets and 10 enemies, only the
            // first 8 are tracked in affectedTargets.
            if (i < hornets.Count) {
                affectedTargets.Add(skillTargets.GetEnemyTargets(hero.layer)[i]);

                if (skill.sounds[2] != null)
                    AudioManager.instance.Play(affectedTargets[i].GetComponent<NetAttributesController>().soundEffect, skill.sounds[2], true);


                hornets[i].parent = affectedTargets[i].transform;
                hornets[i].localPosition = Vector3.zero;
                hornets[i].eulerAngles = Vector3.zero;
            }
        }


        if (uLink.Network.isServer)
            transform.parent.GetComponent<NetHornetNestWrapper>().SetTargetRPC(skillTargets.GetEnemyTargets(hero.layer));
        
        applyDamage = true;
            
        if (uLink.Network.isServer)
            skill.ApplyEffectBuff();
        
        explosionFX.SendMessage(ACTIVATE, SendMessageOptions.RequireReceiver);

        hornetNestPivot.position = disposePosition;
        hornetNest.position = disposePosition;        
    }

    /// <summary>
    /// Client counterpart of the hornet assignment in SkillPass2. Each call takes the next hornet
    /// in order, and calls past the pool size are counted but ignored.
    /// </summary>
    public void SetTargetClient(GameObject paramTarget) {
        countTargets++;
        if (countTargets < hornets.Count) {
            affectedTargets.Add(paramTarget);
            //playsound hit
            if (skill.sounds[2] != null)
                AudioManager.instance.Play(affectedTargets[countTargets].GetComponent<NetAttributesController>().soundEffect, skill.sounds[2], true);

            hornets[countTargets].parent = affectedTargets[countTargets].transform;
            hornets[countTargets].localPosition = Vector3.zero;
            hornets[countTargets].eulerAngles = Vector3.zero;
        }
    }

    private void UpdatePosition(Vector3 newPosition) {
        hornetNestPivot.position = newPosition;
    }
       
    /// <summary>
    /// Stops looping target sounds, empties affectedTargets, unparents and parks every hornet, and
    /// stops both tweens so a pending SkillPass2 callback cannot fire. It then hands back to the
    /// skill; with no cast running it reports failure instead.
    /// </summary>
    private void ResetScript() {
        if (isUsed) {
            bActivateSound = false;

            durationTimer = 0f;
            for(int i = 0; i < affectedTargets.Count; i++) {
                if(skill.sounds[2] != null && affectedTargets[i].GetComponent<NetAttributesController>().soundEffect != null && affectedTargets[i].GetComponent<NetAttributesController>().soundEffect.clip == skill.sounds[2]) {
                    AudioManager.instance.Stop(affectedTargets[i].GetComponent<NetAttributesController>().soundEffect, true);
                }
            }
            affectedTargets.Clear();

            foreach (Transform hornet in hornets) {
                hornet.parent = null;
                hornet.position = disposePosition;
            }    
            iTween.Stop(gameObject);
            iTween.Stop(hornetNest.gameObject);
            hornetNestPivot.position = disposePosition;
            
            skill.ResetScriptz();
            isUsed = false;
        } else skill.FailSKill();
    }
}
