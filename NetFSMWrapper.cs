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
		byte b = 0;
		for (byte b2 = 0; b2 < this.behavior.Fsm.Events.Length; b2 += 1)
		{
			if (this.behavior.Fsm.Events[(int)b2].Name == eventName)
			{
				b = b2;
			}
		}
		if (base.networkView.role == uLink.NetworkRole.Server)
		{
			base.networkView.RPC("FSMEvent", uLink.RPCMode.All, new object[]
			{
				b
			});
		}
		else if (base.networkView.role == uLink.NetworkRole.Proxy)
		{
			base.networkView.RPC("Eventz", uLink.RPCMode.Server, new object[]
			{
				b
			});
		}
	}

	[RPC]
	public void FSMEvent(byte eventIdx)
	{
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
		byte b = 0;
		for (byte b2 = 0; b2 < this.behavior.Fsm.Variables.BoolVariables.Length; b2 += 1)
		{
			if (this.behavior.Fsm.Variables.BoolVariables[(int)b2].Name == boolName)
			{
				b = b2;
			}
		}
		if (base.networkView.role == uLink.NetworkRole.Server && base.networkView.owner.isConnected)
		{
			base.networkView.RPC("SetNetBoolRPC", uLink.RPCMode.Owner, new object[]
			{
				b,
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
		byte b = 0;
		for (byte b2 = 0; b2 < this.behavior.Fsm.Variables.IntVariables.Length; b2 += 1)
		{
			if (this.behavior.Fsm.Variables.IntVariables[(int)b2].Name == intName)
			{
				b = b2;
			}
		}
		if (uLink.Network.isServer)
		{
			base.networkView.RPC("SetNetIntRPC", uLink.RPCMode.Others, new object[]
			{
				b,
				intValue
			});
		}
	}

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
