using UnityEngine;

public class Rotator : MonoBehaviour {

    void Update () {
        // Each axis gets a random rate of 0 to 100 degrees per second, rerolled every frame.
        Vector3 random = new Vector3(10 * Random.Range(0f, 10f), 10 * Random.Range(0f, 10f), 10 * Random.Range(0f, 10f));
        transform.Rotate(random * Time.deltaTime);
	}
}
