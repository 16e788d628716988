using UnityEngine;

/// <summary>
/// Network smoothing of a hero's body. The server sends its position and rotation with the hero's
/// state; the other peers glide toward the last one received (maxSpeed is the glide rate, 0 holds
/// the body still) and jump there when more than maxDistance behind. A scripted move on a client
/// sets StopSync; Teleport (locally or by RPC) puts the body down and resumes the sync, and the RPC
/// SyncImmediatly snaps to the last state received.
/// </summary>
public class NetSmoothRigidbody : MonoBehaviour {
	public float maxSpeed = 2.5f;
	public float maxDistance = 10f;
	public bool StopSync = false;

	private Vector3 syncPosition;
	private Quaternion syncRotation;
	private bool synced = false;

	void uLink_OnSerializeNetworkView(uLink.BitStream stream, uLink.NetworkMessageInfo info) {
		if(stream.isWriting) {
			stream.Write<Vector3>(transform.position);
			stream.Write<Quaternion>(transform.rotation);
		} else {
			syncPosition = stream.Read<Vector3>();
			syncRotation = stream.Read<Quaternion>();
			synced = true;
		}
	}

	// The owner's copy follows the server too.
	void uLink_OnSerializeNetworkViewOwner(uLink.BitStream stream, uLink.NetworkMessageInfo info) {
		uLink_OnSerializeNetworkView(stream, info);
	}

	void Update() {
		if(!synced || StopSync || uLink.Network.isServer)
			return;
		if(Vector3.Distance(transform.position, syncPosition) > maxDistance) {
			SyncImmediatly();
			return;
		}
		float t = Mathf.Clamp01(maxSpeed * Time.deltaTime);
		transform.position = Vector3.Lerp(transform.position, syncPosition, t);
		transform.rotation = Quaternion.Slerp(transform.rotation, syncRotation, t);
	}

	[RPC]
	public void Teleport(Vector3 position) {
		transform.position = position;
		syncPosition = position;
		StopSync = false;
	}

	[RPC]
	void SyncImmediatly() {
		if(!synced)
			return;
		transform.position = syncPosition;
		transform.rotation = syncRotation;
	}
}
