/*
 * Receiving peers resolve the target's network view ID and pass its object and the target count to
 * the child chakram component.
 */
using UnityEngine;
using uLink;

public class NetPillbugWrapper : MonoBehaviour 
{
	private uLink.NetworkView nv;
	
	void Start()
	{
		nv = GetComponent<uLinkNetworkView>();
	}


    [RPC]
    public void MultTargets(uLink.NetworkViewID target, int numTargets) {
        GetComponentInChildren<NetPillbugChakram>().SetTargets(uLink.NetworkView.Find(target).gameObject, numTargets);
    }
}
