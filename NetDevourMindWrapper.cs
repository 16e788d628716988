/*
 * Relays target changes for the child MindEaterDevourMind to the other peers. The Rpc methods send
 * the target's network view ID, and the receiving handlers resolve that ID back to an object and
 * forward its transform by SendMessage.
 */
using uLink;
using UnityEngine;

public class NetDevourMindWrapper : MonoBehaviour 
{
	uLink.NetworkView nv;

	void Start()
	{
        nv = GetComponent<uLink.NetworkView>();
	}
	


	[RPC]
	public void SetTargetOnClient(uLink.NetworkViewID id)
	{
		GameObject obj = uLink.NetworkView.Find(id).gameObject;
		GetComponentInChildren<MindEaterDevourMind>().SendMessage("SetTarget", obj.transform);
	}
	[RPC]
	public void UnsetTargetOnClient(uLink.NetworkViewID id)
	{
		GameObject obj = uLink.NetworkView.Find(id).gameObject;
		GetComponentInChildren<MindEaterDevourMind>().SendMessage("UnsetTarget", obj.transform);
	}

	public void SetTargetRPC(GameObject target)
	{
		nv.RPC("SetTargetOnClient",uLink.RPCMode.Others, target.uLinkNetworkView().viewID);
	}
	public void UnsetTargetRPC(GameObject target)
	{
		nv.RPC("UnsetTargetOnClient",uLink.RPCMode.Others, target.uLinkNetworkView().viewID);
	}
}
