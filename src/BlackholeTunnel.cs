using UnityEngine;

public class BlackholeTunnel : MonoBehaviour 
{
	public float rotationSpeed;
	public float speed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Rotate(Vector3.back * Time.deltaTime * rotationSpeed);

		transform.Translate (new Vector3 (0, 0, speed * Time.deltaTime));

		// Snapping z back to 0 past -52 makes the tunnel loop without end.
		if(transform.localPosition.z < -52)
		{
			transform.localPosition = new Vector3(transform.position.x, transform.position.y, 0);
		}
	}
}
