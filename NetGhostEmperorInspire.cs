/*
 * Runs a timed skill effect on a hero. ActivateSkill checks the skill index and an in-use flag,
 * plays the hero's "skill2" animation, uses Invoke to schedule the floor effect rendering, a sound
 * and a staggered lighting of fire renderers, and sets the cooldown. Update advances timeInSkill
 * every frame. After activationTime it sets exitSkillState, and after a further effectDuration it
 * finishes, and ResetScript parks the effect and this object at a far-off dispose position.
 * StartMe caches the components that the other methods use, so it has to run before them.
 */
using UnityEngine;

public class NetGhostEmperorInspire : MonoBehaviour {
	
	/// <summary>
	/// Update moves the state from Activation to SkillPass1 and then to Finished, based only on the
	/// elapsed timeInSkill.
	/// </summary>
	private enum SkillState {Activation, SkillPass1, SkillPass2, Finished};
	
	/// <summary>
	/// Seconds before exitSkillState is set. The whole skill lasts this plus effectDuration, for
	/// example 1.25 + 2.0 = 3.25 s.
	/// </summary>
	private const float activationTime = 1.25f;
	
	private float timeInSkill = 0.0f;
	
	private NetSkill skill;
	private NetSkillPosition skillPosition;
	private NetSkillTargets skillTargets;
	
	private bool didEffect = false;
	
	public float effectDuration = 0.0f;
	
	/// <summary>
	/// Indexed by skill.indexLevel, so it needs one entry for each level the skill can reach.
	/// </summary>
	public float[] cooldown;
	
	public Transform spriteEffect;
	public Transform activationEffect;
	
	private float effectedTime = 0.0f;
	
	private Transform myTransform;
	
	private Animation heroAnimation;
	private Animation effectAnimation;
	private Animation activationAnimation;
	
	private InspireComponent fireList;
	
	private Vector3 disposePosition;
	
	private bool isUsed = false;
	
	private bool bStarted = false;
	
	private SkillState state;
	
	/// <summary>
	/// Position of the next fire renderer that LightMyFire enables. It returns to 0 once the last
	/// one is lit.
	/// </summary>
	private int fireIndex = 0;
	
	private bool position;
	
	private void StartMe() 
	{
		// Makes the setup run only once. Later calls return without recaching anything.
		if (bStarted) return;
		disposePosition = new Vector3(5000, -5000, 5000);
		myTransform = transform;

		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();
		skill = GetComponent<NetSkill>();
		
		heroAnimation = skill.hero.transform.FindChild("Graphics").GetComponent<Animation>();
		
		// The effect is re-parented to this object at the local origin and takes the skill
		// position's scale.
		spriteEffect.localScale = skillPosition.transform.localScale;
		spriteEffect.parent = myTransform;
		spriteEffect.localPosition = Vector3.zero;
		effectAnimation = spriteEffect.FindChild("Pivot/skill2_floor").animation;
		fireList = spriteEffect.GetComponent<InspireComponent>();
		
		OffFire();
		
		activationAnimation = activationEffect.GetComponentInChildren<Animation>();
		
		// The floor effect starts hidden. ActivateRender shows it 0.2 s into a cast.
		foreach (Renderer childRenderer in effectAnimation.GetComponent<Transform>().GetComponentsInChildren<Renderer>()) {
			childRenderer.enabled = false;
		}
		
		bStarted = true;
	}
	
	
	public void ActivateSkill(int indexSkill) 
	{
		
		// Ignores calls while a cast is running, and calls meant for another skill slot, because
		// the call carries the slot index.
		if (isUsed) return;
		if (indexSkill != skill.indexSkill) return;
		
		// Hides the floor renderers again, so a new cast does not show the previous cast's floor
		// before ActivateRender runs.
		foreach(Renderer childRenderer in effectAnimation.GetComponent<Transform>().GetComponentsInChildren<Renderer>())
		{
			childRenderer.enabled = false;
		}
		
		if (skill.heroAttributes.isPlayer) {
			skill.hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
		}
		
		isUsed = true;
		timeInSkill = 0.0f;
		skillPosition.SetPositions();
		
		state = SkillState.Activation;
		
		heroAnimation.CrossFade("skill2");
		spriteEffect.localPosition = Vector3.zero;
		// Attaches the activation effect to the hero's graphics, so it follows the hero during the
		// cast.
		activationEffect.parent = heroAnimation.transform;
		activationEffect.localPosition = Vector3.zero;
		OffFire();
		
		SkillPass1();
		
		// The cooldown starts at activation, not when the effect ends.
		skill.heroAttributes.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
	}
	
	/// <summary>
	/// Enables one renderer per call and schedules itself again 0.04 s later until every renderer
	/// is lit. For example, 5 renderers are all lit 0.16 s after the first. An empty list does
	/// nothing.
	/// </summary>
	private void LightMyFire()
	{
		if (fireList.fireList.Count > 0)
		{
			fireList.fireList[fireIndex].enabled = true;
			fireIndex++;
			
			if (fireIndex < fireList.fireList.Count)
				Invoke("LightMyFire", 0.04f);
			else
				fireIndex = 0;
		}
	}
	
	private void OffFire()
	{
		foreach (Renderer child in fireList.fireList) {
			child.enabled = false;
		}
	}
	
	/// <summary>
	/// Called directly from ActivateSkill, so these delays count from activation: the floor renders
	/// at 0.2 s, and the fire and sound start at 0.83 s.
	/// </summary>
	private void SkillPass1() 
	{
		activationAnimation.Play("skill2_flare");
		effectAnimation.Play("skill2_floor_start");
		Invoke("LightMyFire", 0.83f);
		Invoke("PlaySound", 0.83f);
		Invoke ("ActivateRender", 0.2f);
	}
	
	private void ActivateRender()
	{
		foreach(Renderer childRenderer in effectAnimation.GetComponent<Transform>().GetComponentsInChildren<Renderer>())
		{
			childRenderer.enabled = true;
		}	
	}
	
	private void PlaySound() 
	{
		// The first sound slot is optional. With no clip assigned, nothing plays.
		if (skill.sounds[0] != null) 
		{			
			AudioManager.instance.Play(skill.heroAttributes.soundEffect, skill.sounds[0], false);
		}
	}
	
	private void FinishSkill() 
	{
		state = SkillState.Finished;
		ResetScript();
	}
	
	private void Update() 
	{
		if (isUsed) 
		{	
			timeInSkill += Time.deltaTime;
			
			// Resets the effect's world rotation every frame, so it does not turn with its parent.
			spriteEffect.eulerAngles = Vector3.zero;
			
			if (state == SkillState.Activation && timeInSkill >= activationTime) {
				skill.exitSkillState = true;
				state = SkillState.SkillPass1;
			}
			
			// The two checks are separate ifs, so with effectDuration 0 both transitions can
			// happen in the same frame.
			if (state == SkillState.SkillPass1 && timeInSkill >= activationTime + effectDuration) {
				FinishSkill();
			}
		}
	}
	   
	/// <summary>
	/// When the skill is in use, this parks the effect and this object at disposePosition and
	/// clears isUsed. Otherwise it reports a failure to the NetSkill.
	/// </summary>
	private void ResetScript() 
	{
		if (isUsed) {
			OffFire();
			skillPosition.updatePosition = false;
			spriteEffect.parent = myTransform;
			spriteEffect.localPosition = disposePosition;
			timeInSkill = 0.0f;
			myTransform.position = disposePosition;

			skill.ResetScriptz();
			
			isUsed = false;
		}
		else {
			skill.FailSKill();
		}
	}
	
}
