/*
 * Resets a switch model's rotation to zero on start, on each enable and on request. switchOn tells
 * the linked door's SwitchDoor to open and plays the switch animation.
 */
using UnityEngine;

public class Switch : MonoBehaviour
{
    public GameObject switchButton;
    public GameObject door;


    void Start()
    {
        switchButton.transform.eulerAngles = new Vector3(0, 0, 0);
    }

	void Update()
	{

	}

    public void resetRot()
    {
        switchButton.transform.eulerAngles = new Vector3(0, 0, 0);
    }

    void OnEnable()
    {
        switchButton.transform.eulerAngles = new Vector3(0, 0, 0);
    }

    public void switchOn()
    {
        door.GetComponent<SwitchDoor>().openDoor();
        switchButton.animation.Play("SwitchButtonAnim");
    }
}
