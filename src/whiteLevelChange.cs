/*
 * Plays its animation on each enable, then deactivates itself after 0.5 seconds.
 */
using UnityEngine;

public class whiteLevelChange : MonoBehaviour
{
	void OnEnable()
    {
        animation.Play();
        Invoke("disable", 0.5f);

    }
    void disable()
    {
        gameObject.SetActive(false);
    }
}
