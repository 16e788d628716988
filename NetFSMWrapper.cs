/*
 * Bridges a PlayMaker state machine across the network. Events and variables are sent by their
 * position in the FSM's Events, BoolVariables or IntVariables arrays, packed into a byte, and
 * turned back into names on the receiving side, so both peers need FSMs whose lists match in
 * content and order. The server broadcasts events and pushes variable values, and a proxy asks the
 * server to fire an event. The remaining methods forward chase and target choices to RPCs handled
 * on the server.
 */
using UnityEngine;

[RequireComponent(typeof(uLinkNetworkView))]
[RequireComponent(typeof(PlayMakerFSM))]
public class NetFSMWrapper : uLink.MonoBehaviour
{
	private PlayMakerFSM behavior;

	private void Start()
	{
		this.behavior = base.GetComponent<PlayMakerFSM>();
	}

	public void NetEvent(string eventName)
	{
		byte eventIdx = 0;
		// The scan keeps the last matching index. An unknown name leaves index 0, so the first
		// event in the list is sent instead.
		for (byte i = 0; i < this.behavior.Fsm.Events.Length; i += 1)
		{
			if (this.behavior.Fsm.Events[(int)i].Name == eventName)
			{
				eventIdx = i;
			}
		}
		// Only the server and a proxy send anything. The server fires the event on every peer,
		// while a proxy sends it to the server through Eventz.
		if (base.networkView.role == uLink.NetworkRole.Server)
		{
			base.networkView.RPC("FSMEvent", uLink.RPCMode.All, new object[]
			{
				eventIdx
			});
		}
		else if (base.networkView.role == uLink.NetworkRole.Proxy)
		{
			base.networkView.RPC("Eventz", uLink.RPCMode.Server, new object[]
			{
				eventIdx
			});
		}
	}

	[RPC]
	public void FSMEvent(byte eventIdx)
	{
		// The receiver maps the byte back to a name through its own Events array.
		this.behavior.Fsm.Event(this.behavior.Fsm.Events[(int)eventIdx].Name);
		if (this.behavior.Fsm.Events[(int)eventIdx].Name == "ZeroHP" && uLink.Network.isClient && base.GetComponent<NetAttributesController>().isPlayer)
		{
			NetInputController.instance.feedbackDeath.renderer.material.color = new Color(0f, 0f, 0f, 0.5f);
			NetInputController.instance.feedbackDeath.enabled = true;
			base.GetComponent<NetAttributesController>().SetClientDeadTime();
			base.GetComponent<NetAttributesController>().isDead = true;
		}
	}

	[RPC]
	public void SetNetBoolRPC(byte boolIdx, bool boolean)
	{
		this.behavior.Fsm.GetFsmBool(this.behavior.Fsm.Variables.BoolVariables[(int)boolIdx].Name).Value = boolean;
	}

	public void SetNetBool(string boolName, bool boolean)
	{
		byte boolIdx = 0;
		for (byte i = 0; i < this.behavior.Fsm.Variables.BoolVariables.Length; i += 1)
		{
			if (this.behavior.Fsm.Variables.BoolVariables[(int)i].Name == boolName)
			{
				boolIdx = i;
			}
		}
		// Bools go only to the owning client, and only from the server while that owner is
		// connected.
		if (base.networkView.role == uLink.NetworkRole.Server && base.networkView.owner.isConnected)
		{
			base.networkView.RPC("SetNetBoolRPC", uLink.RPCMode.Owner, new object[]
			{
				boolIdx,
				boolean
			});
		}
	}

	[RPC]
	public void SetNetIntRPC(byte intIdx, int intValue)
	{
		this.behavior.Fsm.GetFsmInt(this.behavior.Fsm.Variables.IntVariables[(int)intIdx].Name).Value = intValue;
	}

	public void SetNetInt(string intName, int intValue)
	{
		byte intIdx = 0;
		for (byte i = 0; i < this.behavior.Fsm.Variables.IntVariables.Length; i += 1)
		{
			if (this.behavior.Fsm.Variables.IntVariables[(int)i].Name == intName)
			{
				intIdx = i;
			}
		}
		// Unlike bools, ints go to every other peer.
		if (uLink.Network.isServer)
		{
			base.networkView.RPC("SetNetIntRPC", uLink.RPCMode.Others, new object[]
			{
				intIdx,
				intValue
			});
		}
	}

	/// <summary>
	/// Only x and z travel. The server receives the target on the ground plane.
	/// </summary>
	public void SetChaseOnServer(Vector3 targetPos)
	{
		base.networkView.RPC("SetChase", uLink.RPCMode.Server, new object[]
		{
			targetPos.x,
			targetPos.z
		});
	}

	public void NetSetChaseTarget(uLink.NetworkViewID id)
	{
		base.networkView.RPC("SetChaseTargetFromClient", uLink.RPCMode.Server, new object[]
		{
			id
		});
	}

	public void SetTarget(uLink.NetworkViewID id)
	{
		base.networkView.RPC("SetTarget", uLink.RPCMode.Server, new object[]
		{
			id
		});
	}

	public void SetNetOpponent(GameObject opp)
	{
		if (opp != null && base.networkView != null && opp.uLinkNetworkView() != null)
		{
			base.networkView.RPC("SetOpponent", uLink.RPCMode.Server, new object[]
			{
				opp.uLinkNetworkView().viewID
			});
		}
	}

	public void SetNetChaseOpponent(uLink.NetworkViewID id)
	{
		base.networkView.RPC("SetChaseOpponent", uLink.RPCMode.Server, new object[]
		{
			id
		});
	}
}
