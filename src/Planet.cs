using UnityEngine;

public class Planet : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (Vector3.down * Time.deltaTime * 2);
		transform.Translate(Vector3.up * Time.deltaTime * 8);

		// Rises 8 units per second; above 373 it wraps down to -555 and its yaw is cleared, so the
		// drift repeats.
		if (transform.position.y>373F) {
			transform.position = new Vector3(transform.position.x, -555F, transform.position.z);
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, 0, transform.eulerAngles.z);

		}
	}
}
