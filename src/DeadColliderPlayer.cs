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
	/// Shows the dead screen, which stops the run and so the score until a revive, and moves the
	/// run's coins into the saved coins that the shop spends, so that each is added once.
	/// </summary>
	public void collided ()
	{
		StartButton startButton = StartButton.instance;
		startButton.playerDead ();
		PlayerPrefs.SetInt ("CoinsTotal", PlayerPrefs.GetInt ("CoinsTotal") + startButton.playerScript.coins);
		startButton.playerScript.coins = 0;
	}
}
