using UnityEngine;

/// <summary>
/// A unit's chase: it steers toward m_chaseObject at its steering agent's top speed, facing where
/// it goes, until it is within half a unit; then the chase ends and the unit is sent
/// "OnSteeringRequestSucceeded". Set on the server, whose positions the peers follow.
/// </summary>
public class NetInteraction_Chase : MonoBehaviour {
	public GameObject m_chaseObject;
	const float ARRIVAL_DISTANCE = 0.5f;

	private SteeringAgentComponent agent;

	void Start() {
		agent = GetComponent<SteeringAgentComponent>();
	}

	public void SetChaseTarget(GameObject chaseObject) {
		m_chaseObject = chaseObject;
	}

	public void ClearChaseTarget() {
		m_chaseObject = null;
	}

	void Update() {
		if(m_chaseObject == null || agent == null)
			return;
		Vector3 goal = m_chaseObject.transform.position;
		goal.y = transform.position.y;
		if(Vector3.Distance(transform.position, goal) <= ARRIVAL_DISTANCE) {
			m_chaseObject = null;
			SendMessage("OnSteeringRequestSucceeded", SendMessageOptions.DontRequireReceiver);
			return;
		}
		transform.LookAt(goal);
		transform.position = Vector3.MoveTowards(transform.position, goal, agent.m_maxSpeed * Time.deltaTime);
	}
}
