/*
 * A free-flying camera: while chat is closed, the movement axes push it along its own facing, and
 * mouse motion builds up yaw and pitch angles. Each frame the angles are wrapped and clamped, then
 * applied yaw first and pitch second. The axis setting picks which mouse axes feed the angles.
 */
using UnityEngine;

public class GhostCameraController : MonoBehaviour
{
	public enum Axes
	{
		MouseXandY,
		MouseX,
		MouseY
	}

	public GhostCameraController.Axes axis;

	private float rotationX;

	private float rotationY;

	public float sensitivityX = 15f;

	public float sensitivityY = 15f;

	public float minimumX = -360f;

	public float maximumX = 360f;

	public float minimumY = -60f;

	public float maximumY = 60f;

	public float lookSpeed = 2f;

	private void Update()
	{
		if (!ChatClient.isEnabled)
		{
			if (Input.GetAxis("Vertical") != 0f)
			{
				float vertical = Input.GetAxis("Vertical");
				// Rotating the offset by the camera's rotation makes forward input follow where
				// the camera looks, pitch included.
				base.transform.localPosition += base.camera.transform.localRotation * new Vector3(0f, 0f, vertical);
			}
			if (Input.GetAxis("Horizontal") != 0f)
			{
				float horizontal = Input.GetAxis("Horizontal");
				base.transform.localPosition += base.camera.transform.localRotation * new Vector3(horizontal, 0f, 0f);
			}
		}
		if (this.axis == GhostCameraController.Axes.MouseXandY)
		{
			this.rotationX += Input.GetAxis("Mouse X") * this.sensitivityX;
			this.rotationY += Input.GetAxis("Mouse Y") * this.sensitivityY;
			this.Adjust360andClamp();
			this.KeyLookAround();
			this.KeyLookUp();
		}
		else if (this.axis == GhostCameraController.Axes.MouseX)
		{
			this.rotationX += Input.GetAxis("Mouse X") * this.sensitivityX;
			this.Adjust360andClamp();
			this.KeyLookAround();
			this.KeyLookUp();
		}
		else
		{
			this.rotationY += Input.GetAxis("Mouse Y") * this.sensitivityY;
			this.Adjust360andClamp();
			this.KeyLookAround();
			this.KeyLookUp();
		}
	}

	private void KeyLookAround()
	{
		this.Adjust360andClamp();
		// This replaces the whole rotation with yaw alone, so KeyLookUp must run after it to add
		// pitch on top.
		base.transform.localRotation = Quaternion.AngleAxis(this.rotationX, Vector3.up);
	}

	private void KeyLookUp()
	{
		this.Adjust360andClamp();
		base.transform.localRotation *= Quaternion.AngleAxis(this.rotationY, Vector3.left);
	}

	/// <summary>
	/// Each angle is wrapped by one turn if it passes ±360 and then clamped to its limits. With the
	/// defaults, rotationX 365 becomes 5, and rotationY 75 becomes 60.
	/// </summary>
	private void Adjust360andClamp()
	{
		if (this.rotationX < -360f)
		{
			this.rotationX += 360f;
		}
		else if (this.rotationX > 360f)
		{
			this.rotationX -= 360f;
		}
		if (this.rotationY < -360f)
		{
			this.rotationY += 360f;
		}
		else if (this.rotationY > 360f)
		{
			this.rotationY -= 360f;
		}
		this.rotationX = Mathf.Clamp(this.rotationX, this.minimumX, this.maximumX);
		this.rotationY = Mathf.Clamp(this.rotationY, this.minimumY, this.maximumY);
	}

	private void Start()
	{
		// Freezing physics rotation stops a rigidbody from fighting the rotation that Update sets.
		if (base.rigidbody)
		{
			base.rigidbody.freezeRotation = true;
		}
	}
}
