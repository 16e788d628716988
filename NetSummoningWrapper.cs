/*
 * Relays summoning target positions over the network: SetProxyTargetRPC sends both vectors to
 * every other peer through the cached network view, and the receiving RPC passes them to the child
 * NetSQSummoning.
 */
using UnityEngine;
using uLink;

public class NetSummoningWrapper : MonoBehaviour {
    private uLink.NetworkView nv;
	
	void Start () {
        nv = GetComponent<uLinkNetworkView>();
	}

    [UnityEngine.RPC]
    public void SetProxyTarget(Vector3 proxyOpponentPosition, Vector3 targetPosition) {
        GetComponentInChildren<NetSQSummoning>().SetTargetOnProxy(proxyOpponentPosition, targetPosition);
    }

    public void SetProxyTargetRPC(Vector3 proxyOpponentPosition, Vector3 targetPosition) {
        nv.RPC("SetProxyTarget", uLink.RPCMode.Others, proxyOpponentPosition, targetPosition);
    }
}
