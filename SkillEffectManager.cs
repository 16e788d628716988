using UnityEngine;

/// <summary>
/// Sits on a skill object and lets its script apply one of the skill's effects on its own, where
/// NetSkill's Apply methods run them all. Left empty in the inspector it holds the NetSkillEffects
/// under it, in hierarchy order.
/// </summary>
public class SkillEffectManager : MonoBehaviour {
	public NetSkillEffect[] netSkillEffects;

	void Awake() {
		if(netSkillEffects == null || netSkillEffects.Length == 0)
			netSkillEffects = GetComponentsInChildren<NetSkillEffect>();
	}
}
