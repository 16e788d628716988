/*
 * Runs a timed area skill. A one-time setup clones the effect objects and parks them far
 * off-screen. Each activation plays the cast animation and launches five arrows upward. It then
 * fades in the target markers and drops the falling arrows, applies the skill effect on the
 * server, and shows the pentagram and one effect per enemy. Finally everything fades out and is
 * reset. Update drives these steps from the time elapsed since activation. StartMe must run before
 * ActivateSkill, because activation uses the objects it caches.
 */
using UnityEngine;
public class NetDarkElfHailOfArrows : MonoBehaviour
{
	/// <summary>
	/// Each check in Update needs the previous state, so the passes run in the order SkillPass1,
	/// SkillPass1b, SkillPass2, SkillPass3, each once per activation.
	/// </summary>
	private SkillState state = SkillState.Activation;
	public Transform arrowLaunch;
	public Transform pentagramAssets;
	public Transform enemyEffectPrefab;

    /// <summary>
    /// Seconds since the current activation, reset to 0 in ActivateSkill and advanced only while
    /// isUsed is true.
    /// </summary>
    float timeOnSkill;

    private NetSkill skill;
    private NetSkillPosition skillPosition;
    private NetSkillTargets skillTargets;
    /// <summary>
    /// Indexed by skill.indexLevel in ResetScript, so it needs one entry per skill level.
    /// </summary>
    public float[] cooldown;

    private Transform myTransform;
    private Animation heroAnimation;

    /// <summary>
    /// isUsed rejects a second activation while one is running and gates Update; bStarted makes
    /// StartMe do its work only once.
    /// </summary>
    private bool isUsed=false;
    private bool bStarted = false;

    /// <summary>
    /// Objects are moved to this distant point instead of being disabled when they are not in use.
    /// </summary>
    private Vector3 disposePosition;

    //Throw Arrow up
    private int launchedArrows = 0;

    /// <summary>
    /// Six pooled enemy effects, handed out in turn to the targets found in SkillPass2.
    /// </summary>
    private Transform[] enemyEffects;

    private Animation[] arrowsFalling;

    private Renderer[] arrowTargets;
    private Renderer pentagram;
    private Renderer circle;

    private Animation arrowLaunchAnim;
    private TrailRenderer arrowLaunchTrail;

    //Cached color to handle alpha for targets
    private Color tmpTargetColor;
    //Cached color to handle alpha for pentagram
    private Color tmpPentagramColor;

    /// <summary>
    /// Thresholds compared against timeOnSkill, all measured from activation: SkillPass1 at 0.5 s,
    /// SkillPass1b at 1.1 s, SkillPass2 at 2.05 s and the reset at 5 s.
    /// </summary>
    private
    //Skill times
    float timeToPass1 = 0.5f;
    float timeToPass1b = 1.1f;
    float timeToPass2 = 2.05f;
    float timeToPass3 = 5.00f;

    /// <summary>
    /// Delay from SkillPass1 until each falling arrow's impact; arrow n uses entry n - 1.
    /// </summary>
    private float[] fallingTimes;

    private int totalArrows = 5;

    private float targetsAlphaTiming = 0.3f;
    private float pentagramAlphaTiming = 0.3f;

    /// <summary>
    /// currentArrow numbers the arrows as their timers are scheduled, and currentImpact counts the
    /// impacts as the timers fire.
    /// </summary>
    private int currentArrow = 1;
    private int currentImpact = 0;

    /// <summary>
    /// Set once SkillPass2 has released the skill state, so that ResetScript does not set
    /// exitSkillState a second time.
    /// </summary>
    private bool outOfSkill = false;

    void StartMe()
    {
		if (bStarted)
			return;		

		disposePosition = new Vector3(-5000, -5000, -5000);

        skillTargets = gameObject.GetComponentInChildren<NetSkillTargets>();

        skillPosition = gameObject.GetComponentInChildren<NetSkillPosition>();

        skill = gameObject.GetComponent<NetSkill>();

        heroAnimation = skill.hero.transform.FindChild("Graphics").GetComponent<Animation>();
        myTransform = transform;

        //Pentagram and target assets for the skill
        pentagramAssets = (Transform)Object.Instantiate(pentagramAssets, disposePosition, Quaternion.identity);
        pentagramAssets.parent = skillPosition.transform;
		pentagramAssets.localPosition = Vector3.zero;


        Transform Effects = pentagramAssets.FindChild("Effects");

        pentagram = Effects.FindChild("pentagrama_darkelf").renderer;
        circle = Effects.FindChild("circle").renderer;


        // Each renderer under "targets" is one marker, and the circle gets the same alpha as the
        // markers.
        arrowTargets = Effects.FindChild("targets").GetComponentsInChildren<Renderer>();


        // The array holds five slots. The loop below fills them in child order with every child
        // whose name contains "arrow_skill2" and deactivates each one. The local currentArrow here
        // hides the field of the same name.
        arrowsFalling = new Animation[5];
        

        int currentArrow = 0;
        foreach (Transform t in Effects)
        {
            if (t.name.Contains("arrow_skill2"))
            {
                arrowsFalling[currentArrow] = t.animation;
                t.BroadcastMessage("Deactivate",SendMessageOptions.DontRequireReceiver);
                currentArrow++;
            }
        }
        //End pentagram

        enemyEffects = new Transform[]
		{
        
			(Transform)Object.Instantiate(
				enemyEffectPrefab, disposePosition, Quaternion.identity
			),
			(Transform)Object.Instantiate(
		    enemyEffectPrefab, disposePosition, Quaternion.identity
			),
			(Transform)Object.Instantiate(
		    enemyEffectPrefab, disposePosition, Quaternion.identity
			),
			(Transform)Object.Instantiate(
		     enemyEffectPrefab, disposePosition, Quaternion.identity
			),
			(Transform)Object.Instantiate(
		    enemyEffectPrefab, disposePosition, Quaternion.identity
			),
			(Transform)Object.Instantiate(
		     enemyEffectPrefab, disposePosition, Quaternion.identity
			)
		};
        
        // Used by PrepareArrowImpact, one delay per arrow in the order of arrowsFalling.
        fallingTimes = new float[] { 0.25f, 0.57f, 0.89f, 1.53f, 1.21f } ;

        // The launch arrow stays parked until ActivateSkill attaches it to the hero graphics.
        arrowLaunch = (Transform)Object.Instantiate(arrowLaunch, disposePosition, Quaternion.identity);
        arrowLaunchAnim = arrowLaunch.GetComponentInChildren<Animation>();
        arrowLaunchTrail = arrowLaunch.GetComponentInChildren<TrailRenderer>();
		
		bStarted = true;
	}
    
    public void ActivateSkill(int indexSkill)
    {
        if (isUsed == true)
            return;

        // Calls meant for another skill index are ignored, and so are calls while a cast is
        // already running.
        if (indexSkill != skill.indexSkill)
            return;

        if (skill.heroAttributes.isPlayer)
            skill.hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
       
        isUsed = true;

        state = SkillState.Activation;		
	
        //Put Arrow
        //---------
        arrowLaunch.position = this.heroAnimation.transform.position;
        // Parenting to the hero graphics makes the launch arrow follow the hero until ResetScript
        // detaches it.
        arrowLaunch.parent = this.heroAnimation.transform;
        arrowLaunch.rotation = this.heroAnimation.transform.rotation;


        // Restarting the clock lets Update replay the full sequence from the Activation state.
        timeOnSkill = 0;

        //Set Target alpha to 0
        UpdateTargetsAlpha(0.0f);

        //Set Pentagram alpha to 0
        UpdatePentagramAlpha(0.0f);
   
        skillPosition.SetPositions();
        skillTargets.SetCanUseSkill(true);

        if(uLink.Network.isServer)
            skill.hero.rigidbody.isKinematic = true;

        heroAnimation.CrossFade("skill2");
        // The first upward arrow is launched 0.45 s into the cast animation.
        Invoke("ArrowUp",0.45f);
    }

    private void ArrowUp()
    {
        arrowLaunchTrail.enabled = false; 
        arrowLaunchTrail.enabled = true;

        arrowLaunchAnim.Play("big_arrow");

        // The counter reschedules itself every 0.2 s, so arrows launch at 0.45, 0.65, 0.85, 1.05
        // and 1.25 s. The fifth call sees 5 and resets the counter for the next cast.
        launchedArrows++;

        if (skill.sounds[0] != null)
            AudioManager.instance.Play(skill.heroAttributes.soundEffect, skill.sounds[0], false);

        //throw the five arrows
        if (launchedArrows < totalArrows)
            Invoke("ArrowUp", 0.2f);
        else
            launchedArrows = 0;
    }

	
	private void UpdateTargetsAlpha(float alpha)
	{         
		//Update alpha for every marker arrow
		foreach (Renderer currentRend in arrowTargets)
			{
			// Reading the existing tint and changing only its alpha keeps the marker's colour.
			// This method also serves as the iTween update and completion callback.
			tmpTargetColor = currentRend.material.GetColor("_TintColor");
			tmpTargetColor.a  = alpha;
			currentRend.material.SetColor("_TintColor", tmpTargetColor);
		}
		
		//Update alpha for the circle
		tmpTargetColor = circle.material.GetColor("_TintColor");
		tmpTargetColor.a  = alpha;
        circle.material.SetColor("_TintColor", tmpTargetColor);

	}
	
	private void UpdatePentagramAlpha(float alpha)
	{         
		//Update alpha for the pentagram
		tmpPentagramColor = pentagram.material.GetColor("_TintColor");
		tmpPentagramColor.a  = alpha;
        pentagram.material.SetColor("_TintColor", tmpPentagramColor);
        	
	}

    private void SkillPass1()
    {        
        state = SkillState.SkillPass1;

       
        //Fade In the Three target arrows
        iTween.ValueTo(
            gameObject, 
            iTween.Hash(
		        "from", 0,     
                "to", 0.5f,    				
                "time",targetsAlphaTiming,
			    "onupdate", "UpdateTargetsAlpha",							
                "easetype", iTween.EaseType.easeInOutCirc					
                )
            );     
        		

        // Markers are turned back on here because ResetScript disables them at the end of each
        // cast.
        foreach (Renderer currentRend in arrowTargets)
        {
			//Make sure the renderer is on
			currentRend.enabled = true;
			//Active Cabecita Glow effect
			currentRend.SendMessage("Activate",SendMessageOptions.DontRequireReceiver);
			//Active cool thingy
			currentRend.SendMessage("Play","out_symbol",SendMessageOptions.DontRequireReceiver);
			currentRend.SendMessage("Play","in_symbol",SendMessageOptions.DontRequireReceiver);
        }


        // The counters restart so arrow n plays animation "n - arrow_skill2" and takes
        // fallingTimes[n - 1] as its impact delay.
        currentArrow = 1;
        currentImpact = 0;

        foreach (Animation thisArrow in arrowsFalling)
        {
            thisArrow.Play(currentArrow+" - arrow_skill2");
            // This runs before currentArrow is incremented, so the delay it schedules belongs to
            // the arrow just started.
            PrepareArrowImpact();
            
            currentArrow++;
        }

    }

    private void SkillPass1b()
    {
        state = SkillState.SkillPass1b;

        // Only the server applies the effect here, and SkillPass2 calls ApplyEffectCurrent again.
        if(uLink.Network.isServer)
            skill.ApplyEffectCurrent();
    }
	

    private void PrepareArrowImpact()
    {
        // With the shown table, the impacts fire 0.25, 0.57, 0.89, 1.21 and 1.53 s after
        // SkillPass1.
        Invoke("ShowArrowImpact", fallingTimes[currentArrow - 1]);
	}

    private void ShowArrowImpact()
    {
        if (skill.sounds[1] != null)
            AudioManager.instance.Play(skill.heroAttributes.soundEffect, skill.sounds[1], false);

		// Each impact activates the next arrow by currentImpact, in the order the timers fire. So
		// the 1.21 s timer scheduled for the fifth arrow activates index 3, and the 1.53 s timer
		// activates index 4.
		arrowsFalling[currentImpact].BroadcastMessage("Activate",SendMessageOptions.DontRequireReceiver);
        currentImpact++;
	}

    private void SkillPass2()
    {
        state = SkillState.SkillPass2;

        //Activate pentagram
        pentagram.SendMessage("Activate",SendMessageOptions.DontRequireReceiver);

        if (skill.sounds[2] != null)
            AudioManager.instance.Play(skillPosition.audio, skill.sounds[2], false);


        //Update pentagram alpha
        iTween.ValueTo(
            gameObject, 
            iTween.Hash(
		        "from", 0,     
                "to", 0.5f,    				
                "time",pentagramAlphaTiming,
			    "onupdate", "UpdatePentagramAlpha",							
                "easetype", iTween.EaseType.easeInOutCirc
                )
            );
        
        if(uLink.Network.isServer)
            skill.ApplyEffectCurrent();
	   
       
        int currentEnemyEffect = 0;
        // The index wraps after six, so a seventh enemy moves the first effect to itself and
        // leaves the first enemy without one.
        foreach(GameObject thisTarget in skillTargets.GetEnemyTargets(skill.hero.layer))
        {
            //Activate enemy effect arriba
			enemyEffects[currentEnemyEffect].parent = thisTarget.transform;
			enemyEffects[currentEnemyEffect].localPosition = Vector3.zero;
			enemyEffects[currentEnemyEffect].BroadcastMessage("Activate",SendMessageOptions.DontRequireReceiver);
			currentEnemyEffect++;
            
			if(currentEnemyEffect>=enemyEffects.Length)
			    currentEnemyEffect=0;
            
        }
		
        // The skill state is released here, 2.05 s in, while the visuals are still playing;
        // outOfSkill stops ResetScript from repeating it.
        skill.exitSkillState = true;
        // The two fades below wait 1.5 s and then run for 0.3 s, ending near 3.85 s, before the 5
        // s reset. The marker fade calls UpdateTargetsAlpha(0) on completion so the alpha ends at
        // exactly zero.
        outOfSkill = true;
        //Fade out parent background effect
        iTween.ValueTo(
            gameObject, 
            iTween.Hash(
		        "from", 0.5f,     
                "to", 0, 
                "delay" ,1.5f,   				
                "time",pentagramAlphaTiming,
			    "onupdate", "UpdatePentagramAlpha",							
                "easetype", iTween.EaseType.easeInOutCirc
                )
            );

        //Fade out Three target arrows
        iTween.ValueTo(
            gameObject, 
            iTween.Hash(
		        "from", 0.5f,     
                "to", 0,
                "delay" ,1.5f,     				
                "time",targetsAlphaTiming,
			    "onupdate", "UpdateTargetsAlpha", 				
		        "oncomplete", "UpdateTargetsAlpha",            
		        "oncompleteparams", 0,			
                "easetype", iTween.EaseType.easeInOutCirc
                )
            );	
    }


    private void SkillPass3()
    {
        state = SkillState.SkillPass3;
        // Runs at 5 s and hands straight off to ResetScript.
        ResetScript();
    }
	
    void Update()
    {
        if (isUsed == true)
        {
            // The checks are separate ifs, so a frame with a large time step can run several
            // passes in one frame, still in order.
            timeOnSkill += Time.deltaTime;
            

            //SkillPass1
            if ((timeOnSkill >= timeToPass1) && (state == SkillState.Activation))
            {
               SkillPass1();       
            }

            //SkillPass1b
            if ((timeOnSkill >= timeToPass1b) && (state == SkillState.SkillPass1))
            {
                SkillPass1b();
            }

            //SkillPass2
            if ((timeOnSkill >= timeToPass2) && (state == SkillState.SkillPass1b))
            {
                SkillPass2();
            }

            //SkillPass3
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
            // The cooldown starts only when the cast finishes, not when it is activated.
            skill.heroAttributes.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);

            myTransform.position = disposePosition;

            pentagram.SendMessage("Deactivate",SendMessageOptions.DontRequireReceiver);

            arrowLaunch.transform.parent = null;
            arrowLaunch.transform.position = disposePosition;


            foreach (Transform enemyBounce in enemyEffects)
            {
                enemyBounce.parent = null;
                enemyBounce.position = disposePosition;
            }


            foreach (Renderer currentRend in arrowTargets)
            {
                currentRend.enabled = false;
				currentRend.SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
            }

            //After skill is done
            isUsed = false;
			
			// Covers a reset that comes before SkillPass2, so the skill state is released either
			// way.
			if(!outOfSkill)
				skill.exitSkillState = true;

            //show that all effects are deactivated
            skill.ResetScriptz();

        }
        else
            skill.FailSKill();
    }

    enum SkillState { Activation, SkillPass1,SkillPass1b, SkillPass2, SkillPass3, Finished }
}	
