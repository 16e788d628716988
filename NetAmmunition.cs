using UnityEngine;

/// <summary>
/// A pooled projectile of a ranged unit or tower. Shoot sends it from the origin to the target at
/// speed; on arrival the server deals the damage it carries (negative, as SetCurrentHealth takes
/// it) in the name of the shooter's match index, and the projectile switches itself off. It does
/// not fire at a missing or dead target.
/// </summary>
public class NetAmmunition : MonoBehaviour {
	public float speed = 20f;

	private Transform target;
	private float damage;
	private int aggressorIndex;

	public bool Shoot(Vector3 origin, Transform target, float damage, int aggressorIndex) {
		if(target == null || target.gameObject.layer == LayerMask.NameToLayer("Morto"))
			return false;
		this.target = target;
		this.damage = damage;
		this.aggressorIndex = aggressorIndex;
		transform.position = origin;
		transform.LookAt(target);
		return true;
	}

	void Update() {
		if(target == null)
			return;
		float step = speed * Time.deltaTime;
		if(Vector3.Distance(transform.position, target.position) > step) {
			transform.LookAt(target);
			transform.position = Vector3.MoveTowards(transform.position, target.position, step);
			return;
		}
		NetAttributesController victim = target.GetComponent<NetAttributesController>();
		target = null;
		if(uLink.Network.isServer && damage != 0 && victim != null)
			victim.SetCurrentHealth((int)damage, aggressorIndex, false, false);
		gameObject.SetActiveRecursively(false);
	}
}
