using UnityEngine;

/// <summary>
/// A side's nexus (tag "Nexus", layer BlueStructures or RedStructures). It registers with the scene
/// (NetSceneInitializer.SetNexus). On the server it falls when its health runs out, or when the
/// game server destroys it because its side has no player left; either way the other side wins
/// the match, and the clients are told.
/// </summary>
public class NetNexus : uLink.MonoBehaviour
{
	private NetAttributesController attributes;

	private bool destroyed;

	private void Start()
	{
		attributes = GetComponent<NetAttributesController>();
		if (NetSceneInitializer.instance != null)
			NetSceneInitializer.instance.SetNexus(this, gameObject.layer);
	}

	private void Update()
	{
		if (!destroyed && uLink.Network.isServer && attributes != null && attributes.bAwakened && attributes.hpCurrent <= 0)
			DestroyNexus();
	}

	public void DestroyNexus()
	{
		if (destroyed)
			return;
		destroyed = true;
		bool blueWins = gameObject.layer != LayerMask.NameToLayer("BlueStructures");
		if (uLink.Network.isServer)
		{
			if (attributes != null && attributes.hpCurrent > 0)
				attributes.SetCurrentHealth(-attributes.hpCurrent, -1, true, true);
			NetAIStats aiStats = FindObjectOfType(typeof(NetAIStats)) as NetAIStats;
			if (aiStats != null)
				aiStats.SetMatchWin(LayerMask.NameToLayer(blueWins ? "BlueSide" : "RedSide"));
			networkView.RPC("NexusDestroyed", uLink.RPCMode.Others);
		}
		if (NetSceneInitializer.instance != null)
			NetSceneInitializer.instance.OnMatchOver();
		if (PostMatchMP.instance != null)
			PostMatchMP.instance.EndMatch(blueWins);
	}

	[RPC]
	private void NexusDestroyed()
	{
		DestroyNexus();
	}
}
