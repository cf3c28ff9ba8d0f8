using UnityEngine;

/// <summary>
/// Sits on the player's parent and carries the run forward along z while enabled and StartButton's
/// play is set (playerDead clears it, playerRevive sets it again), faster while MovementPlayer has a
/// Booster floor under the player.
/// </summary>
public class PlayerScript : MonoBehaviour
{
	public bool boostPlayer;
	public bool earthSound;
	public float speed = 40;
	public float boostSpeed = 80;

	void Update ()
	{
		if (!StartButton.instance.play)
			return;
		if (boostPlayer)
			transform.Translate (new Vector3 (0, 0, boostSpeed * Time.deltaTime));
		else
			transform.Translate (new Vector3 (0, 0, speed * Time.deltaTime));

		// StartPlay sets earthSound; the first level's (Earth) sound starts once on this object's
		// audio source.
		if (earthSound)
		{
			audio.Play ();
			earthSound = false;
		}
	}
}
