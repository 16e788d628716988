/*
 * Sends each target of a hornet nest skill to the other peers by its network view ID. On receipt,
 * SetTargetOnClient looks the ID up to get the object again and hands it to the child
 * NetSoultakerHornetNest.
 */
using UnityEngine;
using System.Collections.Generic;
using uLink;

public class NetHornetNestWrapper : MonoBehaviour {

	uLink.NetworkView nv;
	
	// Use this for initialization
	void Start () {
		nv = GetComponent<uLinkNetworkView>();
	}
	
	[UnityEngine.RPC()]
	public void SetTargetOnClient(uLink.NetworkViewID viewID)
	{
		GameObject target = uLink.NetworkView.Find(viewID).gameObject;
		GetComponentInChildren<NetSoultakerHornetNest>().SetTargetClient(target);
	}
	
	public void SetTargetRPC(List<GameObject> targets)
	{
		// Sends one RPC for each target in the list.
		foreach(GameObject target in targets)
		{
			nv.RPC("SetTargetOnClient",uLink.RPCMode.Others,target.uLinkNetworkView().viewID);
		}
	}
	
}
