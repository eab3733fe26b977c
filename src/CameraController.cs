/*
 * Keeps the camera at its starting offset from the player, updated after movement.
 */
using UnityEngine;
public class CameraController : MonoBehaviour {
	public GameObject player;
	private Vector3 offset;
	void Start () {
		offset = transform.position - player.transform.position;
	}

	void LateUpdate () {
		transform.position = player.transform.position + offset;
	}
}
