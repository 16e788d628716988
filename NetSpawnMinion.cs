using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The minion spawner on the server ("SpawnController"). From the start of the match it sends a
/// wave down both lanes for each side every waveInterval seconds: up to minionsPerWave minions a
/// lane, never more than maxMinions alive on a lane. A minion is network-instantiated at its lane's
/// first waypoint, with its side as initial data (1 = blue, read by MinionProxy), woken like the
/// scene's units, and registered in the AIStats lane lists that the enemy level-ups go through.
/// </summary>
public class NetSpawnMinion : MonoBehaviour
{
	public GameObject blueMinion;
	public GameObject redMinion;
	public GameObject blueMinionProxy;
	public GameObject redMinionProxy;

	public int maxMinions = 6;
	public int minionsPerWave = 3;
	public float waveInterval = 30f;

	private bool started;
	private NetAIStats aiStats;
	private NetLaneWaypointController laneA;
	private NetLaneWaypointController laneB;

	public void OnStartMatch()
	{
		if (started || !uLink.Network.isServer)
			return;
		started = true;
		aiStats = GameObject.Find("AIStats").GetComponent<NetAIStats>();
		laneA = GameObject.Find("LaneA").GetComponent<NetLaneWaypointController>();
		laneB = GameObject.Find("LaneB").GetComponent<NetLaneWaypointController>();
		if (aiStats.blueMinionsInLaneA == null) aiStats.blueMinionsInLaneA = new List<NetAttributesController>();
		if (aiStats.blueMinionsInLaneB == null) aiStats.blueMinionsInLaneB = new List<NetAttributesController>();
		if (aiStats.redMinionsInLaneA == null) aiStats.redMinionsInLaneA = new List<NetAttributesController>();
		if (aiStats.redMinionsInLaneB == null) aiStats.redMinionsInLaneB = new List<NetAttributesController>();
		InvokeRepeating("SpawnWave", 0f, waveInterval);
	}

	private void SpawnWave()
	{
		if (NetSceneInitializer.instance != null && NetSceneInitializer.instance.matchOver)
		{
			CancelInvoke("SpawnWave");
			return;
		}
		SpawnLane(laneA, 1, true, aiStats.blueMinionsInLaneA);
		SpawnLane(laneA, 1, false, aiStats.redMinionsInLaneA);
		SpawnLane(laneB, 2, true, aiStats.blueMinionsInLaneB);
		SpawnLane(laneB, 2, false, aiStats.redMinionsInLaneB);
	}

	private void SpawnLane(NetLaneWaypointController lane, int laneNumber, bool blue, List<NetAttributesController> alive)
	{
		alive.RemoveAll(m => m == null || m.isDead);
		GameObject[] waypoints = blue ? lane.blueWaypoints : lane.redWaypoints;
		GameObject prefab = blue ? blueMinion : redMinion;
		GameObject proxy = blue ? blueMinionProxy : redMinionProxy;
		if (waypoints.Length == 0 || prefab == null)
			return;
		Vector3 position = waypoints[0].transform.position;
		for (int i = 0; i < minionsPerWave && alive.Count < maxMinions; i++)
		{
			GameObject go = uLink.Network.Instantiate(uLink.NetworkPlayer.server, proxy != null ? proxy : prefab, prefab, prefab,
				position, Quaternion.identity, 0, blue ? 1 : 0);
			NetAttributesController minion = go.GetComponent<NetAttributesController>();
			// The attributes count side 1 as red, the proxies count initial data 1 as blue.
			minion.minionSide = blue ? 0 : 1;
			minion.LaneNumber = laneNumber;
			minion.laneWayPoint = 0;
			go.BroadcastMessage("FindPathManager", SendMessageOptions.DontRequireReceiver);
			go.BroadcastMessage("AwakeCharacter", SendMessageOptions.DontRequireReceiver);
			if (minion.target != null)
				minion.StartLane(lane.gameObject);
			alive.Add(minion);
		}
	}
}
