using UnityEngine;

/// <summary>
/// Timed sweep: trails at 0.25s, then damage and reset at 1.25s.
/// </summary>
public class NetPaladinSweep : MonoBehaviour
{
	//comunicacao
	
	private const string	ACTIVATE 			= "Activate";
	
	private GameObject hero;
	private NetSkill skill;
	private NetSkillPosition skillPosition;
	private NetSkillTargets skillTargets;
	public TrailRenderer[] trails;
	private Renderer FX;
	
	public float[] cooldown;

	private Vector3 targetPosition;
	private NetAttributesController heroAttributesController;
	private Transform myTransform;
	private Animation heroAnimation;
	private TrailRenderer[] trailRenderer;
	private bool bStarted = false;
	private bool isUsed = false;
	private float timeToSkill = 0;
	private float timeToPass1 = 0.25f;
	private float timeToPass2 = 1.25f;
	private bool didPass1;
	private bool didPass2;
	
	//INICIA TUDO IGUAL AO START, para poder ser chamado do outro script pai
	void StartMe()
	{
		if(bStarted) return;

		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();

		skill = GetComponent<NetSkill>();
		hero = skill.hero;
		heroAttributesController = hero.GetComponent<NetAttributesController>();
		heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
		// Overwrites any trails assigned in the inspector with all the hero's trail renderers.
		trails = hero.GetComponentsInChildren<TrailRenderer>();
		myTransform = transform;
		FX = hero.transform.FindChild("Graphics/root/spine/chest/r_cravicle/r_forarm/r_arm/r_hand/sword/sword0/sword_mesh").renderer;
		bStarted = true;
	}

	
	public void ActivateSkill(int indexSkill)
	{
		if (isUsed) return; //pra nao ser usado varias vezes ao mesmo tempo
		if (indexSkill != skill.indexSkill) return; //confere se o  seu index bate com a skill que foi ativada
		
		//so marca que a skill ta sendo usada se for o player, caso contrario o server sofreria may damage
		if (heroAttributesController.isPlayer) 
		{ 
			hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using; 
		}
		//seta a skill como iniciada
		isUsed = true;
		// The first sound plays at once; sounds[1] follows 0.1s after Pass1.
		if(skill.sounds[0] != null)	AudioManager.instance.Play(skillTargets.audio, skill.sounds[0], false);
		heroAnimation.CrossFade("sweep");
		FX.enabled = true;
		FX.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		
		//faz isso aqui pras skills terem a mesma base, elas mudam só a cor no inspector 			
		skillPosition.SetPositions(); 
		skillTargets.SetCanUseSkill(true); 
	}

	public void SkillPass1()
	{
		didPass1 = true; 
		
		if(trails.Length > 0)
		{
			for(int i = 0; i<trails.Length; i++)
			{
				if(trails[i] != null)
				{
					trails[i].enabled = true;
				}
					
			}
		}
		
		// Stored at Y 0 but not read again in this class.
		targetPosition = skillPosition.tmpLocation;
		targetPosition = new Vector3(targetPosition.x,0,targetPosition.z);
			
		Invoke("PlaySound", 0.1f);
	}

	private void PlaySound()
	{
		if(isUsed)
		{
			if(skill.sounds[1] != null)
			{
				AudioManager.instance.Play(skillTargets.audio, skill.sounds[1], false);
			}
		}
	}

	private void SkillPass2()
	{
		if(skill.sounds[2] != null) AudioManager.instance.Play(skillTargets.audio, skill.sounds[2], false);
		didPass2 = true;
		
		// Damage is only applied on the server; clients play only the sound and visuals.
		if(uLink.Network.isServer)
		skill.ApplyEffectCurrent();
		
		skill.exitSkillState = true;
		// Runs in the same frame as the damage, so the skill ends at 1.25s.
		ResetScript();
	}
	
	void Update()
	{
		if(isUsed)
		{
			timeToSkill += Time.deltaTime;
			//primeira passagem
			if(timeToSkill > timeToPass1 && !didPass1)
			{   
				SkillPass1();
			}

			//executa a segunda passagem
			if(timeToSkill > timeToPass2 && !didPass2)
			{   
				SkillPass2(); 
			}
		}
	}

	private void ResetScript()
    {
        if (isUsed)
        {
			if(trails.Length > 0)
			{
				for(int i = 0; i<trails.Length; i++)
				{
					if(trails[i] != null)
					{
						trails[i].enabled = false;
					}
						
				}
			}
			
			myTransform.position = new Vector3(5000,0, 0);
			// Throws if indexLevel is outside the cooldown array, which leaves isUsed true and the
			// pass flags set.
			heroAttributesController.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
			FX.enabled = false;
			
            skill.ResetScriptz();
            isUsed = false;
			didPass1 = false;
			didPass2 = false;
			timeToSkill = 0;
        }
        else
        {
            skill.FailSKill();
        }
    }
  
}
