using UnityEngine;

/// <summary>
/// Counts the run's score, the distance the player has run, once StartPlay sets gameStart, and
/// keeps the best score saved as "Highscore".
/// </summary>
public class ScoreManager : MonoBehaviour
{
	public bool gameStart;
	public Transform player;
	public int score;
	float startZ;

	void Start ()
	{
		startZ = player.position.z;
	}

	void Update ()
	{
		if (gameStart)
		{
			score = (int)(player.position.z - startZ);
			if (score > PlayerPrefs.GetInt ("Highscore"))
			{
				PlayerPrefs.SetInt ("Highscore", score);
			}
		}
	}
}
