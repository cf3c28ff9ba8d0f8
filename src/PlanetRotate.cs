using UnityEngine;

public class PlanetRotate : MonoBehaviour {

	public float rotationSpeed;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about the left axis at rotationSpeed degrees per second.
		transform.Rotate(Vector3.left * Time.deltaTime * rotationSpeed);
	}
}
