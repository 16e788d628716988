/*
 * Relays a ghost's opponent across the network: OpponentRPC sends the opponent's view ID to other
 * peers, and their SetOpponentGhost retargets the child ghost at it.
 */
using UnityEngine;
using uLink;

public class NetGhostWrapper : MonoBehaviour 
{
	private uLink.NetworkView nv;
	
	void Start()
	{
		nv = GetComponent<uLinkNetworkView>();
	}

    [RPC]
    public void SetOpponentGhost(uLink.NetworkViewID id) {
        GameObject opponent = uLink.NetworkView.Find(id).gameObject;
        GetComponentInChildren<NetGhostEmperorEternalArmy>().SetCurTarget(opponent.transform);
    }

    public void OpponentRPC(GameObject opponent) {
        // Depends on Start having run first, since nv is only assigned there.
        nv.RPC("SetOpponentGhost", uLink.RPCMode.Others, opponent.uLinkNetworkView().viewID);
    }
}
