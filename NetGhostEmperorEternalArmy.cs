/*
 * Runs a summon skill in which a ghost army chases enemies for a fixed time. ActivateSkill roots
 * the hero, plays the hand glow and cast animation and parks the army. Update then calls Pass1 at
 * 1.2 s to raise the leader and start the particles, and Finished at 2 s to release the hero. From
 * Pass1 on, the army is placed at this object every frame while this object walks toward
 * currTarget. The server fills a target queue through SetArmyTarget and UnsetArmyTarget and uses
 * NextTarget to take the next one when the current target dies; after armyDuration, FinishedSkill
 * schedules ResetScript.
 */
using UnityEngine;
using System.Collections.Generic;

public class NetGhostEmperorEternalArmy : MonoBehaviour
{
    private const string ACTIVATE = "Activate";
    private const string DEACTIVATE = "Deactivate";

    private GameObject hero;
    private Animation heroAnimation;
    private Transform heroTransform;
    private NetSkill skill;
    private NetSkillPosition skillPosition;
    private NetSkillTargets skillTargets;
    public float[] cooldown;

    private Transform myTransform;
    private Vector3 disposePosition;

    private bool armyMoving;
    private bool armyStarted;
    
    public float speed;
    private Transform currTarget;
    private NetAttributesController currTargetAtt;
    private bool bStarted;
    /// <summary>
    /// Queue of enemies waiting to become currTarget; a target is removed from it at the moment it
    /// is taken as currTarget.
    /// </summary>
    private List<Collider> targets = new List<Collider>();
    private float timeToPass1 = 1.2f;
    private float timeToFinish = 2f;
    private bool didPass1;
    private bool didFinish;
    private bool isUsed;
    private float timeToSkill;

    private float damageTick = 1;
    private float damageTickTimer = 1;

    private int skillIndex = -1;
    public Transform army;
    private Animation leaderArmy;
    private Transform leaderArmyTransform;
    public float armyDuration = 8.0f;
    private float armyDurationTimer;

    public Transform handGlow;
    private Animation[] glow;
    private ParticleEmitter[] particleSystem;

    /// <summary>
    /// Caches components once, parks this object, the hand glow and the army at the dispose
    /// position, attaches the army under this object and stops the leader animation and all army
    /// particles.
    /// </summary>
    void StartMe()
    {
        if (bStarted)
            return;
        
        bStarted = true;
        disposePosition = new Vector3(0, -5000, 0);
        skillTargets = GetComponentInChildren<NetSkillTargets>();
        skillPosition = GetComponentInChildren<NetSkillPosition>();
        currTarget = null;
        skill = GetComponent<NetSkill>();
        hero = skill.hero;
        heroAnimation = hero.GetComponentInChildren<Animation>();
        heroTransform = hero.transform;
        myTransform = transform;

        armyMoving = false;
        myTransform.position = disposePosition;
        targets.Clear();

        handGlow.position = disposePosition;
        glow = handGlow.GetComponentsInChildren<Animation>();

        army.position = disposePosition;
        army.parent = myTransform;
        army.localPosition = Vector3.zero;
        leaderArmy = army.FindChild("leader_army").GetComponent<Animation>();
        leaderArmyTransform = leaderArmy.transform;
        leaderArmy.Stop();
        particleSystem = army.GetComponentsInChildren<ParticleEmitter>();
        foreach (ParticleEmitter a in particleSystem)
            a.emit = false;
    }

    /// <summary>
    /// Assigns the current target directly, without the layer checks or queue handling of
    /// SetArmyTarget.
    /// </summary>
    public void SetCurTarget(Transform t)
    {
        currTarget = t;
    }

    public void ActivateSkill(int indexSkill)
    {
        if (isUsed)
            return;

        if (indexSkill != skill.indexSkill)
            return;

        if(skill.heroAttributes.isPlayer)
        hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;

        isUsed = true;
        handGlow.parent = heroTransform.FindChild("Graphics");
        handGlow.localPosition = Vector3.zero;
        handGlow.localRotation = Quaternion.Euler(Vector3.zero);
        didPass1 = false;
        didFinish = false;
        timeToSkill = 0;
        damageTickTimer = 1f;
        armyDurationTimer = 0.0f;
        armyMoving = false;
        // The hero stays kinematic while casting, until Finished turns this off at 2 s.
        hero.rigidbody.isKinematic = true;
        skillIndex = indexSkill;

        // Detaches the army; from Pass1 on, Update copies this object's position onto it.
        army.parent = null;
        army.position = disposePosition;

        skillTargets.SetCanUseSkill(true);
        skillPosition.SetPositions();
        heroAnimation.CrossFade("skill4");
        

        foreach (Animation a in glow)
            a.Play();
        armyStarted = false;

        if (skill.sounds[0] != null)
            AudioManager.instance.Play(skill.heroAttributes.soundEffect, skill.sounds[0], false);

        
        // Sinks the leader to local y -1, the start point of the rise tween in Pass1.
        leaderArmyTransform.localPosition = new Vector3(leaderArmyTransform.localPosition.x, -1.0f, leaderArmyTransform.localPosition.z);
        skill.heroAttributes.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
    }

    public void Pass1()
    {
        didPass1 = true;
        foreach (ParticleEmitter a in particleSystem)
            a.emit = true;
        leaderArmy.Play();
        armyStarted = true;

        // Raises the leader from y -1 to 0 over 1 s through UpdateArmyPosition.
        iTween.ValueTo(gameObject, iTween.Hash("from", -1.0f, "to", 0, "time", 1, "onupdate", "UpdateArmyPosition", "easetype", iTween.EaseType.linear));

        if (skill.sounds[1] != null)
            AudioManager.instance.Play(skillPosition.audio, skill.sounds[1], true);
    }
    void UpdateArmyPosition(float y)
    {
        leaderArmyTransform.localPosition = new Vector3(leaderArmyTransform.localPosition.x, y, leaderArmyTransform.localPosition.z);
    }
    void Finished()
    {
        didFinish = true;
        hero.rigidbody.isKinematic = false;
        skill.exitSkillState = true;
    }

    public void SetArmyTarget(Collider targ)
    {
        // Runs on the server only. It ignores objects on the hero's layer or the Morto layer and
        // queues new ones once. If there is no current target, it takes this one at once,
        // announces it through the parent wrapper's OpponentRPC and drops it from the queue.
        if (!uLink.Network.isServer) return;
        if (targ.gameObject.layer != hero.layer && targ.gameObject.layer != LayerMask.NameToLayer("Morto"))
        {
            if (!targets.Contains(targ))
                targets.Add(targ);

            if (currTarget == null)
            {
                currTarget = targ.transform;
                currTargetAtt = currTarget.GetComponent<NetAttributesController>();

                ((NetGhostWrapper)transform.parent.GetComponent(typeof(NetGhostWrapper))).OpponentRPC(currTarget.gameObject);
                targets.Remove(targ);
            }
        }
    }

    public void UnsetArmyTarget(Collider targ)
    {
        if (!uLink.Network.isServer) return;
        // Removes only a queued entry; a collider that is already currTarget stays the target.
        if (targ.gameObject.layer != hero.layer)
            if (targets.Contains(targ))
                targets.Remove(targ);
    }
    
    public void Update()
    {
        
        // A zero timeScale halts all skill timing and army movement.
        if (Time.timeScale > 0)
        {
            if (isUsed)
            {
                timeToSkill += Time.deltaTime;
                if (timeToSkill >= timeToPass1 && !didPass1)
                {
                    Pass1();
                }

                if (timeToSkill >= timeToFinish && !didFinish)
                {
                    Finished();
                }

				// The army counts its duration and moves only after Pass1; with the default 8 s it
				// runs until about 9.2 s after activation.
				if(armyStarted)
				{
		            if (currTarget != null)
		            {
                        armyMoving = true;
                    }
		            else
		                armyMoving = false;

                    armyDurationTimer += Time.deltaTime;
                    if (armyDurationTimer >= armyDuration)
                    {
                        armyDurationTimer = 0.0f;
                        armyMoving = false;
                        FinishedSkill();
                    }

		            army.position = myTransform.position;
		            if (armyMoving)
		            {
		                // Within 0.1 units the army stops moving. The server clears and replaces
		                // the target only once its hpCurrent is 0 or less, while clients just
		                // wait.
		                if (Vector3.Distance(myTransform.position, currTarget.position) <= 0.1f)
		                {
		                    if (uLink.Network.isServer && currTargetAtt.hpCurrent <= 0)
		                    {
		                        currTarget = null;
                               
		                        NextTarget();
		                    }
		                }
		                else
		                {
		                    transform.LookAt(currTarget.position);
		                    // Walks this object toward the target at 3 units per second using the
		                    // smoothed frame time.
		                    transform.Translate(transform.forward * (3f * Time.smoothDeltaTime), Space.World);
		                }
		            }			
                }
            }
        }
    }

    /// <summary>
    /// Pops the first queued target, announces it, and recurses past any target whose hpCurrent is
    /// at or below 0 or which is on the Morto layer; with an empty queue, currTarget is left as the
    /// caller set it.
    /// </summary>
    void NextTarget()
    {
        if (!uLink.Network.isServer) return;
        if (targets.Count > 0)
        {
            currTarget = targets[0].transform;
            currTargetAtt = currTarget.GetComponent<NetAttributesController>();
            ((NetGhostWrapper)transform.parent.GetComponent(typeof(NetGhostWrapper))).OpponentRPC(currTarget.gameObject);
            targets.RemoveAt(0);

            if (currTarget.gameObject.GetComponent<NetAttributesController>() != null)
            {
                if (currTarget.gameObject.GetComponent<NetAttributesController>().hpCurrent <= 0 || currTarget.gameObject.layer == LayerMask.NameToLayer("Morto")) NextTarget();
            }
        }
    }

    /// <summary>
    /// Stops army movement, empties the queue and schedules ResetScript 0.7 s later.
    /// </summary>
    void FinishedSkill()
    {
        armyStarted = false;
        Invoke("ResetScript",0.7f);
        targets.Clear();
    }

    /// <summary>
    /// When in use, stops the particles and the leader animation, fades out the looping sound,
    /// clears the target state and timers, returns the army and this object to their parked places
    /// and notifies the skill before clearing isUsed; otherwise reports failure through FailSKill.
    /// </summary>
    void ResetScript()
    {
        if (isUsed)
        {
            foreach (ParticleEmitter a in particleSystem)
                a.emit = false;
            leaderArmy.Stop();
            didPass1 = false;
            didFinish = false;
            armyStarted = false;
            army.parent = transform.parent;
            AudioManager.instance.Stop(skillPosition.audio, false, true, 0.5f);
            currTarget = null;
            targets.Clear();
            armyMoving = false;
            
            armyDurationTimer = 0.0f;

            damageTickTimer = 1f;
            army.parent = myTransform;
            transform.localPosition = Vector3.zero;
            myTransform.position = disposePosition;
            skill.ResetScriptz();
            isUsed = false;
        }
        else
            skill.FailSKill();
    }
}
