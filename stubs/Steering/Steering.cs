// Stand-in for the steering/path-finding plug-in: paths are straight lines; a path request answers
// OnPathRequestSucceeded at once and hands the goal to the SteeringAgentComponent, which moves its transform toward it
// at m_maxSpeed units a second each frame and sends OnSteeringRequestSucceeded on arrival.
using System;
using UnityEngine;

public class PathAgentComponent : UnityEngine.MonoBehaviour
{
	// There is no path manager to find here: every path is the straight line to the goal.
	public void FindPathManager() { }

	// Host API: ask for a path to goal (what the FSM's move states do).
	public void RequestPath(Vector3 goal)
	{
		SendMessage("OnPathRequestSucceeded", SendMessageOptions.DontRequireReceiver);
		SteeringAgentComponent agent = GetComponent<SteeringAgentComponent>();
		if (agent != null) agent.SteerTo(goal);
	}
}

public class SteeringAgentComponent : UnityEngine.MonoBehaviour
{
	public float m_maxSpeed = 1f;
	Vector3 goal;
	bool moving;

	public bool IsMoving { get { return moving; } }
	public void SteerTo(Vector3 goal) { this.goal = goal; moving = true; }
	public void Stop() { moving = false; }

	void Update()
	{
		if (!moving) return;
		Vector3 d = goal - transform.position;
		float dist = d.magnitude, step = m_maxSpeed * Time.deltaTime;
		if (dist > 0.0001f && d.x * d.x + d.z * d.z > 0.0001f) transform.rotation = Quaternion.LookRotation(new Vector3(d.x, 0f, d.z));
		if (dist <= step)
		{
			transform.position = goal;
			moving = false;
			SendMessage("OnSteeringRequestSucceeded", SendMessageOptions.DontRequireReceiver);
		}
		else transform.position += d * (step / dist);
	}
}

// A navigation footprint (the ground a building blocks); paths here ignore it.
public class FootprintComponent : UnityEngine.MonoBehaviour { }

// The camera-follow script: keeps the camera `distance` behind and `height` above its target, looking at it.
public class SmoothFollow : UnityEngine.MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;

	void LateUpdate()
	{
		if (target == null) return;
		Vector3 back = Quaternion.Euler(0f, target.eulerAngles.y, 0f) * Vector3.forward;
		Vector3 p = target.position - back * distance;
		p.y = target.position.y + height;
		transform.position = p;
		transform.LookAt(target);
	}
}
