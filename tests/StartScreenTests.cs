/*
 * Exercises the start screen controller, StartButton, through a fresh Scene driven by commands:
 * button clicks, the Escape key, the Fire3 input and timed waits. Assertions read PlayerPrefs,
 * active panels, Time.timeScale, button colours, the value from Depth, and log lines from sounds
 * and the Play Games platform. Several tests depend on order. The control mode can be switched
 * before StartPlay but not after it, Escape acts differently on the start screen, in the shop and
 * during a run, and a failed sign-in is retried each time the leaderboard or achievements are
 * requested.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;
using static Game;

public class StartScreenTests
{
	[Fact]
	public void FirstLaunchGrantsAdCoinsAndShowsTheTutorialOnlyOnce ()
	{
		// With no saved values, start grants 40 AdCoins, sets FirstTime to 1, shows the swipe
		// tutorial and gives a Depth of 2.
		Scene first = Start ();
		Assert.Equal (40, PlayerPrefs.GetInt ("AdCoins"));
		Assert.Equal (2, Depth (first));
		Assert.True (first.startButton.SwipeTutorial.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("FirstTime"));
		// This start passes a saved AdCoins of 5, which stays at 5 instead of becoming 40. The
		// tutorial stays hidden and Depth is 0.
		Scene second = Start (("AdCoins", 5));
		Assert.Equal (5, PlayerPrefs.GetInt ("AdCoins"));
		Assert.Equal (0, Depth (second));
		Assert.False (second.startButton.SwipeTutorial.activeSelf);
	}

	[Fact]
	public void StartRestoresBadgesControlModeAndSignInAndReportsThem ()
	{
		// ButtonControl 1 selects button mode: the control panel is shown, the quality button is
		// coloured turnedOn, time runs at 0.85 and swipe is off. LoginFailed 1 keeps the sign-in
		// button visible. The highscore of 120 and only the Earth badge are reported to Play
		// Games, and the player and play UI stay disabled until a run starts.
		Scene scene = Start (("EarthBadge", 1), ("ButtonControl", 1), ("LoginFailed", 1), ("Highscore", 120));
		StartButton start = scene.startButton;
		Assert.True (start.earthBadge.activeSelf);
		Assert.False (start.desertBadge.activeSelf);
		Assert.True (start.buttonControl.activeSelf);
		Assert.Equal (start.turnedOn, ColorOf (start.qualityButton));
		Assert.Equal (0.85f, Time.timeScale);
		Assert.False (scene.player.swipe);
		Assert.True (start.signIn.activeSelf);
		Assert.False (scene.player.enabled || scene.playerScript.enabled || start.UIPlay.activeSelf || start.UIDead.activeSelf);
		Assert.True (Logged ("Play Games: score 120 reported to YOUR_LEADERBOARD_ID"));
		Assert.True (Logged ("Play Games: YOUR_EARTH_ACHIEVEMENT_ID at 100%"));
		Assert.False (Logged ("Play Games: YOUR_DESERT_ACHIEVEMENT_ID at 100%"));

		// With no saved values, the default is swipe mode at a time scale of 0.7, and the sign-in
		// button is hidden.
		scene = Start ();
		Assert.True (scene.player.swipe);
		Assert.Equal (0.7f, Time.timeScale);
		Assert.False (scene.startButton.signIn.activeSelf);
	}

	[Fact]
	public void ControlToggleSwitchesModeAndSavesItButNotDuringARun ()
	{
		Scene scene = Start ();
		// Each click flips the mode, saves ButtonControl and switches the time scale between 0.85
		// and 0.7.
		scene.Run ("click StartButton buttons");
		Assert.True (scene.startButton.buttonControl.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("ButtonControl"));
		Assert.Equal (0.85f, Time.timeScale);
		Assert.False (scene.player.swipe);
		scene.Run ("click StartButton buttons");
		Assert.False (scene.startButton.buttonControl.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("ButtonControl"));
		Assert.Equal (0.7f, Time.timeScale);
		Assert.True (scene.player.swipe);
		// After StartPlay the toggle is ignored, so ButtonControl stays 0 and swipe stays on.
		scene.Run ("click StartButton StartPlay");
		scene.Run ("click StartButton buttons");
		Assert.Equal (0, PlayerPrefs.GetInt ("ButtonControl"));
		Assert.True (scene.player.swipe);
	}

	[Fact]
	public void SettingsColourTheMuteAndControlButtons ()
	{
		Scene scene = Start ();
		StartButton start = scene.startButton;
		// Opening settings raises Depth to 2. The mute button shows turnedOn while sound is on,
		// and the control button shows turnedOff in swipe mode.
		scene.Run ("click StartButton settingsUIOn");
		Assert.True (start.settings.activeSelf);
		Assert.Equal (2, Depth (scene));
		Assert.Equal (start.turnedOn, ColorOf (start.muteButton));
		Assert.Equal (start.turnedOff, ColorOf (start.qualityButton));
		// With sound off and a run in progress, mute shows turnedOff and the control button shows
		// disabled, because the mode can't change mid-run.
		scene.listener.soundOff = true;
		scene.Run ("click StartButton StartPlay");
		scene.Run ("click StartButton settingsUIOn");
		Assert.Equal (start.turnedOff, ColorOf (start.muteButton));
		Assert.Equal (start.disabled, ColorOf (start.qualityButton));
		scene.Run ("click StartButton settingsUIOff");
		Assert.False (start.settings.activeSelf);
		Assert.Equal (0, Depth (scene));
	}

	[Fact]
	public void CreditsTutorialAndUICameraButtons ()
	{
		Scene scene = Start ();
		scene.Run ("click StartButton creditsUIOn");
		Assert.True (scene.startButton.credits.activeSelf);
		scene.Run ("click StartButton creditsUIOff");
		Assert.False (scene.startButton.credits.activeSelf);
		scene.Run ("click StartButton tutorialOff");
		Assert.False (scene.startButton.SwipeTutorial.activeSelf);
		Assert.Equal (0, Depth (scene));
		// The camera buttons move Depth to 2 and back to 0.
		scene.Run ("click StartButton cameraUIForward");
		Assert.Equal (2, Depth (scene));
		scene.Run ("click StartButton cameraUIBackward");
		Assert.Equal (0, Depth (scene));
	}

	[Fact]
	public void QuitPromptAndQuitSigningOut ()
	{
		Scene scene = Start ();
		scene.Run ("click StartButton sureOn");
		Assert.True (scene.startButton.sure.activeSelf);
		Assert.Equal (2, Depth (scene));
		scene.Run ("click StartButton sureOff");
		Assert.False (scene.startButton.sure.activeSelf);
		// Quitting signs out of Play Games and sets Application.quit.
		scene.Run ("click StartButton quitGame");
		Assert.True (Logged ("Play Games: signed out"));
		Assert.True (Application.quit);
	}

	[Fact]
	public void EscapeOpensTheQuitPromptLeavesTheShopOrPausesTheRun ()
	{
		Scene scene = Start ();
		// On the start screen, Escape opens the quit prompt.
		scene.Run ("key Escape");
		Assert.True (scene.startButton.sure.activeSelf);

		scene = Start ();
		// After the slide and shopTrue, the wait lets the shop settle. Escape then leaves the
		// shop: the shop flag clears, the UISlideLeft animation plays, the camera x returns to
		// between 0 and 1, and no quit prompt opens.
		scene.Run ("click Camera Slide");
		scene.Run ("click ShopVehicleManager shopTrue");
		scene.Run ("wait 1");
		scene.Run ("key Escape");
		scene.Run ("wait 2");
		Assert.False (scene.startButton.shop);
		Assert.True (Logged ("UIParent: animation UISlideLeft"));
		Assert.InRange (scene.startButton.camera.position.x, 0, 1);
		Assert.False (scene.startButton.sure.activeSelf);

		// During a run, Escape pauses instead, setting the time scale to 0.
		scene.Run ("click StartButton StartPlay");
		scene.Run ("key Escape");
		Assert.True (scene.startButton.gamePaused);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void StartPlayStartsTheRunOnceAlsoFromFire3 ()
	{
		Scene scene = Start ();
		// Fire3 starts the run the same way the StartPlay button does.
		scene.Run ("button Fire3");
		StartButton start = scene.startButton;
		Assert.True (scene.player.enabled && scene.playerScript.enabled && scene.scoreManager.gameStart && start.play);
		Assert.True (start.UIPlay.activeSelf && start.moneyCounter.activeSelf && start.playerShadow.activeSelf);
		Assert.False (start.UIStart.activeSelf || start.UIShop.activeSelf);
		// The player's body is frozen in Z position and in all rotation.
		Assert.Equal (RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation, start.Speler_1.rigidbody.constraints);
		// After playerDead, clicking StartPlay again doesn't restart the run, so play stays false.
		start.playerDead ();
		scene.Run ("click StartButton StartPlay");
		Assert.False (start.play);
	}

	[Fact]
	public void PauseStopsTheRunAndResumesAtTheModesSpeed ()
	{
		Scene scene = Start ();
		scene.Run ("click StartButton StartPlay");
		scene.Run ("click StartButton pauseGame");
		// The z position is recorded while paused; it is unchanged after a one-second wait, which
		// shows the player is frozen.
		float z = scene.playerScript.transform.position.z;
		scene.Run ("wait 1");
		Assert.Equal (z, scene.playerScript.transform.position.z);
		Assert.True (scene.startButton.UIPause.activeSelf);
		Assert.False (scene.startButton.UIPlay.activeSelf);
		// Resuming restores 0.7, the swipe-mode speed, and swaps the pause UI back for the play
		// UI.
		scene.Run ("click StartButton pauseGame");
		Assert.Equal (0.7f, Time.timeScale);
		Assert.False (scene.startButton.UIPause.activeSelf);
		Assert.True (scene.startButton.UIPlay.activeSelf);
	}

	[Fact]
	public void BuyCoinsScreenOpensAndCloses ()
	{
		Scene scene = Start ();
		scene.Run ("click StartButton buyCoinsUIOn");
		Assert.True (scene.startButton.buyCoins.activeSelf && scene.startButton.buyCoinsObjects.activeSelf);
		scene.Run ("click StartButton buyCoinsUIOff");
		Assert.False (scene.startButton.buyCoins.activeSelf || scene.startButton.buyCoinsObjects.activeSelf);
	}

	[Fact]
	public void PlayGamesSignInLeaderboardAndAchievements ()
	{
		// Signing in clears LoginFailed and hides the button. The count of 1 shows that the
		// leaderboard and achievements don't sign in again once signed in.
		Scene scene = Start (("LoginFailed", 1));
		scene.Run ("click StartButton signInF");
		Assert.True (Logged ("Play Games: signed in"));
		Assert.False (scene.startButton.signIn.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("LoginFailed"));
		scene.Run ("click StartButton showLeaderboard");
		Assert.True (Logged ("Play Games: leaderboard YOUR_LEADERBOARD_ID shown"));
		scene.Run ("click StartButton showAchievements");
		Assert.True (Logged ("Play Games: achievements shown"));
		Assert.Equal (1, Count ("Play Games: signed in"));
	}

	[Fact]
	public void FailedSignInIsKeptAndRetriedBeforeTheBoard ()
	{
		Scene scene = Start (("LoginFailed", 1));
		((PlayGamesPlatform)Social.Active).signInFails = true;
		// A failed sign-in leaves LoginFailed at 1.
		scene.Run ("click StartButton signInF");
		Assert.Equal (1, PlayerPrefs.GetInt ("LoginFailed"));
		// Each request retries sign-in first, so signInF plus these two requests give 3 failures,
		// and neither screen is shown.
		scene.Run ("click StartButton showLeaderboard");
		scene.Run ("click StartButton showAchievements");
		Assert.Equal (3, Engine.log.FindAll (line => line == "Play Games: sign-in failed").Count);
		Assert.False (Logged ("Play Games: leaderboard YOUR_LEADERBOARD_ID shown") || Logged ("Play Games: achievements shown"));
		((PlayGamesPlatform)Social.Active).signInFails = false;
		// Once sign-in works, the leaderboard request signs in and then shows the board.
		scene.Run ("click StartButton showLeaderboard");
		Assert.True (Logged ("Play Games: signed in") && Logged ("Play Games: leaderboard YOUR_LEADERBOARD_ID shown"));
	}

	[Fact]
	public void ScreenshotHidesAndShowsTheDeadScreen ()
	{
		Scene scene = Start ();
		scene.Run ("click StartButton ScreenShotUnhide");
		Assert.True (scene.startButton.UIDead.activeSelf && scene.startButton.objectCamera.activeSelf);
		scene.Run ("click StartButton ScreenShotHide");
		Assert.False (scene.startButton.UIDead.activeSelf || scene.startButton.objectCamera.activeSelf);
	}

	[Fact]
	public void DeathReviveAndAdRewardText ()
	{
		Scene scene = Start ();
		StartButton start = scene.startButton;
		scene.Run ("click StartButton StartPlay");
		// Death swaps the play UI for the dead screen and clears play.
		scene.Run ("click StartButton playerDead");
		Assert.True (start.UIDead.activeSelf);
		Assert.False (start.UIPlay.activeSelf || start.play);
		// playerRevive hides both the dead and play UIs, resumes play and logs win1; playerRevive1
		// then brings the play UI back.
		scene.Run ("click StartButton playerRevive");
		Assert.False (start.UIDead.activeSelf || start.UIPlay.activeSelf);
		Assert.True (start.play && Logged ("StartButton: sound win1"));
		scene.Run ("click StartButton playerRevive1");
		Assert.True (start.UIPlay.activeSelf);
		// The ad fade shows the reward text "+40", matching the first-launch AdCoins grant.
		scene.Run ("click StartButton turnAdFadeOn");
		Assert.True (start.adFade.activeSelf);
		Assert.True (Logged ("adFade: text \"+40\""));
	}

	[Fact]
	public void ButtonSounds ()
	{
		Scene scene = Start ();
		// Each buttonSoundN click logs clip buttonN and winSound1 logs win1; the second loop
		// checks every clip.
		foreach (string sound in new[] { "buttonSound1", "buttonSound2", "buttonSound3", "buttonSound4", "buttonSound5", "winSound1" })
			scene.Run ("click StartButton " + sound);
		foreach (string clip in new[] { "button1", "button2", "button3", "button4", "button5", "win1" })
			Assert.True (Logged ("StartButton: sound " + clip));
	}
}
