/*
 * Sends a target to other peers over uLink: SetTargetRPC sends the target's view ID, and each
 * receiver looks up that view and passes its transform to its NetSQueenClaimLife child.
 */
using UnityEngine;

public class NetClaimLifeWrapper : MonoBehaviour {
	uLink.NetworkView nv;
	
	void Start () {
		nv = GetComponent<uLinkNetworkView>();
	}
	
	[RPC]
	public void SetTargetOnClient (uLink.NetworkViewID id) {
		GameObject gameObject = uLink.NetworkView.Find(id).gameObject;
		GetComponentInChildren<NetSQueenClaimLife>().SetTargetClient(gameObject.transform);
	}
	
	public void SetTargetRPC (GameObject target) {
		uLink.NetworkView networkView = target.uLinkNetworkView();
		nv.RPC("SetTargetOnClient", uLink.RPCMode.Others, networkView.viewID);
	}
}
