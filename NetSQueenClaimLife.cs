using UnityEngine;

/// <summary>
/// The SQ hero's Claim Life as the other peers see it: the server picks the target, and
/// NetClaimLifeWrapper hands it here, where the skill's drain effect is put on the target's body
/// and switched on.
/// </summary>
public class NetSQueenClaimLife : MonoBehaviour {
	public Transform drainEffect;

	public void SetTargetClient(Transform target) {
		drainEffect.parent = target.GetComponent<NetAttributesController>().PivotRip;
		drainEffect.localPosition = Vector3.zero;
		drainEffect.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);
	}
}
