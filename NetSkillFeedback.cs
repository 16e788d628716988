using UnityEngine;

/// <summary>
/// An aiming marker (area or line) that NetSkill copies, moves and shows while the player aims.
/// Its effect is its first child, the part NetSkill switches on and off.
/// </summary>
public class NetSkillFeedback : MonoBehaviour {
	public GameObject GetEffect() {
		return transform.GetChild(0).gameObject;
	}
}
