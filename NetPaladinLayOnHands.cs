/*
 * Runs a timed group heal: ActivateSkill starts a clock and the heal animation, Update calls
 * SkillPass1 at 0.5 s and SkillPass2 at 1.5 s, and SkillPass2 resets everything. StartMe must run
 * first; it fills a fixed pool of eight healing effects from the prefab. On the server, SkillPass1
 * attaches pooled effects to each ally target, applies the skill effect and passes the targets to
 * a wrapper RPC. On the other path, SetTargetClient places one effect per call.
 */
using UnityEngine;

public class NetPaladinLayOnHands : MonoBehaviour
{
	//comunicacao
	
	private const string	ACTIVATE 			= "Activate";
	
	private GameObject hero;
	private NetSkill skill;
	private NetSkillPosition skillPosition;
	private NetSkillTargets skillTargets;
	private Renderer FX2;
	
	public Transform healingFXPrefab;
	/// <summary>
	/// Pool of eight effect instances; the server reuses them round-robin through fxIndex, while
	/// SetTargetClient fills them in order through countTarges.
	/// </summary>
	private Transform[] healingFX = new Transform[8];
	private int fxIndex = 0;
	
	public float[] cooldown;

	private NetAttributesController heroAttributesController;
	private Transform myTransform;
	private Animation heroAnimator;

	private Vector3 disposePosition;
	
	// bool e valores
	private bool bStarted = false;
	private bool isUsed = false;
	private float timeToSkill = 0;
	private bool didPass1;
	private bool didPass2;
	private float timeToPass1 = 0.5f;
	private float timeToPass2 = 1.5f;
	private int countTarges = -1;
	
	//INICIA TUDO IGUAL AO START, para poder ser chamado do outro script pai
	void StartMe()
	{
		if(bStarted) return;
		
		// This object and the pooled effects are parked at (0, 5000, 0) when idle.
		disposePosition = new Vector3(0,5000,0);

		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();

		skill = GetComponent<NetSkill>();
		hero = skill.hero;
		heroAttributesController = hero.GetComponent<NetAttributesController>();

		myTransform = transform;
		FX2 = hero.transform.FindChild("Graphics/root/spine/chest/r_cravicle/r_forarm/r_arm/r_hand/sword/sword0/heal_sword").GetComponent<Renderer>();
		heroAnimator = hero.transform.FindChild("Graphics").GetComponent<Animation>();
		
		for(int i = 0; i < healingFX.Length; i++)
		{
			healingFX[i] = (Transform)Instantiate(healingFXPrefab);
		}
		
		// With the prefab reference dropped, the pool can't be refilled; the guard keeps StartMe
		// from running twice anyway.
		healingFXPrefab = null;
		
		bStarted = true;
	}
	
	void Update()
	{
		if(isUsed)
		{
			timeToSkill += Time.deltaTime;
			//primeira passagem
			if(timeToSkill>timeToPass1 && !didPass1){   
				SkillPass1();
			}

			//executa a segunda passagem
			if(timeToSkill>timeToPass2 && !didPass2){   
				SkillPass2();
			}
		}
	}

	public void ActivateSkill(int indexSkill)
	{
		if (isUsed) return; //pra nao ser usado varias vezes ao mesmo tempo
		if (indexSkill != skill.indexSkill) return; //confere se o  seu index bate com a skill que foi ativada
		
		//so marca que a skill ta sendo usada se for o player, caso contrario o server sofreria may damage
		if (hero.GetComponent<NetAttributesController>().isPlayer) 
		{ 
			hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using; 
		}
		
		//seta a skill como iniciada
		isUsed = true;
		timeToSkill = 0;
		didPass1 = false;
		didPass2 = false;
		// Starts at -1 so the first SetTargetClient call uses slot 0.
		countTarges = -1;

		//faz isso aqui pras skills terem a mesma base, elas mudam só a cor no inspector 			
		skillPosition.SetPositions(); 
		skillTargets.SetCanUseSkill(true); 
		
		heroAnimator.CrossFade("heal");

	}
	
	public void SkillPass1()
	{
		didPass1 = true; 
		FX2.enabled = true;
		FX2.SendMessage(ACTIVATE);

		if(uLink.Network.isServer)
		{
			foreach(GameObject go in skillTargets.GetAllyTargets(hero.layer))
			{
				if(healingFX[fxIndex] == null){ Debug.Log("healingFX[fxIndex] NULO"); }
				if(go == null){ Debug.Log("GAMEOBJECT NULO"); }
				if(go.GetComponent<NetAttributesController>() == null){ Debug.Log(" go.GetComponent<NetAttributesController>() NULO"); }
				if(go.GetComponent<NetAttributesController>().PivotRip == null){ Debug.Log("go.GetComponent<NetAttributesController>().PivotRip NULO"); }

				healingFX[fxIndex].parent = go.GetComponent<NetAttributesController>().PivotRip;
				healingFX[fxIndex].localPosition = Vector3.zero;     
				healingFX[fxIndex].SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
				// fxIndex is never reset between casts, so each cast continues where the last
				// stopped; starting from 0 with ten targets, slots 0 and 1 serve targets nine and
				// ten.
				fxIndex++;
				if(fxIndex >= healingFX.Length) fxIndex = 0;
			}

			skill.ApplyEffectCurrent();
			// Queries the ally list again and sends it to the wrapper's RPC.
			transform.parent.GetComponent<NetLayOnHandsWrapper>().SetTargetRPC(skillTargets.GetAllyTargets(hero.layer));
		}
		
		Invoke("PlaySound", 0.1f);
	}
	
	public void SetTargetClient(GameObject target)
    {
		countTarges++;
		// No wrap here: a ninth target makes countTarges 8, which fails the check, so it gets no
		// effect.
		if(countTarges < healingFX.Length)
		{
			healingFX[countTarges].parent = target.GetComponent<NetAttributesController>().PivotRip;
			healingFX[countTarges].localPosition = Vector3.zero;     
			healingFX[countTarges].SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		}
    }

	private void PlaySound()
	{
		if(isUsed)
		{
			if(skill.sounds[0] != null)
			{
				AudioManager.instance.Play(skillTargets.audio, skill.sounds[0], false);
			}
		}
	}

	private void SkillPass2()
	{
		didPass2 = true;
		if(skill.sounds[2] != null) AudioManager.instance.Play(skillTargets.audio, skill.sounds[2], false);
		
		skill.exitSkillState = true;
		// Resetting right after pass 2 ends the cast at about 1.5 s.
		ResetScript();
	}
	
	private void ResetScript()
    {
        if (isUsed)
        {
			// If indexLevel is past the end of cooldown this throws before any state below is
			// cleared.
			heroAttributesController.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
            timeToSkill = 0;
			didPass1 = false;
			didPass2 = false;
			myTransform.position = disposePosition;
			FX2.enabled = false;
			
			// Each pooled effect is detached from its ally, parked and its renderer hidden.
			foreach(Transform t in healingFX)
            {
				t.parent = null;
				t.position = disposePosition;
                t.renderer.enabled = false;
            }
            
			skill.ResetScriptz();
            isUsed = false;
        }
        else
        {
            skill.FailSKill();
        }
    }
  
}
