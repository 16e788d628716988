/*
 * Relays target changes for a child MindEaterHiveMind to the other peers. SetTargetRPC and
 * UnsetTargetRPC send the target's network view ID. On receipt, the OnClient methods look the ID
 * up to get the object again and pass its transform on with SendMessage. Start caches the network
 * view that the senders need.
 */
using UnityEngine;
using uLink;

public class NetHiveMindWrapper : MonoBehaviour {

	uLink.NetworkView nv;
	
	// Use this for initialization
	void Start () {
		nv = GetComponent<uLinkNetworkView>();
	}
	
	[UnityEngine.RPC()]
	public void SetTargetOnClient(uLink.NetworkViewID id)
	{
		// The target must have a network view that every peer can find, or this lookup has nothing
		// to return.
		GameObject target = uLink.NetworkView.Find(id).gameObject;
		GetComponentInChildren<MindEaterHiveMind>().SendMessage("SetTarget", target.transform);
	}
	
	[UnityEngine.RPC()]
	public void UnsetTargetOnClient(uLink.NetworkViewID id)
	{
		GameObject target = uLink.NetworkView.Find(id).gameObject;
		GetComponentInChildren<MindEaterHiveMind>().SendMessage("UnsetTarget", target.transform);
		
	}
	
	public void SetTargetRPC(GameObject target)
	{
		nv.RPC("SetTargetOnClient",uLink.RPCMode.Others,target.uLinkNetworkView().viewID);
	}
	
	public void UnsetTargetRPC(GameObject target)
	{
		nv.RPC("UnsetTargetOnClient",uLink.RPCMode.Others,target.uLinkNetworkView().viewID);
	}
}
