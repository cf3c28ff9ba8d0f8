/*
 * Checks scene pieces that act on their own clock or on a click, each test starting a fresh game.
 * Until steps the engine to a game time, and checks sit on either side of the moment a piece
 * changes, so each pair of times brackets one change.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class ScenePieceTests
{
	[Fact]
	public void BadgeFadesAfterAppearHidesAt7AndRestartsOnEnable ()
	{
		Start ();
		Text badge = Find ("BadgeFade").GetComponent<Text> ();
		// Opaque up to 1.9, partly faded by 3, hidden by 7.1; enabling again restarts at alpha 1
		// and counter 0.
		Until (1.9f);
		Assert.Equal (1, badge.color.a);
		Until (3);
		Assert.InRange (badge.color.a, 0.01f, 0.99f);
		Until (7.1f);
		Assert.False (badge.gameObject.activeSelf);
		badge.gameObject.SetActive (true);
		Assert.Equal (1, badge.color.a);
		Assert.Equal (0, badge.GetComponent<BadgeFade> ().counter);
	}

	[Fact]
	public void BoosterSwitchBlinksOnForAShortAndOffForALongSpell ()
	{
		Start ();
		Renderer light = Find ("BoosterSwitch").GetComponent<Renderer> ();
		// Lit at 0.55, dark at 0.7 and 1.2, lit again at 1.3.
		Until (0.55f);
		Assert.True (light.enabled);
		Until (0.7f);
		Assert.False (light.enabled);
		Until (1.2f);
		Assert.False (light.enabled);
		Until (1.3f);
		Assert.True (light.enabled);
	}

	[Fact]
	public void ShopButtonDropsAndSlidesIn ()
	{
		Scene scene = Start ();
		GameObject button = Find ("Button_Shop_Slide");
		// dropM grows the button to 270 and shows its image and text; slideIn shrinks it to 153
		// and hides both.
		scene.Run ("click Button_Shop_Slide dropM");
		Assert.Equal (270, button.GetComponent<LayoutElement> ().preferredHeight);
		Assert.True (button.GetComponent<Image> ().enabled && Find ("buttonText").activeSelf);
		scene.Run ("click Button_Shop_Slide slideIn");
		Assert.Equal (153, button.GetComponent<LayoutElement> ().preferredHeight);
		Assert.False (button.GetComponent<Image> ().enabled || Find ("buttonText").activeSelf);
	}

	[Fact]
	public void CameraSlidesRightAndBackWithOneSwooshEach ()
	{
		Scene scene = Start ();
		scene.Run ("click Camera Slide");
		// Each slide ends within two seconds, x 60 then 0, with exactly one Swoosh each.
		scene.Run ("wait 2");
		Assert.Equal (60, Find ("Camera").transform.position.x, 1);
		Assert.Equal (1, Count ("Camera: sound Swoosh"));
		scene.Run ("click Camera SlideLeft");
		scene.Run ("wait 2");
		Assert.Equal (0, Find ("Camera").transform.position.x, 1);
		Assert.Equal (2, Count ("Camera: sound Swoosh"));
	}

	[Fact]
	public void MoversTurnMoveAndWrap ()
	{
		Scene scene = Start ();
		Transform planet = Find ("Planet").transform;
		// One step wraps the planet from 372.99 to -555 and zeroes its y rotation while x and z
		// stay.
		planet.position = new Vector3 (0, 372.99f, 0);
		planet.eulerAngles = new Vector3 (10, 45, 20);
		Engine.Step ();
		Assert.Equal (new Vector3 (0, -555, 0), planet.position);
		Assert.Equal (new Vector3 (10, 0, 20), planet.eulerAngles);
		// After one second each mover shows its own rate, checked to whole units.
		Until (1);
		Assert.Equal (-30, Find ("BlackholeTunnel").transform.position.z, 0);
		Assert.Equal (350, Find ("PlanetRotate").transform.eulerAngles.x, 0);
		Assert.Equal (50, Find ("VehiclePlatformScript").transform.eulerAngles.y, 0);
		Assert.Equal (25, Find ("MovementPlayerKeyboard").transform.position.x, 0);
		scene.Run ("key D");
		Assert.True (Logged ("log: RightButton"));
		Until (2);
		Assert.InRange (Find ("BlackholeTunnel").transform.position.z, -52, -1);
		Until (4);
		Assert.InRange (Find ("Volcanoscript").transform.eulerAngles.x, 30, 34.5f);
	}

	[Fact]
	public void TexturesAnimateBySheetTileAndScroll ()
	{
		Start ();
		Material sheet = Find ("SpriteSheet").GetComponent<Renderer> ().sharedMaterial;
		// The sheet steps from (0, 0.5) to (0.75, 0.5) by 0.35 and wraps to (0, 0) by 1.22; the
		// scrolling texture's y is half the game time.
		Assert.Equal (new Vector2 (0, 0.5f), sheet.GetTextureOffset ("_MainTex"));
		Until (0.35f);
		Assert.Equal (new Vector2 (0.75f, 0.5f), sheet.GetTextureOffset ("_MainTex"));
		Until (1.22f);
		Assert.Equal (new Vector2 (0, 0), sheet.GetTextureOffset ("_MainTex"));
		Vector2 scroll = Find ("UVscroll").GetComponent<Renderer> ().sharedMaterial.GetTextureOffset ("_MainTex");
		Assert.Equal (Time.time * 0.5f, scroll.y, 3);
	}

	[Fact]
	public void OneShotsHideShowAndDestroyThemselves ()
	{
		Scene scene = Start ();
		// One click hides NameBG and starts whiteLevelChange; later waits bracket its hiding,
		// explosionObject showing between 1.35 and 1.45, and Particledestruct's destruction by
		// 2.05.
		scene.Run ("click NameBG turnOff");
		Assert.False (Find ("NameBG").activeSelf);
		Assert.True (Logged ("whiteLevelChange: animation"));
		Assert.Equal (10, Find ("Particledestruct").transform.position.z);
		Until (0.45f);
		Assert.True (Find ("whiteLevelChange").activeSelf);
		Until (1.35f);
		Assert.False (Find ("whiteLevelChange").activeSelf || Find ("explosionObject").activeSelf);
		Until (1.45f);
		Assert.True (Find ("explosionObject").activeSelf);
		Assert.NotNull (Find ("Particledestruct"));
		Until (2.05f);
		Assert.Null (Find ("Particledestruct"));
	}

	[Fact]
	public void SpawnPlayerPlacesThePlayerAndTheCamera ()
	{
		Start ();
		Assert.Equal (Vector3.zero, Find ("playerSpawn(Clone)").transform.position);
		Assert.Equal (new Vector3 (0, 15.87132f, -15.84326f), Find ("cameraSpawn(Clone)").transform.position);
	}

	[Fact]
	public void UISlidePlaysItsAnimationsOnTheNextFrame ()
	{
		Scene scene = Start ();
		// Slide's animation is logged only after the next step, while badeFadeOut plays
		// badgeFadeOut at once.
		scene.Run ("click UIParent Slide");
		Assert.False (Logged ("UIParent: animation UISlide"));
		Engine.Step ();
		Assert.True (Logged ("UIParent: animation UISlide"));
		scene.Run ("click UIParent SlideLeft");
		Engine.Step ();
		Assert.True (Logged ("UIParent: animation UISlideLeft"));
		scene.Run ("click UIParent badeFadeOut");
		Assert.True (Logged ("UIParent: animation badgeFadeOut"));
	}
}
