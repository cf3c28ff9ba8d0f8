using UnityEngine;

/// <summary>
/// Silences the game while soundOff is set; StartButton.settingsUIOn colours the mute button by it.
/// </summary>
public class ListenerMute : MonoBehaviour
{
	public bool soundOff;

	void Update ()
	{
		if (soundOff)
			AudioListener.volume = 0;
		else
			AudioListener.volume = 1;
	}
}
