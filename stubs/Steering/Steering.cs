// Stand-in for the steering/path-finding plug-in: its components as the game looks them up and sets them (the game's
// own scripts move the units, at the agent's m_maxSpeed); there is no path finding.
using UnityEngine;

public class PathAgentComponent : UnityEngine.MonoBehaviour
{
	// There is no path manager to find here.
	public void FindPathManager() { }
}

public class SteeringAgentComponent : UnityEngine.MonoBehaviour
{
	public float m_maxSpeed = 1f;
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
