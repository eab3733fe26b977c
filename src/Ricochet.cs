using UnityEngine;

public class Ricochet : MonoBehaviour {
	public float bounciness;
	public static float lastBounciness;
	// Use this for initialization
	void Start () {
		// Static value is shared, so it holds the bounciness of the last Ricochet to start.
		lastBounciness = bounciness;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
