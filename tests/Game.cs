// What every test starts from: the game started through the example's scene, as a player would.
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class Game
{
	/// <summary>
	/// The game's start; with prefs, a later start after an earlier one saved them.
	/// </summary>
	public static Scene Start (params (string key, int value)[] saved)
	{
		if (saved.Length == 0)
			return Scene.Build ();
		string file = Path.GetTempFileName ();
		Scene.Build (file);
		foreach (var (key, value) in saved)
			PlayerPrefs.SetInt (key, value);
		return Scene.Build (file);
	}

	/// <summary>The game started and a run started, with the run's parent moved on to z.</summary>
	public static Scene Running (float z = 0, params (string key, int value)[] saved)
	{
		Scene scene = Start (saved);
		scene.Run ("click StartButton StartPlay");
		scene.playerScript.transform.position = new Vector3 (0, 0, z);
		return scene;
	}

	public static bool Logged (string line) => Engine.log.Contains (line);

	public static int Count (string line) => Engine.log.FindAll (shown => shown == line).Count;

	public static void Until (float time)
	{
		while (Time.time < time)
			Engine.Step ();
	}

	public static GameObject Find (string name) => GameObject.Find (name);

	public static string TextOf (Transform label) => label.GetComponent<Text> ().text;

	public static Color32 ColorOf (Transform label) => label.GetComponent<Text> ().color;

	public static Color32 ColorOf (GameObject button) => button.GetComponent<Image> ().color;

	public static float Depth (Scene scene) => scene.startButton.cameraUI.GetComponent<Camera> ().depth;
}
