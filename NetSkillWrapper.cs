/*
 * Relays skill RPCs to the NetSkill and NetSkillPosition components in this object's children.
 * When the object is network-instantiated, it puts itself into a slot of its owning player. The
 * owner or creator registers it with that player's NetSkillController, and every other peer
 * registers it with the player's PlayerProxy. An item flag on the skill decides whether an item
 * slot or a skill slot is used.
 */
using UnityEngine;
using uLink;

public class NetSkillWrapper :  MonoBehaviour {

    private NetSkill skill;
    private NetSkillPosition skillPosition;
    void Start()
    {
        skill = gameObject.GetComponentInChildren<NetSkill>();
        skillPosition = gameObject.GetComponentInChildren<NetSkillPosition>();
    }

    void uLink_OnNetworkInstantiate(uLink.NetworkMessageInfo info)
    {
        // The initial data is read in a fixed order, first the slot index and then the owner's
        // view ID. The instantiating side has to write it in the same order.
        int index = info.networkView.initialData.Read<int>();
        uLink.NetworkViewID viewID = info.networkView.initialData.Read<uLink.NetworkViewID>();

        // This callback can run before Start, so the skill is looked up here when it is still
        // null.
        if (skill == null)
            skill = gameObject.GetComponentInChildren<NetSkill>();

        if (this.uLinkNetworkView().isMine || this.uLinkNetworkView().isCreator)
        {
            NetSkillController skillController = uLink.NetworkView.Find(viewID).GetComponent<NetSkillController>();
            if (skill.isItem)
                skillController.SetItemSlot(index, gameObject);
            else
                skillController.SetSkillSlot(index, gameObject);
        }
        else
        {
            PlayerProxy playerProxy = uLink.NetworkView.Find(viewID).GetComponent<PlayerProxy>();
            if (skill.isItem)
                playerProxy.SetItemSlot(index, gameObject);
            else
                playerProxy.SetSkillSlot(index, gameObject);
        }

    }

    [RPC] void SetSkillPosType(NetSkill.typePosition tmpPosType)
	{
		skill.SetSkillPosType(tmpPosType);
	}
	
	[RPC] void SetSkillTarget ( uLink.NetworkViewID id )
	{
		skill.SetSkillTarget( id );
	}
	
	
	[RPC] void SetSkillTargetByPosition(Vector3 pos)
	{
		skill.SetSkillTargetByPosition(pos);
	}
	
	
	[RPC] void SetSkillTargetOpponent ( uLink.NetworkViewID id )
	{
		skill.SetSkillTargetOpponent( id );
	}
	
	
	[RPC] void SetOpponent(uLink.NetworkViewID id)
	{
		skillPosition.SetOpponent(id);
	}
	
	[RPC] void SetSkillLocationTarget(Vector3 hitPos)
	{
		skillPosition.SetSkillLocationTarget(hitPos);
	}
	
	[RPC] void SetTarget(Vector3 pos)
	{
		skillPosition.SetTarget(pos);
	}
	
	[RPC] void SetOutOfRange(bool rangeness)
	{
		skillPosition.SetOutOfRange( rangeness);
	}
	
	[RPC] void SetTempLocation(Vector3 hit)
	{
		skillPosition.SetTempLocation( hit);
	}
	
	
	[RPC] void RSChargePosition(Vector3 hit)
	{
		// The charge component is looked up on every call rather than cached.
		GetComponentInChildren<NetRedStormCharge>().SetChargePosition( hit);
	}
	
	[RPC] void SetThisAsActiveSkill()
	{
		skillPosition.SetThisAsActiveSkill();
	}
	
	public void FailSkillClient()
	{
		// Sends FailSkill to the server, where the RPC below resets both the position state and
		// the skill.
		GetComponent<uLinkNetworkView>().RPC("FailSkill", uLink.RPCMode.Server);
	}
	
	[RPC] void FailSkill()
	{
		skillPosition.FailSkill();
		skill.FailSKill();
	}
	[RPC] void FinishAnticipation()
	{
		skillPosition.FinishAnticipation();
	}
	
	[RPC] void HideFeedback()
	{
		skill.HideFeedback();
	}
	
	[RPC] void SetSkillOpponentTarget(Vector3 hit)
	{
		skillPosition.SetSkillOpponentTarget(hit);
	}
	
	[RPC] void SetSkillRotationTarget(Vector3 hit)
	{
		skillPosition.SetSkillRotationTarget(hit);
	}
	
	[RPC] public void SetCanUseSkill(bool canUse)
	{
		skillPosition.SetCanUseSkill(canUse);
	}

    [RPC]
    public void ActivateSkill(int index)
    {
        // SendMessage reaches every component on the skill's object that has an ActivateSkill
        // method taking an int.
        skill.SendMessage("ActivateSkill", index);
    }
	
}
