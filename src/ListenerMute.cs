using UnityEngine;
using UnityEngine.UI;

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

	/// <summary>
	/// The settings' mute button: turns soundOff on, and off again at the next click, and colours
	/// the button at once as settingsUIOn does. Nothing is saved.
	/// </summary>
	public void mute ()
	{
		soundOff = !soundOff;
		StartButton startButton = StartButton.instance;
		startButton.muteButton.GetComponent<Image> ().color = soundOff ? startButton.turnedOff : startButton.turnedOn;
	}
}
