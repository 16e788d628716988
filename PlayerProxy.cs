/*
 * Represents a remote player's hero: it reads the shared initialData, applies skin and layers, and
 * registers itself as NetInputController's proxy. Skill and item objects fill local slots through
 * SetSkillSlot and SetItemSlot. The ProxyUse RPCs then trigger the NetSkill in a 0-based slot, so
 * that slot must be filled first.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class PlayerProxy : MonoBehaviour
{
	public PlayMakerFSM Fsm;

	private NetAttributesController _attributes;

	/// <summary>
	/// There are four skill slots and five item slots, and incoming indices must fall within these
	/// ranges.
	/// </summary>
	private GameObject[] skill = new GameObject[4];

	private GameObject[] items = new GameObject[5];

	private void uLink_OnNetworkInstantiate(uLink.NetworkMessageInfo info)
	{
		Color color = info.networkView.initialData.Read<Color>(new object[0]);
		string playerName = info.networkView.initialData.Read<string>(new object[0]);
		string layerStr = info.networkView.initialData.Read<string>(new object[0]);
		int indexSkin = info.networkView.initialData.Read<int>(new object[0]);
		this._attributes = base.GetComponent<NetAttributesController>();
		this._attributes.skinIndex = indexSkin;
		this._attributes.SetSkin();
		this._attributes.SetLayers(layerStr);
		NetInputController.instance.SetProxy(this._attributes);
	}

	[RPC]
	private void FSMEvent(byte eventName)
	{
	}

	[RPC]
	private void ProxyUseSkill(int index)
	{
		this.skill[index].GetComponent<NetSkill>().UseSkill(index);
	}

	[RPC]
	private void ProxyUseItem(int index)
	{
		this.items[index].GetComponent<NetSkill>().UseItem(index);
	}

	[RPC]
	public void SetNetIntRPC(byte name, int intValue)
	{
	}

	[RPC]
	public void FailSkill(int i)
	{
	}

	[RPC]
	public void FailItem(int i)
	{
	}

	public void SetSkillSlot(int i, GameObject go)
	{
		NetSkill componentInChildren = go.GetComponentInChildren<NetSkill>();
		componentInChildren.hero = base.gameObject;
		// The NetSkill's isItem flag decides the array, so an item passed here lands in items and
		// is not registered with NetSkillController.
		if (componentInChildren.isItem)
		{
			this.items[i] = componentInChildren.gameObject;
			this.items[i].transform.position = base.gameObject.transform.position;
		}
		else
		{
			this.skill[i] = componentInChildren.gameObject;
			base.GetComponent<NetSkillController>().skill[i] = this.skill[i];
			this.skill[i].transform.position = base.gameObject.transform.position;
		}
		go.BroadcastMessage("StartMe", SendMessageOptions.DontRequireReceiver);
	}

	public void SetItemSlot(int i, GameObject go)
	{
		this.items[i] = go;
		// The slot ends up holding the child that carries NetSkill, while StartMe still reaches
		// the whole hierarchy of the passed object.
		NetSkill component = this.items[i].GetComponentInChildren<NetSkill>();
		this.items[i] = component.gameObject;
		base.GetComponent<NetSkillController>().items[i] = this.items[i];
		this.items[i].GetComponentInChildren<NetSkill>().hero = base.gameObject;
		this.items[i].transform.position = base.gameObject.transform.position;
		go.BroadcastMessage("StartMe", SendMessageOptions.DontRequireReceiver);
	}
}
