// The host's part: builds in code the scene that the engine would load (the scripts, wired as they
// expect, and a blank placeholder for every other object they hold), then passes input lines on as
// the engine would. The only place that builds the scene; the tests build theirs here too.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
	/// <summary>Placeholders that the game's scene shows at start; every other one starts hidden.</summary>
	static readonly string[] shownAtStart = { "UIStart", "UIShop", "objectCamera", "cameraUI", "signIn", "jumpFlame" };

	/// <summary>
	/// Handles on the main scripts for whoever called Build; Create sets each of them before any
	/// Awake runs.
	/// </summary>
	public StartButton startButton;
	public ShopVehicleManager shop;
	public MovementPlayer player;
	public PlayerScript playerScript;
	public ScoreManager scoreManager;
	public ListenerMute listener;
	/// <summary>
	/// Every script added through Add, in the order added; FillReferences walks only these, so a
	/// component added with a plain AddComponent gets no placeholders.
	/// </summary>
	readonly List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
	/// <summary>
	/// One object per name: fields with the same name on any scripts, whether typed GameObject,
	/// Transform or ParticleSystem, end up on the same object, which Create's own Placeholder calls
	/// share too.
	/// </summary>
	readonly Dictionary<string, GameObject> placeholders = new Dictionary<string, GameObject> ();

	/// <summary>
	/// A new start of the game: prefs from the file (none: empty, in memory), the scene loaded and
	/// its first frame run.
	/// </summary>
	public static Scene Build (string prefsFile = null, TextWriter output = null)
	{
		// Reset comes first because it reopens prefs in memory only; opening the file after it is
		// what lets this start read what an earlier start saved.
		Engine.Reset ();
		Engine.output = output;
		PlayerPrefs.Open (prefsFile);
		Physics.gravity = new Vector3 (0, -100, 0);
		Scene scene = new Scene ();
		// Load runs Create with loading set, so SetActive calls made while building print nothing
		// and no Awake or OnEnable runs until every field, placeholders included, is set.
		Engine.Load (scene.Create);
		// The first frame runs Start on every script of an active object before any input line, so
		// ScoreManager takes its starting z while the player still stands at z 0.
		Engine.Step ();
		return scene;
	}

	void Create ()
	{
		// The player: its parent carries the run forward, its child moves between the lanes.
		GameObject parent = new GameObject ("PlayerParent");
		playerScript = Add<PlayerScript> (parent);
		// GetComponent adds a blank AudioSource to the parent on this first ask; PlayerScript's
		// audio property later finds this same one, so its Play prints "plays Earth".
		parent.GetComponent<AudioSource> ().clip = new AudioClip { name = "Earth" };
		// Local (0, 1, 0) under a parent at the origin puts the body at world (0, 1, 0), and since
		// position adds the parent's, the body follows every move made on the parent.
		GameObject body = Child ("Player", parent, new Vector3 (0, 1, 0));
		Box (body, new Vector3 (2, 2, 3), false);
		body.AddComponent<Rigidbody> ();
		player = Add<MovementPlayer> (body);
		// GetComponent, and so the body's audio property, returns the first AudioSource on the
		// object, which is this clipless one rather than audio1 or audio2.
		body.AddComponent<AudioSource> ();
		player.audio1 = body.AddComponent<AudioSource> ();
		player.audio1.clip = new AudioClip { name = "Boost" };
		player.audio2 = body.AddComponent<AudioSource> ();
		player.playerParent = parent.transform;
		// Two trigger boxes 1.75 and 1 ahead of the body on z; the second starts hidden, and since
		// this runs while loading, hiding it prints nothing.
		player.deadColliderObj = DeadCollider ("DeadCollider", body, 1.75f);
		player.deadColliderAMRRObj = DeadCollider ("DeadColliderAMRR", body, 1);
		player.deadColliderAMRRObj.SetActive (false);
		player.deadCollider = player.deadColliderObj.transform;
		player.Dust = Placeholder ("DustEffect");
		// A new object's local position is zero, so each piece, once parented, sits at the body
		// and moves with it; DustEffect is the same object as player.Dust.
		foreach (string piece in new[] { "DustEffect", "jumpFlame", "coinParticles", "waterParticles", "AMRRParticles", "playerShadow" })
			Placeholder (piece).transform.parent = body.transform;

		scoreManager = Add<ScoreManager> (new GameObject ("ScoreManager"));
		scoreManager.player = parent.transform;
		listener = Add<ListenerMute> (new GameObject ("ListenerMute"));
		CameraSlide cameraSlide = Add<CameraSlide> (new GameObject ("Camera"));
		cameraSlide.transform.position = new Vector3 (0, 15.87132f, -15.84326f);
		UISlide uiSlide = Add<UISlide> (new GameObject ("UIParent"));
		shop = Add<ShopVehicleManager> (new GameObject ("ShopVehicleManager"));
		Add<BuyCoins> (new GameObject ("BuyCoins"));

		startButton = Add<StartButton> (new GameObject ("StartButton"));
		startButton.transform.position = new Vector3 (0, 100, -100);
		// Every reference set from here on is not null, so FillReferences leaves it as wired.
		startButton.Speler_1 = body.transform;
		startButton.player = parent.transform;
		startButton.playerScript = player;
		startButton.playerScript1 = playerScript;
		startButton.scoreScript = scoreManager;
		startButton.scoreManager = scoreManager.transform;
		startButton.listener = listener.gameObject;
		startButton.camera = cameraSlide.transform;
		startButton.UIParent = uiSlide.transform;
		startButton.shopManager = shop.transform;
		startButton.turnedOn = new Color32 (0, 255, 0, 255);
		startButton.turnedOff = new Color32 (128, 128, 128, 255);
		startButton.disabled = new Color32 (60, 60, 60, 255);
		shop.player = body;
		shop.startButton = startButton.transform;
		shop.colorEnabled = new Color32 (0, 255, 0, 255);
		shop.colorBuyEnabled = new Color32 (255, 200, 0, 255);
		shop.colorDisabled = new Color32 (60, 60, 60, 255);
		shop.enough = new Color32 (255, 255, 255, 255);
		shop.notEnough = new Color32 (255, 0, 0, 255);

		// The ground under the five lanes, and ahead of the player what a run meets.
		Box (new GameObject ("Ground"), new Vector3 (40, 1, 600), false).transform.position = new Vector3 (0, -0.5f, 200);
		// The booster floor sits at y -0.49, just above the ground's y -0.5.
		GameObject booster = Box (new GameObject ("BoosterFloor"), new Vector3 (40, 1, 20), false);
		booster.tag = "Booster";
		booster.transform.position = new Vector3 (0, -0.49f, 70);
		// Pickups are trigger boxes from z 30 to z 235; at PlayerScript's default speed of 40 per
		// second, the coin's centre lies 0.75 s of run ahead.
		Add<Coin> (Pickup ("Coin", new Vector3 (0, 1, 30), new Vector3 (2, 2, 2)));
		Pickup ("Water", new Vector3 (0, 0.5f, 45), new Vector3 (7, 1, 4));
		Switch pressSwitch = Add<Switch> (Pickup ("Switch", new Vector3 (0, 1, 95), new Vector3 (2, 2, 2)));
		SwitchDoor door = Add<SwitchDoor> (new GameObject ("SwitchDoor"));
		door.oldPos = door.transform.localPosition = new Vector3 (0, 3, 100);
		door.newY = 10;
		pressSwitch.door = door.gameObject;
		Pickup ("Dust", new Vector3 (0, 1, 110), new Vector3 (2, 2, 2));
		Pickup ("Jumppad", new Vector3 (0, 0.2f, 125), new Vector3 (4, 0.4f, 2));
		// A solid box tagged Object, the tag DeadColliderPlayer reacts to, standing at x -7.5, off
		// the x 0 line the player starts on.
		GameObject obstacle = Box (new GameObject ("Tree"), new Vector3 (2, 4, 2), false);
		obstacle.tag = "Object";
		obstacle.transform.position = new Vector3 (-7.5f, 2, 150);
		Pickup ("Lava", new Vector3 (0, 0.5f, 235), new Vector3 (40, 1, 10));

		// The other scene pieces, each on an object of its own, away from the lanes.
		SwitchZ switchZ = Add<SwitchZ> (new GameObject ("SwitchZ"));
		SwitchDoorZ doorZ = Add<SwitchDoorZ> (new GameObject ("SwitchDoorZ"));
		doorZ.oldPos = doorZ.transform.localPosition = new Vector3 (40, 3, 50);
		doorZ.newZ = 60;
		switchZ.door = doorZ.gameObject;
		BadgeFade badge = Add<BadgeFade> (new GameObject ("BadgeFade"));
		badge.appear = 2;
		badge.textColor = new Color32 (26, 255, 225, 255);
		badge.fadeOutColor = new Color32 (26, 255, 225, 0);
		Add<BlackholeTunnel> (new GameObject ("BlackholeTunnel")).speed = -30;
		Add<BoosterSwitch> (new GameObject ("BoosterSwitch")).delay = 0.5f;
		Add<PlanetRotate> (new GameObject ("PlanetRotate")).rotationSpeed = 10;
		Volcanoscript volcano = Add<Volcanoscript> (new GameObject ("Volcanoscript"));
		volcano.rotationSpeed = 5;
		volcano.transform.eulerAngles = new Vector3 (34.47789f, 0, 0);
		SpriteSheet sheet = Add<SpriteSheet> (new GameObject ("SpriteSheet"));
		sheet._uvTieX = 4;
		sheet._uvTieY = 2;
		Add<Button_Shop_Slide> (new GameObject ("Button_Shop_Slide"));
		Add<MovementPlayerKeyboard> (new GameObject ("MovementPlayerKeyboard"));
		Add<NameBG> (new GameObject ("NameBG"));
		Add<Particledestruct> (new GameObject ("Particledestruct"));
		Add<Planet> (new GameObject ("Planet"));
		Add<SpawnPlayer> (new GameObject ("SpawnPlayer"));
		Add<SplashExplosion> (new GameObject ("SplashExplosion"));
		Add<UVscroll> (new GameObject ("UVscroll"));
		Add<VehiclePlatformScript> (new GameObject ("VehiclePlatformScript"));
		Add<whiteLevelChange> (new GameObject ("whiteLevelChange"));
		// Runs last and still inside the load, so it sees every explicit wiring above, and its
		// placeholders are hidden without a printed line.
		FillReferences ();
	}

	T Add<T> (GameObject gameObject) where T : MonoBehaviour, new()
	{
		T script = gameObject.AddComponent<T> ();
		scripts.Add (script);
		return script;
	}

	static GameObject Child (string name, GameObject parent, Vector3 localPosition)
	{
		GameObject child = new GameObject (name);
		child.transform.parent = parent.transform;
		child.transform.localPosition = localPosition;
		return child;
	}

	static GameObject Box (GameObject gameObject, Vector3 size, bool trigger)
	{
		Collider box = gameObject.AddComponent<Collider> ();
		box.size = size;
		box.isTrigger = trigger;
		return gameObject;
	}

	static GameObject Pickup (string name, Vector3 position, Vector3 size)
	{
		GameObject pickup = Box (new GameObject (name), size, true);
		pickup.transform.position = position;
		return pickup;
	}

	/// <summary>
	/// A trigger box 1.5 wide, 1 high and 0.5 deep, child of the body, carrying a
	/// DeadColliderPlayer recorded with the other scripts.
	/// </summary>
	GameObject DeadCollider (string name, GameObject body, float ahead)
	{
		GameObject dead = Box (Child (name, body, new Vector3 (0, 0, ahead)), new Vector3 (1.5f, 1, 0.5f), true);
		Add<DeadColliderPlayer> (dead);
		return dead;
	}

	/// <summary>
	/// Every reference a script holds that the lines above did not set: a blank object (or sound,
	/// or material) named after the field, one for each name.
	/// </summary>
	void FillReferences ()
	{
		foreach (MonoBehaviour script in scripts)
		{
			// Only public instance fields are read; private fields and properties stay as the
			// script leaves them.
			foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance))
			{
				// A value-type field, such as a bool, float or colour, reads as a boxed value,
				// never null, so it is skipped here; only reference fields still null go on.
				if (field.GetValue (script) != null)
					continue;
				Type type = field.FieldType;
				// Types are compared exactly, so a field of any other type, including a subclass,
				// stays null.
				if (type == typeof (GameObject))
					field.SetValue (script, Placeholder (field.Name));
				else if (type == typeof (Transform))
					field.SetValue (script, Placeholder (field.Name).transform);
				else if (type == typeof (ParticleSystem))
					field.SetValue (script, Placeholder (field.Name).GetComponent<ParticleSystem> ());
				else if (type == typeof (AudioClip) || type == typeof (PhysicMaterial))
				{
					// Sounds and materials are not shared: each field gets a new asset of its own
					// type, named after the field.
					UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance (type);
					asset.name = field.Name;
					field.SetValue (script, asset);
				}
			}
		}
	}

	GameObject Placeholder (string name)
	{
		if (!placeholders.TryGetValue (name, out GameObject placeholder))
		{
			placeholder = placeholders[name] = new GameObject (name);
			// Names match exactly, case included; a new object starts active, so for a listed name
			// SetActive(true) does nothing, and every other name is hidden.
			placeholder.SetActive (Array.IndexOf (shownAtStart, name) >= 0);
		}
		return placeholder;
	}

	/// <summary>
	/// One input line, as the engine would pass it on: click OBJECT METHOD, key KEYCODE, button
	/// NAME, axis NAME VALUE, swipe DX DY, wait SECONDS, show OBJECT.
	/// </summary>
	public void Run (string line)
	{
		// Empty entries are dropped, so extra spaces don't matter and a blank line does nothing.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		switch (words[0])
		{
		case "click":
			// The first object with that name wins; GetComponent for MonoBehaviour adds nothing,
			// so it gives the object's first script or null.
			GameObject target = GameObject.Find (words[1]);
			MonoBehaviour script = target?.GetComponent<MonoBehaviour> ();
			// Only a public method without parameters is found, and it is called at once with no
			// frame run; click ListenerMute mute flips soundOff and recolours the mute button
			// straight away.
			MethodInfo method = script?.GetType ().GetMethod (words[2], Type.EmptyTypes);
			if (method == null)
				Engine.Print ("no button calls " + words[2] + " on " + words[1]);
			else
				method.Invoke (script, null);
			break;
		case "key":
			// The key counts as pressed for this one frame only: EndFrame at the end of Step
			// clears it.
			Input.PressKey (Enum.Parse<KeyCode> (words[1]));
			Engine.Step ();
			break;
		case "button":
			Input.PressButton (words[1]);
			Engine.Step ();
			break;
		case "axis":
			// No frame runs; the value holds from the next frame until another axis line sets it.
			Input.SetAxis (words[1], Number (words[2]));
			break;
		case "swipe":
			Input.Swipe (Number (words[1]), Number (words[2]));
			// Three frames, one per queued touch: Began at (400, 300), Moved by (dx, dy), then
			// Ended.
			Wait (3 / 60f);
			break;
		case "wait":
			Wait (Number (words[1]));
			break;
		case "show":
			Engine.Print (Show (words[1]));
			break;
		default:
			Engine.Print ("unknown input: " + line);
			break;
		}
	}

	/// <summary>Runs frames of 1/60 s for this many seconds.</summary>
	public void Wait (float seconds)
	{
		// The count is seconds times 60, rounded half to even: wait 0.5 runs 30 frames, 0.01 runs
		// 1, 0.005 runs none. Time.timeScale scales only the game time each frame adds.
		for (int frame = 0; frame < Math.Round (seconds * 60); frame++)
			Engine.Step ();
	}

	static float Number (string word)
	{
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static string Show (string name)
	{
		GameObject shown = GameObject.Find (name);
		if (shown == null)
			return name + ": no such object";
		// The position is the world one, and shown or hidden is the object's own flag, so an
		// object under a hidden parent can still read shown.
		string line = name + ": at " + shown.transform.position + (shown.activeSelf ? ", shown" : ", hidden");
		// TryGetComponent adds nothing, so an object without a Text gets no text part.
		if (shown.TryGetComponent (out Text text))
			line += ", text \"" + text.text + "\"";
		return line;
	}
}
