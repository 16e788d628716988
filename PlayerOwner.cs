/*
 * Sets up the locally owned hero on instantiation. It reads the shared initialData sequence,
 * applies skin and layers, hands the object to the input manager, moves the main camera onto it,
 * starts the store and shows a waiting message. Later RPCs start the match, place FSM target
 * objects, and fail skills or items by 0-based slot.
 */
using System;
using HutongGames.PlayMaker;
using UnityEngine;

public class PlayerOwner : uLink.MonoBehaviour
{
	public PlayMakerFSM Fsm;

	public NetInteraction_Chase interaction_Chase;

	private NetAttributesController _attributes;

	private bool allPlayers;

	private void uLink_OnNetworkInstantiate(uLink.NetworkMessageInfo info)
	{
		Color color = info.networkView.initialData.Read<Color>(new object[0]);
		string playerName = info.networkView.initialData.Read<string>(new object[0]);
		string layer = info.networkView.initialData.Read<string>(new object[0]);
		int indexSkin = info.networkView.initialData.Read<int>(new object[0]);
		GameObject inputManager = GameObject.Find("InputManager");
		this._attributes = base.GetComponent<NetAttributesController>();
		this._attributes.skinIndex = indexSkin;
		this._attributes.SetSkin();
		this._attributes.SetLayers(layer);
		inputManager.GetComponent<NetInputController>().SetObject(base.gameObject, base.GetComponent<NetFSMWrapper>());
		Camera.main.transform.position = base.transform.position;
		MultiPlayerStoreManager.instance.StartStore();
		if (KeepOnSceneMultiplayer.instance != null)
		{
			KeepOnSceneMultiplayer.instance.loadingText.Text = Strings.MULTIPLAYER_WAITING_FOR_OTHER_PLAYERS;
		}
	}

	[RPC]
	private void CanStartMatch()
	{
		(UnityEngine.Object.FindObjectOfType(typeof(NetAIStats)) as NetAIStats).OnStartMatch();
	}

	[RPC]
	private void SetTarget(string targetName, Vector3 targetPos)
	{
		// Each named FSM variable gets its own GameObject on first use, and that object is
		// repositioned on every later call.
		GameObject target = this.Fsm.Fsm.GetFsmGameObject(targetName).Value;
		if (target == null)
		{
			target = new GameObject();
			this.Fsm.Fsm.GetFsmGameObject(targetName).Value = target;
		}
		target.transform.position = targetPos;
	}

	[RPC]
	private void FailSkill(int i)
	{
		Debug.Log("Executing RPC FailSkill");
		this._attributes.GetComponent<NetSkillController>().skill[i].GetComponent<NetSkill>().FailSKill();
	}

	[RPC]
	private void FailItem(int i)
	{
		Debug.Log("Executing RPC FailItem");
		this._attributes.skillController.items[i].GetComponent<NetSkill>().FailSKill();
	}
}
