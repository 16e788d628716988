using UnityEngine;

/// <summary>
/// Keeps a fixed world rotation, even when the parent rotates.
/// </summary>
public class ConstantRotation : MonoBehaviour {
	public Vector3 myRotation;
	public bool useInitialRotation = true;
	
	private Transform myTransform;
	// Use this for initialization
	void Start () {
		if(useInitialRotation) {
			myRotation =  transform.eulerAngles;
		}
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// Set in LateUpdate so it overrides rotations applied earlier in the frame.
		transform.eulerAngles = myRotation;
	}
}
