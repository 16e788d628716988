/*
 * Heals heroes of the altar's own side while they stand in its trigger, on the server.
 * OnTriggerEnter adds valid same-side Hero objects to team and starts their regeneration effect;
 * OnTriggerExit and a distance check in FixedUpdate take them out and stop it. Update runs
 * SkillPass1 every effectFrequency seconds to heal members and send full-health non-player units
 * toward their lane's first waypoint. Clients return before adding anyone, so their list stays
 * empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class NetAltarRegeneration : MonoBehaviour {
	
	/// <summary>
	/// Layer name of the altar's team, set in Start from altarTeam.
	/// </summary>
	private string layer;

	private float effectFrequencyTimer = 0;
	public float effectFrequency;
	public int effectHP;

	private float radius;

	NetLaneWaypointController laneA;
	NetLaneWaypointController laneB;

	List<GameObject> team = new List<GameObject>();

	public enum AltarSide {
		Blue,
		Red
	}

	public AltarSide altarTeam;
	
	bool doFixedUpdate = false;
	
	GameObject toRemove;
	
	void Start () {
		laneA = GameObject.Find("LaneA").GetComponent<NetLaneWaypointController>();
		laneB = GameObject.Find("LaneB").GetComponent<NetLaneWaypointController>();
		
		if (altarTeam == AltarSide.Blue) { // blue
			this.layer = "BlueSide";
		} else {
			this.layer = "RedSide";
		}

		// Leave distance is 1.2 times the sphere's scaled radius, using only the x scale; radius 5
		// at scale 2 gives 12.
		radius = (this.GetComponent<SphereCollider>().radius*this.transform.localScale.x) * 1.2f;
		
	}
	
	
	/// <summary>
	/// Heals (hpMax / 50) * effectHP per pass, e.g. hpMax 1000 and effectHP 2 give 40. A member on
	/// the Morto layer ends the whole pass, so members after it are not healed that time.
	/// </summary>
	public void SkillPass1()
	{
		
		for (int i = 0; i < this.team.Count; i++) {
			if (team[i].layer == LayerMask.NameToLayer("Morto")) return;
			
			NetAttributesController attr = team[i].GetComponent<NetAttributesController>();
			attr.SetCurrentHealth((attr.hpMax / 50) * effectHP, -100, true, true);
			
			// Full-health non-player units get their FSM target moved to waypoint 0 of their side
			// in their lane; other LaneNumber values are left alone.
			if (attr.hpCurrent >= attr.hpMax && !attr.isPlayer) {
				if (attr.LaneNumber == 1) { 
					if (team[i].gameObject.layer == LayerMask.NameToLayer("BlueSide")) {
						attr.behavior.FsmVariables.GetFsmGameObject("target").Value.transform.position = this.laneA.blueWaypoints[0].transform.position;
					} else {
						attr.behavior.FsmVariables.GetFsmGameObject("target").Value.transform.position = this.laneA.redWaypoints[0].transform.position;					
					}
				} else if (attr.LaneNumber == 2) {
					if (team[i].gameObject.layer == LayerMask.NameToLayer("BlueSide")) {
						attr.behavior.FsmVariables.GetFsmGameObject("target").Value.transform.position = this.laneB.blueWaypoints[0].transform.position;
					} else {
						attr.behavior.FsmVariables.GetFsmGameObject("target").Value.transform.position = this.laneB.redWaypoints[0].transform.position;					
					}
				}				
			}
		}
	}
	
	void OnTriggerEnter(Collider col) {
		if (!this.enabled) return;
		
		if ( uLink.Network.isClient) return;
		
		if (col.gameObject.layer == LayerMask.NameToLayer(this.layer) && col.gameObject.tag == "Hero") {
			col.SendMessage("EnteredAltar", SendMessageOptions.DontRequireReceiver);
			
			// The Contains check stops a hero being added or animated twice.
			if (col.GetComponent<NetAttributesController>().behavior.FsmVariables.GetFsmBool("isValid").Value && !team.Contains(col.gameObject)) {
				if (uLink.Network.isServer) col.gameObject.GetComponent<uLink.NetworkView>().RPC("StartRegenerationAnimation", uLink.RPCMode.All);
				col.gameObject.transform.Find("Graphics/altarEffect").SendMessage("Activate", SendMessageOptions.DontRequireReceiver);
				team.Add(col.gameObject);
			}
		}

	}
	
	void OnTriggerExit(Collider col) {
		if (!this.enabled) return;
		
		if ( uLink.Network.isClient) return;
		
		if (col.gameObject.layer == LayerMask.NameToLayer(this.layer) && col.GetComponent<NetAttributesController>().behavior.FsmVariables.GetFsmBool("isValid").Value && team.Contains(col.gameObject)) {
			if (uLink.Network.isServer) col.gameObject.GetComponent<uLink.NetworkView>().RPC("StopRegenerationAnimation", uLink.RPCMode.All);
			col.gameObject.transform.Find("Graphics/altarEffect").SendMessage("Deactivate", SendMessageOptions.DontRequireReceiver);
			team.Remove(col.gameObject);
		}
	}
	
	void Update () {
		this.effectFrequencyTimer += Time.deltaTime;
		
		if (effectFrequencyTimer >= effectFrequency)
		{
			this.effectFrequencyTimer = 0;
			this.SkillPass1();
		}
	}
	
	void FixedUpdate () {

		// Runs every other physics step and removes at most one member beyond radius per run,
		// catching exits the trigger misses.
		if (doFixedUpdate && team.Count > 0) {
			toRemove = null;
			for (int i = 0; i < team.Count; i++) {
				if (Vector3.Distance(team[i].transform.position, this.transform.position) > radius) {
					toRemove = team[i].gameObject;
					break;
				}
			}
			
			if (toRemove != null) { 
				if (uLink.Network.isServer) toRemove.gameObject.GetComponent<uLink.NetworkView>().RPC("StopRegenerationAnimation", uLink.RPCMode.All);
				toRemove.transform.Find("Graphics/altarEffect").SendMessage("Deactivate", SendMessageOptions.DontRequireReceiver);
				team.Remove(toRemove);
			}
		}
		doFixedUpdate = !doFixedUpdate;
		
	}
	
	
}
