/*
 * Works like the Y door but eases world Z toward newZ. The enable reset still writes oldPos as a
 * local position.
 */
using UnityEngine;

public class SwitchDoorZ : MonoBehaviour
{
    private bool opening;

    public float newZ;
    public float doorZpos;
    public Vector3 oldPos;
    public Vector3 newPos;

    void Start()
    {
        doorZpos = transform.position.z;
    }
    void Update()
    {
        if (opening == true)
        {
            Debug.Log("opening");
            // Each frame closes deltaTime*6 of the remaining gap, about a tenth at 60 fps.
            doorZpos = Mathf.Lerp(transform.position.z, newZ, Time.deltaTime * 6);
            transform.position = new Vector3(transform.position.x, transform.position.y, doorZpos);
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
