/*
 * Colours a networked minion by team layer. The side number comes from the instantiation data, and
 * RPCs can set any layer or restore the side's layer.
 */
using UnityEngine;
using uLink;

public class MinionProxy  : MonoBehaviour
{
	private int minionSide;
	
	private void uLink_OnNetworkInstantiate(uLink.NetworkMessageInfo info)
    {
		// This function is called on the instantiated prefab when the GameServer has instantiated
		// the prefab


        minionSide = info.networkView.initialData.Read<int>();
		
		
		// An initial value of 1 selects BlueSide. Any other value, including 0, selects RedSide.
		if(minionSide == 1)
        { 
			gameObject.layer = LayerMask.NameToLayer("BlueSide");
		}
		else
		{
			gameObject.layer = LayerMask.NameToLayer("RedSide");
		}
			
    }
	
	[RPC] void SetLayer(string layer)
	{		
		gameObject.layer = LayerMask.NameToLayer(layer);
	}

    [RPC]
    void FSMEvent(byte eventName)
    {
    }


    [RPC]
    void RefreshLayer()
    {
        // Reapplies the side stored at instantiation, undoing any layer set through SetLayer.
        if (minionSide == 1)
        {
            gameObject.layer = LayerMask.NameToLayer("BlueSide");
        }
        else
        {
            gameObject.layer = LayerMask.NameToLayer("RedSide");
        }
    }
}
