/*
 * Rotates about negative X at rotationSpeed degrees per second, resetting X to 34.47789 once it
 * falls below 17.335.
 */
using UnityEngine;

public class Volcanoscript : MonoBehaviour
{
    public float rotationSpeed;

    void Start () 
    {
    
    }
	
	void Update ()
    {
        transform.Rotate(Vector3.left * Time.deltaTime * rotationSpeed);
        if (transform.localEulerAngles.x < 17.335f)
        {
            transform.eulerAngles = new Vector3(34.47789f, 0, 0);
        }
	}
}
