/*
 * Spawns nine pickups at start, each along z = 38 at random x.
 */
using UnityEngine;

public class Collectables : MonoBehaviour {
	public Transform Collectable;
	void Start () {
		for (int i = 0; i < 9; i++) {
			Vector3 Position = new Vector3 (Random.Range (0.5f, 38f), 0.5f, 38f);
			Instantiate (Collectable, Position, Quaternion.identity);
		}

	}
}
