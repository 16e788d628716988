/*
 * Relays a chosen target to the other peers: SetTargetRPC sends the target's network view ID to
 * Others, and SetTargetOnClient looks that ID up and hands its transform to the child
 * NetDarkElfPoisonBolt.
 */
using UnityEngine;

public class NetPoisonBoltWrapper : MonoBehaviour
{
    private uLink.NetworkView nv;

    private void Start()
    {
        this.nv = base.GetComponent<uLinkNetworkView>();
    }

    [RPC]
    public void SetTargetOnClient(uLink.NetworkViewID id)
    {
        GameObject gameObject = uLink.NetworkView.Find(id).gameObject;
        base.GetComponentInChildren<NetDarkElfPoisonBolt>().SetTargetClient(gameObject.transform);
    }

    public void SetTargetRPC(GameObject target)
    {
        this.nv.RPC<uLink.NetworkViewID>("SetTargetOnClient", uLink.RPCMode.Others, target.uLinkNetworkView().viewID);
    }
}
