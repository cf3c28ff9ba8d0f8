using UnityEngine;

/// <summary>
/// Sits on the player's dead collider. An obstacle reaching it, or Lava through MovementPlayer,
/// ends the run.
/// </summary>
public class DeadColliderPlayer : MonoBehaviour
{
	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Object")
		{
			collided ();
		}
	}

	/// <summary>
	/// Shows the dead screen, stops the score and the run, and adds the run's coins to the saved
	/// coins that the shop spends.
	/// </summary>
	public void collided ()
	{
		StartButton startButton = StartButton.instance;
		startButton.playerDead ();
		startButton.scoreManager.GetComponent<ScoreManager> ().gameStart = false;
		startButton.playerScript1.enabled = false;
		PlayerPrefs.SetInt ("CoinsTotal", PlayerPrefs.GetInt ("CoinsTotal") + startButton.playerScript.coins);
	}
}
