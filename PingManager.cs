/*
 * Relays map pings through the server. A client's ShowPing sends the clicked point and its player
 * index to the server, which looks for the nearest hero, tower or nexus within one unit and
 * forwards one of three client RPCs. Each receiving client checks the player index against
 * pingObjects. It shows the ping only when the sender and its own hero fall in the same half of
 * match indices, 2 and below or above 2. A hero ping follows that hero's local transform, and
 * falls back to a plain position ping if no local copy is found.
 */
using UnityEngine;

public class PingManager : uLink.MonoBehaviour 
{
	public PingObject[] pingObjects;
	
	public void ShowPing(Vector3 pos, int playerIndex)
	{
		// RPC arguments travel as short; Convert.ToInt16 throws OverflowException for an index
		// outside the short range.
		short shortPlayerNumber = System.Convert.ToInt16(playerIndex);
		networkView.RPC("ShowPingServer", uLink.RPCMode.Server, pos, shortPlayerNumber);
	}
	
	[RPC]
	void ShowPingServer(Vector3 newPosition, short playerIndex)
	{
		// Candidates are the colliders within a radius of 1 around the ping point.
		Collider[] colliders = Physics.OverlapSphere(newPosition, 1.0f);
		Collider collider = null;
		
		foreach(Collider col in colliders)
		{
			// The first tagged collider is taken as it is; later ones replace it only when they
			// are tagged and closer by transform position, so the result is the nearest tagged
			// object.
			if(collider == null)
			{
				if(col.gameObject.tag == "Hero" || col.gameObject.tag == "Tower" || col.gameObject.tag == "Nexus")
				{
					collider = col;
				}
			}
			else if(Vector3.Distance(newPosition, col.transform.position) < Vector3.Distance(newPosition, collider.transform.position))
			{
				if(col.gameObject.tag == "Hero" || col.gameObject.tag == "Tower" || col.gameObject.tag == "Nexus")
				{
					collider = col;
				}
			}
		}
		
		if(collider == null)
		{
			//never do RPCAll -> this will cause a "deadlock" on the client side
			networkView.RPC("ShowPingClient", uLink.RPCMode.Others, newPosition, playerIndex);
		}
		else if(collider.gameObject.tag == "Hero")
		{
			print("Pinging: "+ collider.name);
			short shortHeroIndex = System.Convert.ToInt16((collider.GetComponent<NetAttributesController>()).matchIndex);
			// Sends the hero's own position rather than the clicked point, along with its
			// matchIndex, so that clients can find their copy of that hero.
			networkView.RPC("ShowPingClientHero", uLink.RPCMode.Others, collider.transform.position, playerIndex, shortHeroIndex);
		}
		else 
		{
			print("Pinging: "+ collider.name);
			// Towers and the nexus get a stationary ping at the structure's position.
			networkView.RPC("ShowPingClientStructure", uLink.RPCMode.Others, collider.transform.position, playerIndex);
		}
	}
	
	[RPC]
	void ShowPingClient(Vector3 newPosition, short playerIndex)
	{
		print("Ping Normal "+ newPosition);

		int playerNumber = System.Convert.ToInt32(playerIndex);
		
		if(!IsValidPlayerNumber(playerNumber))
		{
			return;
		}
		
		// A ping from player index 2 or below is shown only to clients whose hero has match index
		// 2 or below, and likewise for indices above 2.
		if(playerNumber <= 2)
		{
			if(NetInputController.instance.heroInfo.matchIndex <= 2)
			{
				pingObjects[playerNumber].ShowPing(newPosition);
			}
		}
		else
		{
			if(NetInputController.instance.heroInfo.matchIndex > 2)
			{
				pingObjects[playerNumber].ShowPing(newPosition);
			}
		}
	}
	
	[RPC]
	void ShowPingClientHero(Vector3 newPosition, short playerIndex, short HeroIndex)
	{
		print("Ping Hero "+newPosition);
		int playerNumber = System.Convert.ToInt32(playerIndex);
		int heroIndex = System.Convert.ToInt32(HeroIndex);
		
		if(!IsValidPlayerNumber(playerNumber))
		{
			return;
		}
		
		Transform hero = null;
		
		// The target is looked up first as the local hero, then among non-null proxies with the
		// same matchIndex.
		if(NetInputController.instance.heroInfo.matchIndex == heroIndex)
		{
			hero = NetInputController.instance.heroInfo.transform;
		}
		else
		{
			for(int i = 0; i < NetInputController.instance.myProxies.Count; i++)
			{
				if(NetInputController.instance.myProxies[i] != null)
				{
					if(NetInputController.instance.myProxies[i].matchIndex == heroIndex)
					{
						hero = NetInputController.instance.myProxies[i].transform;
						break;
					}
				}
			}
		}
		
		if(hero != null)
		{	
			if(playerNumber <= 2)
			{
				if(NetInputController.instance.heroInfo.matchIndex <= 2)
				{
					pingObjects[playerNumber].ShowPingHero(hero);
				}
			}
			else
			{
				if(NetInputController.instance.heroInfo.matchIndex > 2)
				{
					pingObjects[playerNumber].ShowPingHero(hero);
				}
			}
		}
		else
		{
			// If no local copy of the hero matches, the sent hero position is shown as a plain
			// ping.
			if(playerNumber <= 2)
			{
				if(NetInputController.instance.heroInfo.matchIndex <= 2)
				{
					pingObjects[playerNumber].ShowPing(newPosition);
				}
			}
			else
			{
				if(NetInputController.instance.heroInfo.matchIndex > 2)
				{
					pingObjects[playerNumber].ShowPing(newPosition);
				}
			}
		}
	}
	
	[RPC]
	void ShowPingClientStructure(Vector3 newPosition, short playerIndex)
	{
		print("Ping Structure "+newPosition);

		int playerNumber = System.Convert.ToInt32(playerIndex);
		
		if(!IsValidPlayerNumber(playerNumber))
		{
			return;
		}
		
		if(playerNumber <= 2)
		{
			if(NetInputController.instance.heroInfo.matchIndex <= 2)
			{
				pingObjects[playerNumber].ShowPingStructure(newPosition);
			}
		}
		else
		{
			if(NetInputController.instance.heroInfo.matchIndex > 2)
			{
				pingObjects[playerNumber].ShowPingStructure(newPosition);
			}
		}
	}
	
	private bool IsValidPlayerNumber(int playerNumber)
	{
		// Checks for a missing array, an out-of-range index or an empty slot before pingObjects is
		// indexed.
		return pingObjects != null && playerNumber >= 0 && playerNumber < pingObjects.Length && pingObjects[playerNumber] != null;
	}
}
