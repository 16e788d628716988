/*
 * Runs a three-phase skill that turns the hero into a spirit for a set time. ActivateSkill plays
 * "skill3", attaches the effect to the hero and grows it with iTween, then blocks skills, makes
 * the hero invincible and sets the cooldown. Update drives the phases by elapsed time. After 1 s,
 * SkillPass1 swaps the skin to a spirit material, hides the shadow, applies a buff on the server
 * and starts a sound. After effectDuration more seconds, SkillPass2 restores the material and
 * shadow, pops the effect again and lifts the blocks. One second after that, FinishSkill resets
 * everything.
 */
using UnityEngine;

public class NetGhostEmperorSpiritForm : MonoBehaviour {
	
	private enum SkillState {Activation, SkillPass1, SkillPass2, Finished};
	
	/// <summary>
	/// Worked example with effectDuration[level] = 3: SkillPass1 runs at 1 s, SkillPass2 at 4 s and
	/// FinishSkill at 5 s.
	/// </summary>
	private const float activationTime = 1.0f;
	
	private float timeInSkill = 0.0f;
	
	private NetSkill skill;
	private NetSkillPosition skillPosition;
	private NetSkillTargets skillTargets;
	
	private bool didEffect = false;
	
	/// <summary>
	/// One duration per level, read with skill.indexLevel.
	/// </summary>
	public float[] effectDuration;
	
	public float[] cooldown;
	
	public Transform spriteEffect;
	
	/// <summary>
	/// Indexed by the hero's skinIndex, so it needs one spirit material per skin.
	/// </summary>
	public Material[] spiritMaterial;
	
	private Transform myTransform;
	
	private Transform spriteEffectPivot;
	
	private Animation heroAnimation;
	
	private Material standardMaterial;
	
	private Renderer shadow;
	
	private Vector3 disposePosition;
	
	private bool isUsed = false;
	
	private bool bStarted = false;
	
	private SkillState state;
	
	
	private void StartMe() 
	{
		if (bStarted) return;
		disposePosition = new Vector3(5000, -5000, 5000);
		myTransform = transform;

		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();
		skill = GetComponent<NetSkill>();
		
		heroAnimation = skill.hero.transform.FindChild("Graphics").GetComponent<Animation>();
		
		shadow = skill.heroAttributes.shadow;
		// The material is captured once, here. SkillPass2 restores this captured material, not
		// whatever the skin holds at that moment.
		standardMaterial = skill.heroAttributes.skins[skill.heroAttributes.skinIndex].skinMaterial;
		
		// The effect waits far off-screen until it is used.
		spriteEffect.position = disposePosition;
		spriteEffectPivot = spriteEffect.FindChild("Pivot");
		
		bStarted = true;
	}
	
	
	public void ActivateSkill(int indexSkill) 
	{
		
		if (isUsed) return;
		if (indexSkill != skill.indexSkill) return;
		
		if (skill.heroAttributes.isPlayer) {
			skill.hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
		}
		
		isUsed = true;
		timeInSkill = 0.0f;
		skillPosition.SetPositions();
		
		state = SkillState.Activation;
		
		heroAnimation.CrossFade("skill3");
		spriteEffect.parent = heroAnimation.transform;
		spriteEffect.localPosition = Vector3.zero;
		spriteEffect.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);
		// Grows the pivot from zero to double size over 0.3 s through UpdateEffectScale. On
		// completion, DismissEffect shrinks it back over another 0.3 s.
		iTween.ValueTo(gameObject, iTween.Hash("from", Vector3.zero, "to", Vector3.one*2f, "time", 0.3f, "onupdate", "UpdateEffectScale", "oncomplete", "DismissEffect", "easetype", iTween.EaseType.linear));

		if (skill.sounds[0] != null) 
		{			
			AudioManager.instance.Play(skill.heroAttributes.soundEffect, skill.sounds[0], false);
		}
		
		// Skills stay disabled and the hero stays invincible from activation until SkillPass2, or
		// until ResetScript.
		skill.heroAttributes.disableSkills = true;
		skill.heroAttributes.isInvincible = true;
		skill.hero.SendMessage("DeactivateMovementParticles", SendMessageOptions.DontRequireReceiver);
		
		skill.heroAttributes.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
	}
	
	private void SkillPass1() 
	{
		state = SkillState.SkillPass1;
		// Switches the current skin to the spirit material that matches the skin index.
		skill.heroAttributes.skins[skill.heroAttributes.skinIndex].SwitchMaterial(spiritMaterial[skill.heroAttributes.skinIndex]);
		shadow.enabled = false;
		
		// Only the server applies the buff, so clients see the visuals without applying gameplay
		// effects.
		if (uLink.Network.isServer) {
			skill.ApplyEffectBuff();
		}
		
		if (skill.sounds[1] != null) 
		{			
			// This sound plays on the skill position's audio source, and Update stops it when
			// SkillPass2 begins.
			AudioManager.instance.Play(skillPosition.audio, skill.sounds[1], true);
		}
	}
	
	private void SkillPass2() 
	{
		state = SkillState.SkillPass2;
		
		skill.heroAttributes.skins[skill.heroAttributes.skinIndex].SwitchMaterial(standardMaterial);
		
		shadow.enabled = true;
		
		iTween.ValueTo(gameObject, iTween.Hash("from", Vector3.zero, "to", Vector3.one*2f, "time", 0.3f, "onupdate", "UpdateEffectScale", "oncomplete", "DismissEffect", "easetype", iTween.EaseType.linear));
		spriteEffect.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);
		
		skill.heroAttributes.disableSkills = false;
		skill.heroAttributes.isInvincible = false;
	}
	
	private void FinishSkill() 
	{
		state = SkillState.Finished;
		print ("FINISHED");
		ResetScript();
	}
	
	private void Update() 
	{
		if (isUsed) 
		{	
			timeInSkill += Time.deltaTime;
			
			if (state == SkillState.Activation && timeInSkill >= activationTime) {
				skill.exitSkillState = true;
				SkillPass1();
			}
			
			// Reads effectDuration with the current level, so the spirit phase length changes with
			// the skill level.
			if (state == SkillState.SkillPass1 && timeInSkill >= activationTime + effectDuration[skill.indexLevel]) {
				SkillPass2();
				AudioManager.instance.Stop(skillPosition.audio, false, true, 0.5f);
			}
			
			// The extra 1.0 s leaves time for the effect's second pop before the reset.
			if (state == SkillState.SkillPass2 && timeInSkill >= activationTime + effectDuration[skill.indexLevel] + 1.0f) {
				FinishSkill();
			}
		}
	}
	
	private void UpdateEffectScale(Vector3 newScale) 
	{
		spriteEffectPivot.localScale = newScale;
	}
	
	private void DismissEffect() 
	{
		// Shrinks from whatever scale the grow tween reached down to zero, with no completion
		// callback, which ends the chain.
		iTween.ValueTo(gameObject, iTween.Hash("from", spriteEffectPivot.localScale, "to", Vector3.zero, "time", 0.3f, "onupdate", "UpdateEffectScale", "easetype", iTween.EaseType.linear));
	}
	
	/// <summary>
	/// This clears the invincibility and skill-block flags again, so they are cleared even if the
	/// skill ends without passing through SkillPass2.
	/// </summary>
	private void ResetScript() 
	{
		if (isUsed) {
			skill.heroAttributes.disableSkills = false;
			AudioManager.instance.Stop(skill.heroAttributes.soundEffect, false);
			skill.hero.SendMessage("ActivateMovementParticles", SendMessageOptions.DontRequireReceiver);
			print ("RESETED");
			skill.heroAttributes.isInvincible = false;
			// Detaches the effect from the hero before parking it, so it no longer follows the
			// hero.
			spriteEffect.parent = null;
			spriteEffect.position = disposePosition;
			timeInSkill = 0.0f;
			myTransform.position = disposePosition;

			skill.ResetScriptz();
			
			isUsed = false;
		}
		else {
			// Reached only when the skill is not in use, and reports a failure to the NetSkill.
			skill.FailSKill();
		}
	}
	
}
