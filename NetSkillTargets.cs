using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The skill's trigger volume, on the skill-position child beside NetSkillPosition. Where effects
/// are decided (the server, or a game with no network) it knows the units inside it, and while
/// armed by SetCanUseSkill it takes them (those already inside at once, as a skill may arm it and
/// apply its effects in one step): it keeps NetSkill.redTeam/blueTeam, which the skill's
/// NetSkillEffects read, tells the skill object SetTarget/UnsetTarget(Transform) and
/// SetArmyTarget/UnsetArmyTarget(Collider), and for Stay skills brings each unit in and out of the
/// effects' radius.
/// </summary>
public class NetSkillTargets : MonoBehaviour {

	private NetSkill skill;
	private NetSkill.typeSkill skillType;
	private bool canUseSkill = false;
	private List<GameObject> inside = new List<GameObject>();
	private List<GameObject> taken = new List<GameObject>();
	private int blueSideLayer, redSideLayer;

	void Awake() {
		blueSideLayer = LayerMask.NameToLayer("BlueSide");
		redSideLayer = LayerMask.NameToLayer("RedSide");
	}

	// Found on first use, so either of the two may be awoken first.
	private void FindSkill() {
		if(skill == null) {
			skill = transform.parent.GetComponent<NetSkill>();
			if(skill.redTeam == null)
				skill.redTeam = new List<GameObject>();
			if(skill.blueTeam == null)
				skill.blueTeam = new List<GameObject>();
		}
	}

	public void SetSkillType(NetSkill.typeSkill type) {
		skillType = type;
	}

	// The volume collects by layer, so the aimed target and the hero need no keeping here.
	public void SetTargets(GameObject target, GameObject hero) {
	}

	public void SetCanUseSkill(bool canUse) {
		canUseSkill = canUse;
		if(canUse) {
			foreach(GameObject unit in inside.ToArray())
				Take(unit);
		}
	}

	public void ResetScript() {
		canUseSkill = false;
		FindSkill();
		if(skillType == NetSkill.typeSkill.Stay) {
			foreach(GameObject unit in taken) {
				if(unit != null)
					skill.OutOfRadius(unit);
			}
		}
		taken.Clear();
	}

	public List<GameObject> GetEnemyTargets(int heroLayer) {
		return Units(heroLayer == blueSideLayer ? redSideLayer : blueSideLayer);
	}

	public List<GameObject> GetAllyTargets(int heroLayer) {
		return Units(heroLayer);
	}

	// A copy, so callers may sort or empty it.
	private List<GameObject> Units(int layer) {
		List<GameObject> units = new List<GameObject>();
		foreach(GameObject unit in taken) {
			if(unit != null && unit.layer == layer)
				units.Add(unit);
		}
		return units;
	}

	void OnTriggerEnter(Collider other) {
		Enter(other);
	}

	// Units already inside when the volume is armed are taken on the next physics step.
	void OnTriggerStay(Collider other) {
		Enter(other);
	}

	void OnTriggerExit(Collider other) {
		GameObject unit = other.gameObject;
		inside.Remove(unit);
		if(!taken.Remove(unit))
			return;
		FindSkill();
		skill.redTeam.Remove(unit);
		skill.blueTeam.Remove(unit);
		if(skillType == NetSkill.typeSkill.Stay)
			skill.OutOfRadius(unit);
		skill.gameObject.SendMessage("UnsetTarget", unit.transform, SendMessageOptions.DontRequireReceiver);
		skill.gameObject.SendMessage("UnsetArmyTarget", other, SendMessageOptions.DontRequireReceiver);
	}

	private void Enter(Collider other) {
		if(uLink.Network.isClient)
			return;
		GameObject unit = other.gameObject;
		if(inside.Contains(unit) || unit.GetComponent<NetAttributesController>() == null || (unit.layer != redSideLayer && unit.layer != blueSideLayer))
			return;
		inside.Add(unit);
		if(canUseSkill)
			Take(unit);
	}

	private void Take(GameObject unit) {
		if(unit == null || taken.Contains(unit))
			return;
		FindSkill();
		if(unit.layer == redSideLayer)
			skill.redTeam.Add(unit);
		else
			skill.blueTeam.Add(unit);
		taken.Add(unit);
		if(skillType == NetSkill.typeSkill.Stay)
			skill.InsideRadius(unit);
		skill.gameObject.SendMessage("SetTarget", unit.transform, SendMessageOptions.DontRequireReceiver);
		skill.gameObject.SendMessage("SetArmyTarget", unit.collider, SendMessageOptions.DontRequireReceiver);
	}
}
