/*
 * Eases a door's local Y toward newY after openDoor is called. Each enable resets the door to
 * oldPos and stops it.
 */
using UnityEngine;

public class SwitchDoor : MonoBehaviour
{
    private bool opening;

    public float newY;
    public float doorYpos;
    public Vector3 oldPos;
    public Vector3 newPos;

    void Start()
    {
        doorYpos = transform.localPosition.y;
    }
	void Update()
	{
        if (opening == true)
        {
            Debug.Log("opening");
            // Each frame closes deltaTime*6 of the remaining gap, about a tenth at 60 fps.
            doorYpos = Mathf.Lerp(transform.localPosition.y, newY, Time.deltaTime * 6);
            transform.localPosition = new Vector3(transform.localPosition.x, doorYpos, transform.localPosition.z);
        }
	}

    void OnEnable()
    {
        opening = false;
        transform.localPosition = oldPos;
    }

    public void openDoor()
    {
        opening = true;
    }
}
