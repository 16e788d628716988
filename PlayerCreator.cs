/*
 * Sets up a networked hero when it is instantiated: places it at a team spawn, applies skin,
 * layers and stats, and reports it to GameServer's player count. RPCs then steer it by writing the
 * PlayMaker FSM's target and Opponent variables and firing FSM events. TryUseSkill and TryUseItem
 * check FSM and slot state before handing off to the skill controller. Cancelled anticipations are
 * relayed to other peers through FailSkill and FailItem.
 */
using System;
using HutongGames.PlayMaker;
using UnityEngine;

public class PlayerCreator : uLink.MonoBehaviour
{
	private const string IS_VALID = "isValid";

	private const string OPPONENT = "Opponent";

	private const string SET_CHASE = "SetChase";

	private const string TARGET = "target";

	private const string PLAYER_HERO = "PlayerHero";

	private const string SKILL = "Skill";

	private const string MOVE_TO_TARGET = "Move To Target";

	private const string TARGET_SET = "Target Set";

	private const string USE_SKILL = "UseSkill";

	private const string LEVELUP_SKILL = "IncreaseSkillLevel";

	private const float MAX_TIMEOUT = 30f;

	private const float MAX_TIME_WAIT = 10f;

	public PlayMakerFSM Fsm;

	public NetInteraction_Chase interaction_Chase;

	private NetAttributesController _attributes;

	private bool isStarted;

	private bool canStart;

	private float timeToStart;

	private float timeOut;

	private NetAIStats netAIStats;

	private void uLink_OnNetworkInstantiate(uLink.NetworkMessageInfo info)
	{
		GameObject spawn = null;
		GameServer server = GameObject.Find("server").GetComponent<GameServer>();
		this.netAIStats = GameObject.Find("AIStats").GetComponent<NetAIStats>();
		// initialData is read in a fixed order: Color, name, team string, then skin index. The
		// sender must write the same order, and PlayerOwner and PlayerProxy read it identically.
		Color color = info.networkView.initialData.Read<Color>(new object[0]);
		string playerName = info.networkView.initialData.Read<string>(new object[0]);
		string team = info.networkView.initialData.Read<string>(new object[0]);
		int indexSkin = info.networkView.initialData.Read<int>(new object[0]);
		int quantidadeBlue = 0;
		int quantidadeRed = 0;
		// Any team value other than exactly BlueSide goes to the red side. The spawn name appends
		// that side's connected count, so with two blue players already connected, BlueSpawn2 is
		// used.
		if (team == "BlueSide")
		{
			spawn = GameObject.Find("BlueSpawn" + server.connectedBluePlayers);
			// Only one counter becomes 1, so CheckTotalPlayers receives either (1,0) or (0,1) for
			// this player.
			quantidadeBlue = 1;
		}
		else
		{
			spawn = GameObject.Find("RedSpawn" + server.connectedRedPlayers);
			quantidadeRed = 1;
		}
		this._attributes = base.GetComponent<NetAttributesController>();
		this._attributes.spawnPoint = spawn.transform;
		base.GetComponent<PathAgentComponent>().FindPathManager();
		this._attributes.skinIndex = indexSkin;
		// The skin index is assigned before AwakeCharacter is broadcast, and the layers are set
		// before StartLayer, so receivers of those messages can read this player's values.
		base.BroadcastMessage("AwakeCharacter", SendMessageOptions.DontRequireReceiver);
		this._attributes.SetLayers(team);
		this._attributes.BroadcastMessage("StartLayer", SendMessageOptions.DontRequireReceiver);
		this.netAIStats.SetHero(this._attributes);
		NetHealthManager[] componentsInChildren = GameObject.Find("NexusETorres").GetComponentsInChildren<NetHealthManager>();
		foreach (NetHealthManager netHealthManager in componentsInChildren)
		{
			netHealthManager.tmpBarValue = -1f;
		}
		this.timeOut = 0f;
		server.CheckTotalPlayers(quantidadeBlue, quantidadeRed);
	}

	[RPC]
	private void AllCharSpawned()
	{
	}

	private void Update()
	{
	}

	[RPC]
	private void SetChaseOpponent(uLink.NetworkViewID id)
	{
		// Copies only the found object's position into the attributes' target object, then lets
		// the FSM react through the SetChase event.
		uLink.NetworkView view = uLink.NetworkView.Find(id);
		this._attributes.target.transform.position = view.transform.position;
		this.Fsm.Fsm.Event("SetChase");
	}

	[RPC]
	private void SetChase(float posX, float PosZ)
	{
		// The FSM target variable is reused across calls, and a GameObject is created only when it
		// is empty. Only X and Z come from the caller; Y is fixed at 0.
		GameObject target = this.Fsm.Fsm.GetFsmGameObject("target").Value;
		if (target == null)
		{
			target = new GameObject();
			this.Fsm.Fsm.GetFsmGameObject("target").Value = target;
		}
		target.transform.position = new Vector3(posX, 0f, PosZ);
		this.interaction_Chase.SetChaseTarget(target);
		// Target Set is held back while the FSM is already in Move To Target or Skill, so those
		// states are not restarted, but the chase target is still updated.
		if (this.Fsm.ActiveStateName != "Move To Target" && this.Fsm.Fsm.ActiveState.Name != "Skill")
		{
			this.Fsm.Fsm.Event("Target Set");
		}
	}

	[RPC]
	private void SetChaseTargetFromClient(uLink.NetworkViewID id)
	{
		uLink.NetworkView view = uLink.NetworkView.Find(id);
		this.interaction_Chase.SetChaseTarget(view.gameObject);
	}

	[RPC]
	private void SetTarget(uLink.NetworkViewID id)
	{
		uLink.NetworkView view = uLink.NetworkView.Find(id);
		this.Fsm.Fsm.GetFsmGameObject("target").Value = view.gameObject;
	}

	[RPC]
	private void SetOpponent(uLink.NetworkViewID nvView)
	{
		uLink.NetworkView view = uLink.NetworkView.Find(nvView);
		this.Fsm.Fsm.GetFsmGameObject("Opponent").Value = view.gameObject;
		// Confirms the new opponent back to this view's owner before switching the FSM into chase.
		base.GetComponent<uLink.NetworkView>().RPC("SetOpponentFeedback", uLink.RPCMode.Owner);
		this.Fsm.Fsm.Event("SetChase");
	}

	/// <summary>
	/// IndexSkill is 1-based. The checks run in this order: skills disabled, Stun or Skill state,
	/// Skill Anticipation (cancels every anticipating skill and stops), ChaseSkill (cancels and
	/// stops), range, then the slot must not be Using or InCooldown. If any of slots 0 to 3 is
	/// still anticipating, it is failed locally and on other peers and nothing is cast; otherwise a
	/// Ready slot is used.
	/// </summary>
	[RPC]
	private void TryUseSkill(int IndexSkill)
	{
		if (this._attributes.disableSkills)
		{
			return;
		}
		if (this.Fsm.ActiveStateName == "Stun" || this.Fsm.ActiveStateName == "Skill")
		{
			return;
		}
		if (this.Fsm.ActiveStateName == "Skill Anticipation")
		{
			this.Fsm.Fsm.Event("OnFailSkill");
			for (int i = 0; i < this._attributes.skillController.skillState.Length; i++)
			{
				if ((UnityEngine.Object)this._attributes.skillController.skill[i] != (UnityEngine.Object)null && this._attributes.skillController.skillState[i] == NetSkillController.state.Anticipation)
				{
					this._attributes.skillController.skill[i].transform.parent.GetComponent<NetSkillWrapper>().FailSkillClient();
					this._attributes.skillController.skill[i].GetComponent<NetSkill>().FailSKill();
				}
			}
			return;
		}
		if (this.Fsm.ActiveStateName == "ChaseSkill")
		{
			this.Fsm.Fsm.Event("OnSkillCancel");
			return;
		}
		// The index is checked against both arrays. With 4 slots, 1 to 4 pass and map to indices 0
		// to 3, while 0 or 5 return.
		if (IndexSkill < 1 || IndexSkill > this._attributes.skillController.skillState.Length || IndexSkill > this._attributes.skillController.skill.Length)
		{
			return;
		}
		if (this._attributes.skillController.skillState[IndexSkill - 1] == NetSkillController.state.Using || this._attributes.skillController.skillState[IndexSkill - 1] == NetSkillController.state.InCooldown)
		{
			return;
		}
		if (this._attributes.returningToAltar)
		{
			this._attributes.returningToAltar = false;
		}
		bool flag = false;
		for (int j = 0; j < 4; j++)
		{
			if (this._attributes.skillController.skillState[j] == NetSkillController.state.Anticipation)
			{
				this._attributes.skillController.skill[j].GetComponent<NetSkill>().FailSKill();
				base.networkView.RPC("FailSkill", uLink.RPCMode.Others, j);
				flag = true;
			}
		}
		if (flag)
		{
			return;
		}
		if (this._attributes.skillController.skillState[IndexSkill - 1] == NetSkillController.state.Ready)
		{
			this._attributes.skillController.UseSkill(IndexSkill - 1);
		}
	}

	[RPC]
	private void FailSkill(int index)
	{
		// Out-of-range indices are ignored, and unlike FailItem this call does not relay further.
		if (index < 0 || index >= this._attributes.skillController.skill.Length)
		{
			return;
		}
		this._attributes.skillController.skill[index].GetComponent<NetSkill>().FailSKill();
	}

	[RPC]
	private void FailItem(int index)
	{
		if (index < 0 || index >= this._attributes.skillController.items.Length)
		{
			return;
		}
		this._attributes.skillController.items[index].GetComponent<NetSkill>().FailSKill();
		// After failing locally, the same index is forwarded to every other peer.
		base.networkView.RPC("FailItem", uLink.RPCMode.Others, index);
	}

	/// <summary>
	/// Follows TryUseSkill for items with a 1-based IndexItem, but checks range and CanUseItem
	/// before FSM state. Anticipating items are failed through FailItem, so other peers are told as
	/// well. The print calls mark how far a call got.
	/// </summary>
	[RPC]
	private void TryUseItem(int IndexItem)
	{
		print("Try 0");
		if (this._attributes.disableSkills)
		{
			return;
		}
		print("Try 1");
		if (IndexItem < 1 || IndexItem > this._attributes.skillController.itemState.Length || IndexItem > this._attributes.skillController.items.Length)
		{
			return;
		}
		if (!this._attributes.skillController.CanUseItem(IndexItem - 1))
		{
			return;
		}
		print("Try 2");
		if (this.Fsm.ActiveStateName == "Stun" || this.Fsm.ActiveStateName == "Skill")
		{
			return;
		}
		if (this.Fsm.ActiveStateName == "Skill Anticipation")
		{
			this.Fsm.Fsm.Event("OnFailSkill");
			for (int i = 0; i < this._attributes.skillController.itemState.Length; i++)
			{
				if ((UnityEngine.Object)this._attributes.skillController.items[i] != (UnityEngine.Object)null && this._attributes.skillController.itemState[i] == NetSkillController.state.Anticipation)
				{
					this._attributes.skillController.items[i].GetComponent<NetSkill>().FailSKill();
					this.FailItem(i);
				}
			}
			return;
		}
		print("Try 3");
		if (this.Fsm.ActiveStateName == "ChaseSkill")
		{
			this.Fsm.Fsm.Event("OnSkillCancel");
			return;
		}
		print("Try 4");
		if (this._attributes.skillController.itemState[IndexItem - 1] == NetSkillController.state.Using || this._attributes.GetComponent<NetSkillController>().itemState[IndexItem - 1] == NetSkillController.state.InCooldown)
		{
			return;
		}
		print("Try 5");
		if (this._attributes.returningToAltar)
		{
			this._attributes.returningToAltar = false;
		}
		bool flag = false;
		for (int j = 0; j < this._attributes.skillController.itemState.Length; j++)
		{
			if ((UnityEngine.Object)this._attributes.skillController.items[j] != (UnityEngine.Object)null && this._attributes.skillController.itemState[j] == NetSkillController.state.Anticipation)
			{
				this._attributes.skillController.items[j].GetComponent<NetSkill>().FailSKill();
				this.FailItem(j);
				flag = true;
			}
		}
		if (flag)
		{
			return;
		}
		if (this._attributes.skillController.itemState[IndexItem - 1] == NetSkillController.state.Ready)
		{
			this._attributes.skillController.UseItem(IndexItem - 1);
		}
	}
}
