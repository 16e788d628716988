/*
 * Shows the renderer only while the plane's rotated normal points toward the main camera, which
 * gives a negative dot product with the camera-to-plane direction.
 */
using UnityEngine;

public class HidePlaneBackside : MonoBehaviour
{
	public Vector3 planeNormal = Vector3.up;

	private void Update()
	{
		Camera main = Camera.main;
		if (main == null)
		{
			return;
		}
		Vector3 direction = base.transform.position - main.transform.position;
		Vector3 planeNormal = base.transform.rotation * this.planeNormal;
		float facing = Vector3.Dot(planeNormal, direction);
		base.renderer.enabled = facing < 0f;
	}
}
