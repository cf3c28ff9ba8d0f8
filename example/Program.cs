// The start: builds the game's scene, passes each line of standard input on as the engine's input
// and prints what the engine shows. Prefs are kept beside the program, so a second start sees what
// the first saved.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		Scene scene = Scene.Build (Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt"), Console.Out);
		string line;
		while (!Application.quit && (line = Console.ReadLine ()) != null)
		{
			Console.WriteLine ("> " + line);
			scene.Run (line);
		}
	}
}
