/*
 * Every second of fixed-step time, rotates by rotationEuler with alternating sign, rocking between
 * two orientations.
 */
using UnityEngine;

public class PivotRotation : MonoBehaviour {
	
	public Vector3 rotationEuler;
	private float timer = 0.0f;
	private int direction = -1;
	
	void FixedUpdate () 
	{
		timer += Time.fixedDeltaTime;
		if(timer >= 1)
		{
			transform.Rotate(rotationEuler*direction);
			direction *= -1;
			timer = 0;
		}
	}
}
