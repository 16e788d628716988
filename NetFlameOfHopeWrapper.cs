/*
 * Mirrors target changes of the child NetPhoenixFlameOfHope to the other peers. SetTargetRPC and
 * UnsetTargetRPC send the target's view ID, and the matching handlers look that ID up and call the
 * component's client methods with its transform.
 */
using uLink;
using UnityEngine;

public class NetFlameOfHopeWrapper : MonoBehaviour 
{
	uLink.NetworkView nv;

	void Start()
	{
		nv = GetComponent<uLink.NetworkView>();
	}
	
	public void SetTargetRPC(GameObject target)
	{
        nv.RPC("SetTargetOnClient", uLink.RPCMode.Others, target.uLinkNetworkView().viewID);
	}


	public void UnsetTargetRPC(GameObject target)
	{
        nv.RPC("UnsetTargetOnClient", uLink.RPCMode.Others, target.uLinkNetworkView().viewID);
	}

	[RPC]
	public void SetTargetOnClient(uLink.NetworkViewID id)
	{
        GameObject obj = uLink.NetworkView.Find(id).gameObject;
		GetComponentInChildren<NetPhoenixFlameOfHope>().SetTargetClient(obj.transform);
	}
	[RPC]
	public void UnsetTargetOnClient(uLink.NetworkViewID id)
	{
        GameObject obj = uLink.NetworkView.Find(id).gameObject;
		GetComponentInChildren<NetPhoenixFlameOfHope>().UnsetTargetClient(obj.transform);
	}
}
