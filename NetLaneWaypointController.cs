using UnityEngine;

/// <summary>
/// A lane's path (scene objects "LaneA" and "LaneB"): the waypoints a blue unit walks from its base
/// to the red base, and those a red unit walks the other way. Index 0 is the first waypoint out of
/// the unit's own base.
/// </summary>
public class NetLaneWaypointController : MonoBehaviour
{
	public GameObject[] blueWaypoints = new GameObject[0];

	public GameObject[] redWaypoints = new GameObject[0];
}
