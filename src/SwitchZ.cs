/*
 * switchOn opens the linked SwitchDoorZ and plays the switch animation.
 */
using UnityEngine;

public class SwitchZ : MonoBehaviour
{
    public GameObject switchButton;
    public GameObject door;

	void Start()
	{

	}

	void Update()
	{

	}

    public void switchOn()
    {
        door.GetComponent<SwitchDoorZ>().openDoor();
        switchButton.animation.Play("SwitchButtonAnim");
    }
}
