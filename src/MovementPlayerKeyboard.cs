/*
 * Moves the object along x at 25 units per second and logs each press of the D key.
 */
using UnityEngine;

public class MovementPlayerKeyboard : MonoBehaviour {
	private float cameraSpeed = 5.0f;
		
	void Start () {
	
	}
	

	void Update () {
	 	
		if(Input.GetKeyDown(KeyCode.D))
		{
			Debug.Log("RightButton");
		}

		transform.Translate(new Vector3(5.0f, 0, 0) * Time.deltaTime * cameraSpeed);
	}
}
