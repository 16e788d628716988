/*
 * Sends a target point to every other peer, where SetProxyTarget hands it to the child
 * NetPaladinEagleFlight component.
 */
using uLink;
using UnityEngine;

public class NetEagleFlightWrapper : MonoBehaviour 
{
	uLink.NetworkView nv;

	void Start()
	{
		nv = GetComponent<uLink.NetworkView>();
	}


	[RPC]
	public void SetProxyTarget(Vector3 target)
	{
        GetComponentInChildren<NetPaladinEagleFlight>().SetTargetOnProxy(target);
	}

	public void SetProxyTargetRPC(Vector3 target)
	{
        nv.RPC("SetProxyTarget", uLink.RPCMode.Others, target);
	}
}
