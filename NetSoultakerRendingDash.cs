/*
 * Runs a dash skill in which the hero rides along behind a moving wave toward a chosen spot.
 * ActivateSkill aims the hero, plays the leap start and makes the hero invisible. After 0.5 s,
 * Update calls SkillPass1, which starts the wave and shows the blades and trails. Update then
 * keeps the hero on the wave until it nears the target or stops, or until OnCollisionEnter ends
 * the chase. SkillPass2 fades the blades, and 0.4 s later ResetScript restores the hero and starts
 * the cooldown.
 */
using UnityEngine;
using uLink;

public class NetSoultakerRendingDash : MonoBehaviour {	

    private const string ACTIVATE = "Activate";
    private const string DEACTIVATE = "Deactivate";
    //heroobjects
    private GameObject hero;
    private Animation heroAnimation;
    private Transform heroTransform;
    private NetAttributesController heroAttributesController;
    //skillobjects
    private NetSkill skill;
    private NetSkillPosition skillPosition;
    private NetSkillTargets skillTargets;
    public float[] cooldown;
    private Vector3 target;
    private bool isChasing;
    private SkillEffectManager skillEffectManager;
    public Animation[] blades = new Animation[2];
    public Transform trails;
    private int skillIndex = -1;
    private bool bStarted;
    private bool isUsed;

    private enum SkillPass {
        Activated,
        SkillPass1,
        SkillPass2,
        SkillPass3
    }
    private SkillPass currentPass;
    private float timeActivated = 0.35f, timeSkillPass1 = 0.5f;
    private float fSkillPassDuration;
    private bool bActivateSound;
    private Vector3 disposePosition;
    /// <summary>
    /// Seconds spent in SkillPass2 before the cast is torn down.
    /// </summary>
    private float timeToFinish = 0.4f;

    private void StartMe () {
        if (!bStarted) {
            disposePosition = new Vector3(0f, -5000f, 0f);
            bStarted = true;
            //skill
            skillTargets = GetComponentInChildren<NetSkillTargets>();
            skillPosition = GetComponentInChildren<NetSkillPosition>();
            skillPosition.audio.dopplerLevel = 1.0f;
            skillPosition.audio.minDistance = 3.0f;
            skillPosition.audio.maxDistance = 22.0f;
            skill = GetComponent<NetSkill>();
            //hero
            hero = skill.hero;
            heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
            heroTransform = hero.transform;
            heroAttributesController = hero.GetComponent<NetAttributesController>();
            //chase
            isChasing = false;
            skillEffectManager = GetComponentInChildren<SkillEffectManager>();
            //blades
            blades[0] = hero.transform.FindChild("Graphics/Base HumanPelvis/Base HumanSpine1/Base HumanSpine2/Base HumanSpine3/Base HumanRibcage/Base HumanLCollarbone/Base HumanLUpperarm/Base HumanLForearm/Base HumanLPalm/rending leap_knife").GetComponent<Animation>();
            blades[1] = hero.transform.FindChild("Graphics/Base HumanPelvis/Base HumanSpine1/Base HumanSpine2/Base HumanSpine3/Base HumanRibcage/Base HumanRCollarbone/Base HumanRUpperarm/Base HumanRForearm/Base HumanRPalm/rending leap_knife").GetComponent<Animation>();
            //trails
            trails = hero.transform.FindChild("Graphics/rending_dash_trails");
            target = new Vector3();

        }
    }

    /// <summary>
    /// Only the server applies effects: every NetSkillEffect in the child effect manager is applied
    /// to the given transform's object.
    /// </summary>
    public void SetTarget(Transform targ) {
        if (uLink.Network.isServer) {
            foreach (NetSkillEffect effect in skillEffectManager.netSkillEffects) {
                effect.ApplyEffectCurrentAgent(targ.gameObject);
            }
        }
    }

    /// <summary>
    /// The index check makes a call meant for another skill slot do nothing. On clients the hero's
    /// smoothed rigidbody sync is halted for the dash, and ResetScript later places it again
    /// through Teleport.
    /// </summary>
    public void ActivateSkill(int indexSkill) {
        if (isUsed) return;
        if (indexSkill != skill.indexSkill) return;

        if (uLink.Network.isClient)
            hero.GetComponent<NetSmoothRigidbody>().StopSync = true;

        if (hero.GetComponent<NetAttributesController>().isPlayer) {
            hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
        }
        isUsed = true;

        skillTargets.SetCanUseSkill(true);
        skillPosition.SetPositions();
        if (uLink.Network.isServer)
            skill.hero.rigidbody.isKinematic = true;
        heroTransform.LookAt(skillPosition.tmpLocation);

        heroAnimation.gameObject.animation["rending leap_start"].speed = 2;
        heroAnimation.CrossFade("rending leap_start");
        fSkillPassDuration = 0f;
        currentPass = SkillPass.Activated;
        // Stays set until ResetScript, so the hero is invisible for the whole dash.
        heroAttributesController.isInvisible = true;
    }

    void SkillPass1() {
        fSkillPassDuration = 0f;
        currentPass = SkillPass.SkillPass1;
        if (skill.sounds[0] != null)
            AudioManager.instance.Play(skillPosition.audio, skill.sounds[0]);

        skillPosition.StartWave();
        target = skillPosition.tmpLocation;
        // Blades start at half alpha; SkillPass2 fades them from 0.5 to 0.
        UpdateAlpha(0.5f);
        blades[0].SendMessage(ACTIVATE, SendMessageOptions.RequireReceiver);
        blades[0].Play();
        blades[1].SendMessage(ACTIVATE, SendMessageOptions.RequireReceiver);
        blades[1].Play();
        trails.BroadcastMessage(ACTIVATE, SendMessageOptions.RequireReceiver);
        isChasing = true;
    }

    /// <summary>
    /// Called once the chase ends. The fade lasts 0.75 s but timeToFinish is 0.4 s, so ResetScript
    /// deactivates the blades before the fade reaches zero.
    /// </summary>
    void SkillPass2() {
        fSkillPassDuration = 0f;
        currentPass = SkillPass.SkillPass2;
        trails.BroadcastMessage(DEACTIVATE, SendMessageOptions.RequireReceiver);
        //smooth desapper
        iTween.ValueTo(gameObject, iTween.Hash("from", 0.5f, "to", 0, "time", 0.75f, "onupdate", "UpdateAlpha", "easetype", iTween.EaseType.linear)); 
    }

    private void UpdateAlpha(float newAlpha) {
        // Only alpha changes; the tint's RGB stays fixed at mid grey.
        Color tempColor = new Color(0.5f, 0.5f, 0.5f, newAlpha);
        blades[0].renderer.material.SetColor("_TintColor", tempColor);
        blades[1].renderer.material.SetColor("_TintColor", tempColor);
    }

    void Update() {
        //update skill state
        if (!isUsed) return;

        // fSkillPassDuration is added at the end of Update, so each check sees time only up to the
        // previous frame and a pass can fire one frame late.
        if(currentPass == SkillPass.Activated) {            
            if(fSkillPassDuration >= timeSkillPass1) {
                SkillPass1();
            }
        } else if(currentPass == SkillPass.SkillPass2) {
            if(fSkillPassDuration >= timeToFinish) {
                Finished();
            }
        }

        if (isChasing) {
            // The chase ends when the hero is within skill.waveMinDistance of the target or the
            // wave is no longer moving. The hero is then snapped exactly onto the target.
            if (Vector3.Distance(heroTransform.position, target) <= skill.waveMinDistance || !skillPosition.isWaveMoving){
                heroTransform.position = target;
                skillPosition.StopWave();
                isChasing = false;
                heroAnimation.CrossFade("rending leap_end");
                if (uLink.Network.isServer) 
                    hero.rigidbody.isKinematic = true;
                SkillPass2();
            } else {
                // Until then the hero is placed on the wave's parent each frame, so it moves only
                // as fast as the wave.
                heroTransform.position = skillPosition.myParent.position;
            }
        } 
        fSkillPassDuration += Time.deltaTime;
      
    }

    private void Finished() {        
        ResetScript();
    }

    private void ResetScript() {        
        if (isUsed) {
            // On clients the graphics child is recentred and the smoothed rigidbody is moved to
            // where the dash ended.
            if (uLink.Network.isClient) {
                heroAnimation.gameObject.transform.localPosition = Vector3.zero;
                skill.hero.GetComponent<NetSmoothRigidbody>().Teleport(skill.hero.transform.position);
            }
            trails.BroadcastMessage(DEACTIVATE, SendMessageOptions.RequireReceiver);
            blades[1].SendMessage(DEACTIVATE, SendMessageOptions.RequireReceiver);
            blades[0].SendMessage(DEACTIVATE, SendMessageOptions.RequireReceiver);
            if (uLink.Network.isServer)
                hero.rigidbody.isKinematic = false;
            skill.exitSkillState = true;
            isChasing = false;
            heroAttributesController.isInvisible = false;
            skillPosition.isWaveMoving = false;

            // Parks this skill object far below the scene, the same spot as disposePosition.
            transform.position = new Vector3(0f, -5000f, 0f);


            // Here the cooldown starts when the dash ends, not on activation.
            heroAttributesController.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);

                        
            isUsed = false;
            skill.ResetScriptz();
        } else skill.FailSKill();
    }

    /// <summary>
    /// A collision during the chase ends it the same way as reaching the target, but it parks this
    /// skill object instead of snapping the hero onto the target.
    /// </summary>
    void OnCollisionEnter(Collision collision) {
        if (isChasing) {
            transform.position = disposePosition;
            skillPosition.StopWave();
            isChasing = false;
            heroAnimation.CrossFade("rending leap_end");
            if (uLink.Network.isServer)
                hero.rigidbody.isKinematic = true;
            SkillPass2();
        }
    }
}
