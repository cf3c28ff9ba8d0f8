using UnityEngine;

public class Particledestruct : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		transform.position += new Vector3(0,0,10);
	}
	
	// Update is called once per frame
	void Update () {
		// Schedules the destruction two seconds out, asked again each frame.
		Destroy (gameObject, 2);
	}
}
