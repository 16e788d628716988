/*
 * Drags an opponent into a void for several hits and then brings it back. On activation the hand
 * effect is placed at the opponent and keeps following it. After 0.5 s the opponent is stunned and
 * marked invisible and invincible, and its graphics sink and are hidden. From 1 s on a
 * self-rescheduling pass counts totalHits hits at hitInterval. After the last hit the graphics are
 * restored and rise back up. When the end time computed in StartMe is reached, ResetScript undoes
 * every change still in place.
 */
using UnityEngine;
using System.Collections.Generic;
public class NetDarkElfVoidPortal : MonoBehaviour
{
    public Transform voidHand;

	

    SkillState state = SkillState.Activation;

	/// <summary>
	/// Seconds since activation, advanced only while isUsed is true.
	/// </summary>
	float timeOnSkill;
	
	float timeToPass1 = 0.5f;
    float timeToPass2 = 1.00f;
    float timeToPass3 = 5.00f;

    /// <summary>
    /// damageIndex and stunIndex pick which entry of skillEffects.netSkillEffects is the stun,
    /// based on whether entry 0 stuns.
    /// </summary>
    int damageIndex = 1;

    public int totalHits = 5;
    int currentHit;

    /// <summary>
    /// Seconds between counted hits in SkillPass2.
    /// </summary>
    public float hitInterval = 1.00f;

    private NetSkill skill;
    private NetSkillPosition skillPosition;
    private NetSkillTargets skillTargets;
    private SkillEffectManager skillEffects;
	public float[]	cooldown;

	private Transform myTransform;
	private Animation heroAnimation;
    private Animation handAnimation;
    private Animation voidAnimation;

	private bool isUsed=false;
	private bool bStarted = false;
    private bool outOfSkill = false;

	private Vector3 disposePosition;
    /// <summary>
    /// moveAmount sinks the target graphics 3 units; originalPosition is their local position
    /// before the sink and is restored on the way back and at reset.
    /// </summary>
    private Vector3 moveAmount;
    private Vector3 originalPosition;

    //get the target controller to set my attributes
    private GameObject target;

    private Transform targetGraphics;
    /// <summary>
    /// Only renderers that were enabled when the target was caught are stored, so only those are
    /// turned back on later. ResetScript clears the list.
    /// </summary>
    List<SkinnedMeshRenderer> targetRenderer = new List<SkinnedMeshRenderer>();

    private Transform stunGraphics;

    private int stunIndex;


    void StartMe()
    {
        if (bStarted)
            return;

        // The end time is derived from the other timings. With the defaults it is 0.5 + 1 + 1 × 5
        // + 1 = 7.5 s, which leaves room for the last hit near 5 s and the 0.7 s rise.
        timeToPass3 = timeToPass1 + timeToPass2 + (hitInterval * totalHits) + 1f;

        moveAmount = new Vector3(0, -3.0f , 0);

        disposePosition = new Vector3(-5000, -5000, -5000);

        skillTargets = gameObject.GetComponentInChildren<NetSkillTargets>();

		skillPosition = gameObject.GetComponentInChildren<NetSkillPosition>();

		skillEffects = gameObject.GetComponentInChildren<SkillEffectManager>();

		skill = gameObject.GetComponent<NetSkill>();

        heroAnimation = skill.hero.transform.FindChild("Graphics").GetComponent<Animation>();
        myTransform = transform;
        
        
        // The hand and smoke animations come from fixed child paths under voidHand.
        handAnimation = voidHand.FindChild("evil_hand").GetComponent<Animation>();
        voidAnimation = voidHand.FindChild("FX/fx_evilhand").GetComponent<Animation>();
       

        bStarted = true;
    }
    
    public void ActivateSkill(int indexSkill)
    {
        if (isUsed == true)
            return;

        if (indexSkill != skill.indexSkill)
            return;

        if (skill.heroAttributes.isPlayer)
            skill.hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
        
        isUsed = true;

        state = SkillState.Activation;
        timeOnSkill = 0;
        outOfSkill=false;
		
        skillPosition.SetPositions();
        skillTargets.SetCanUseSkill(true);

        heroAnimation.Play("ultimate");

        if (uLink.Network.isServer)
            skill.hero.rigidbody.isKinematic = true;


		// The hand is detached so that Update can move it to the opponent every frame.
		voidHand.parent = null;


        voidHand.transform.position = skillPosition.myOpponent.transform.position;


        currentHit = 0;

        // If entry 0 stuns, it is the stun effect and entry 1 is the damage effect; otherwise the
        // roles are swapped.
        if (skillEffects.netSkillEffects[0].StunTarget)
        {
            stunIndex = 0;
            damageIndex = 1;
        }
        else
        {
            stunIndex = 1;
            damageIndex = 0;
        }

        skill.heroAttributes.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
    }

    private void SkillPass1()
    {
        state = SkillState.SkillPass1;

        //get the target                
        target = skillPosition.myOpponent;

        //stun target
		NetAttributesController tryPlayer = (NetAttributesController) target.GetComponent(typeof(NetAttributesController));  
		// Only on a client, and only for a player target, the target's FSM is moved into its stun
		// state; ResetScript sends "FinishStun" under the same conditions.
		if(tryPlayer != null && tryPlayer.isPlayer && uLink.Network.isClient )
		{
			tryPlayer.behavior.Fsm.Event("ToStun");
		}

        targetGraphics = target.transform.FindChild("Graphics");

		stunGraphics  = targetGraphics.FindChild("stun");
					
        foreach (SkinnedMeshRenderer meshRenderer in targetGraphics.GetComponentsInChildren<SkinnedMeshRenderer>())
        {
            if (meshRenderer.enabled)
                targetRenderer.Add(meshRenderer);
        }

        voidHand.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);
        originalPosition = targetGraphics.localPosition;

        //Animations
        voidAnimation.Play("smoke_anims");
        handAnimation.Play("Take 001");

        if (skill.sounds[0] != null)
            AudioManager.instance.Play(skillPosition.audio, skill.sounds[0], false);


        if (uLink.Network.isServer)
        {
            //set effects for the target
            skillEffects.netSkillEffects[stunIndex].ApplyEffectCurrentAgent(target);

            skill.ApplyHealthOverTimeAgent(target);
        }
        
        // These flags stay set until the last hit or ResetScript clears them.
        target.GetComponent<NetAttributesController>().isInvisible = true;
        target.GetComponent<NetAttributesController>().isInvincible = true;
        
        // The sink waits 0.45 s, takes 0.7 s, and then DisableRenderer hides the target.
        iTween.ValueTo(
            gameObject,
        iTween.Hash(
            "from", targetGraphics.localPosition,
            "to", originalPosition + moveAmount,
        "delay", 0.45f,
        "time", 0.7f,
        "onupdate", "UpdatePosition",
        "oncomplete", "DisableRenderer",
        "easetype", iTween.EaseType.easeInOutCirc
        )
        );

    }

    private void DisableRenderer()
    {
        foreach (SkinnedMeshRenderer meshRenderer in targetRenderer)
        {
            meshRenderer.enabled = false;
        }

        // The "stun" child is optional; it is hidden only when it exists.
        if (stunGraphics != null)
        {
            stunGraphics.renderer.enabled = false;
        }
    }

    private void SkillPass2()
    {
        state = SkillState.SkillPass2;

        // If the target is gone, no more hits are counted, but the state is already SkillPass2, so
        // SkillPass3 still resets on time.
        if (target == null)
            return;

        currentHit++;

        // Update calls this pass once, at 1 s, and each later hit comes from the Invoke below.
        // With 5 hits at a 1 s interval the count reaches 5 at about 5 s, and then the target is
        // restored.
        if (currentHit < totalHits)
        {     
            Invoke("SkillPass2", hitInterval);
        }
        else
        {
            UpdatePosition(originalPosition + moveAmount);
            voidAnimation.Play("smoke_anims");

            if (skill.sounds[1] != null)
                AudioManager.instance.Play(skillPosition.audio, skill.sounds[1], false);

            skillPosition.updatePosition = false;
            foreach (SkinnedMeshRenderer meshRenderer in targetRenderer)
            {
                meshRenderer.enabled = true;
            }

            target.GetComponent<NetAttributesController>().isInvisible = false;
            target.GetComponent<NetAttributesController>().isInvincible = false;
            
            iTween.ValueTo(
        gameObject,
                iTween.Hash(
                "from", originalPosition + moveAmount,
                "to", originalPosition,
        "time", 0.7f,
        "onupdate", "UpdatePosition",

        "easetype", iTween.EaseType.easeInOutCirc
                )
            );
        }
    }

    private void SkillPass3()
    {
        state = SkillState.SkillPass3;


        
        ResetScript();
    }

    private void UpdatePosition(Vector3 newValue)
    {
        if (targetGraphics != null)
            targetGraphics.localPosition = newValue;
    }

    
    void Update()
    {
        if (isUsed == true)
        {
            //Keep my position over the skillPosition
            voidHand.transform.position = skillPosition.myOpponent.transform.position;

            timeOnSkill += Time.deltaTime;

            //SkillPass1
            if ((timeOnSkill >= timeToPass1) && (state == SkillState.Activation))
            {
                SkillPass1();    

            }
            // Update reaches this only once, because SkillPass2 changes the state. Releasing the
            // skill state here lets the hero leave it while the hits go on.
            if ((timeOnSkill >= timeToPass2) && (state == SkillState.SkillPass1))
            {
                //here we free the skill so the fsm can be exited
                skill.exitSkillState = true;
                outOfSkill = true;

                SkillPass2();


            }
            // This runs at timeToPass3 (7.5 s with the defaults) and ends the skill.
            if ((timeOnSkill >= timeToPass3) && (state == SkillState.SkillPass2))
            {
                SkillPass3();

            }

        }
    }

   
    private void ResetScript()
    {
        //change for a launch from the client 
        if (isUsed == true)
        {
            // The target may be unset or already destroyed here, so the stun is only finished when it still exists.
            NetAttributesController tryPlayer = target != null ? (NetAttributesController) target.GetComponent(typeof(NetAttributesController)) : null;  
			if(tryPlayer != null && tryPlayer.isPlayer && uLink.Network.isClient )
			{
				tryPlayer.behavior.Fsm.Event("FinishStun");
			}
            

            handAnimation.Stop();
            voidAnimation.Stop();

            myTransform.position = disposePosition;
            if (targetGraphics != null)
            {
                // The graphics go back to their original local position even if a rise was still
                // in progress.
                targetGraphics.localPosition = originalPosition;
            }
            if (targetRenderer.Count > 0)
            {
                foreach (SkinnedMeshRenderer meshRenderer in targetRenderer)
                {
                    // Renderers destroyed since they were stored are skipped.
                    if (meshRenderer != null)
                        meshRenderer.enabled = true;
                }
                targetRenderer.Clear();
            }
            if (target != null)
            {
                target.GetComponent<NetAttributesController>().isInvisible = false;
                target.GetComponent<NetAttributesController>().isInvincible = false;
                target = null;
            }
            targetGraphics = null;

            voidHand.BroadcastMessage("Deactivate", SendMessageOptions.DontRequireReceiver);

            skillPosition.updatePosition = false; //this is to correct the bug where a new skill on the same position maintain the locked position            

            //After skill is done
            isUsed = false;

            if(!outOfSkill)
				skill.exitSkillState = true;
            //show that all effects are deactivated
            skill.ResetScriptz();
        }
        else
            skill.FailSKill();
    }


    enum SkillState { Activation, SkillPass1, SkillPass2, SkillPass3, Finished }
}
