/*
 * Spins the object around its Y axis at 50 degrees per second.
 */
using UnityEngine;

public class VehiclePlatformScript : MonoBehaviour 
{
	void Start () 
    {
	}
	
	void Update () 
    {
        transform.Rotate(Vector3.up * Time.deltaTime * 50);
        
	}
}
