/*
 * Drives the player through runs built by Game.Running, each placed at a z where a piece of the
 * track waits, and checks the sounds, flags and positions left behind. Input comes from scene.Run
 * commands or direct calls such as left(), and time moves by waits or single Engine.Step calls.
 * Sounds are lines in the engine log, so Count checks how many times an event fired, not just
 * whether it fired.
 */
using UnityEngine;
using Xunit;
using static Game;

public class PlayerTests
{
	[Fact]
	public void LaneChangesGoOneLanePerPressAndStopAtTheFifthLane ()
	{
		Scene scene = Running ();
		MovementPlayer player = scene.player;
		// Holding the axis at 1 for a whole second moves one lane only, 0 to 7.5, so each lane
		// change needs the axis back at 0 first.
		scene.Run ("axis Horizontal 1");
		scene.Run ("wait 1");
		Assert.Equal (7.5f, player.newPos1);
		Assert.InRange (player.transform.position.x, 7, 7.5f);
		// Two fresh presses: the first goes 7.5 to 15, the second finds no lane past 15 and makes
		// no SideAud, so the count is 2.
		foreach (string press in new[] { "0", "1", "0", "1" })
		{
			scene.Run ("axis Horizontal " + press);
			scene.Run ("wait 0.1");
		}
		Assert.Equal (15, player.newPos1);
		Assert.Equal (2, Count ("Player: sound SideAud"));
		scene.Run ("swipe -40 0");
		Assert.Equal (7.5f, player.newPos1);
		// From 7.5 these reach 0, -7.5 and -15; the fourth has nowhere to go, so the six sounds
		// are two from the axis, one from the swipe and three from here.
		player.left ();
		player.left ();
		player.left ();
		player.left ();
		scene.Run ("wait 0.1");
		Assert.Equal (-15, player.newPos1);
		Assert.Equal (6, Count ("Player: sound SideAud"));
	}

	[Fact]
	public void JumpLeavesTheGroundOnceAndLandsWithASound ()
	{
		Scene scene = Running ();
		MovementPlayer player = scene.player;
		scene.Run ("wait 0.2");
		scene.Run ("swipe 0 40");
		Assert.True (Logged ("Player: sound JumpAud"));
		Assert.True (player.jumpFlame.GetComponent<MeshRenderer> ().enabled);
		scene.Run ("wait 0.3");
		Assert.False (player.jumpFlame.GetComponent<MeshRenderer> ().enabled);
		Assert.InRange (player.transform.position.y, 5, 17);
		// Neither a direct jump() nor a Jump press while still in the air adds a second JumpAud.
		player.jump ();
		scene.Run ("axis Jump 1");
		scene.Run ("wait 0.5");
		Assert.Equal (1, Count ("Player: sound JumpAud"));
		scene.Run ("axis Jump 0");
		scene.Run ("wait 1.5");
		Assert.True (Logged ("Player: sound Poof"));
		// The landing in Physics.Move sets y to the ground's top plus half the player's box, which
		// comes to 1 here.
		Assert.Equal (1, player.transform.position.y, 2);
		// The axis went to 0 before this, so 1 is a fresh press and jumps again.
		scene.Run ("axis Jump 1");
		scene.Run ("wait 0.1");
		Assert.Equal (2, Count ("Player: sound JumpAud"));
		// Run off the ground's end at z 500 without jumping: no jump in mid-air.
		scene = Running (480);
		// At 28 units a second the run passes z 500 within this second, so Jump is pressed while
		// falling.
		scene.Run ("wait 1");
		scene.Run ("axis Jump 1");
		scene.Run ("wait 0.1");
		Assert.False (Logged ("Player: sound JumpAud"));
	}

	[Fact]
	public void LandingSoundFollowsAirTime ()
	{
		Scene scene = Running ();
		scene.Run ("wait 0.2");
		foreach (var (air, sound) in new[] { (0.15f, "Plof"), (1f, "Poof"), (3f, "Bam") })
		{
			// Each air time picks its own sound on the next step's landing, and the landing clears
			// the timer.
			scene.player.airTimer = air;
			Engine.Step ();
			Assert.True (Logged ("Player: sound " + sound));
			Assert.Equal (0, scene.player.airTimer);
		}
		Engine.log.Clear ();
		// 0.05, below the 0.15 that gave Plof, lands without any sound.
		scene.player.airTimer = 0.05f;
		Engine.Step ();
		Assert.Empty (Engine.log.FindAll (line => line.StartsWith ("Player: sound")));
	}

	[Fact]
	public void JumpPadThrowsThePlayerHighWithAHeavyLanding ()
	{
		// From z 115 the pad lies ahead; 180 steps cover the rise to a peak of 25 to 30 and the
		// fall, which is long enough to end in Bam.
		Scene scene = Running (115);
		float top = 0;
		for (int frame = 0; frame < 180; frame++)
		{
			Engine.Step ();
			top = System.Math.Max (top, scene.player.transform.position.y);
		}
		Assert.True (Logged ("Player: sound JumppadAud"));
		Assert.InRange (top, 25, 30);
		Assert.True (Logged ("Player: sound Bam"));
	}

	[Fact]
	public void CoinIsPickedUpAndCountsTwiceWithCoinDouble ()
	{
		Scene scene = Running ();
		scene.Run ("wait 1.2");
		Assert.Equal (1, scene.player.coins);
		Assert.False (Find ("Coin").activeSelf);
		Assert.True (Logged ("Player: sound CoinAud") && scene.player.coinParticles.activeSelf);
		Vector3 burst = Find ("coinParticles(Clone)").transform.position;
		Assert.Equal (new Vector3 (3.75f, 3.65f, 33.75f), burst);

		// A fresh scene, so doubling alone makes the one coin count 2.
		scene = Running ();
		scene.player.coinDouble = true;
		scene.Run ("wait 1.2");
		Assert.Equal (2, scene.player.coins);
	}

	[Fact]
	public void WaterSplashes ()
	{
		Scene scene = Running (40);
		scene.Run ("wait 0.3");
		Assert.True (Logged ("Player: sound WaterAud"));
		Assert.True (scene.player.waterParticles.activeSelf);
	}

	[Fact]
	public void LavaEndsTheRunAndBanksItsCoins ()
	{
		// The one coin picked up before the lava turns the saved 10 into 11 on death.
		Scene scene = Running (0, ("CoinsTotal", 10));
		scene.Run ("wait 1.2");
		scene.playerScript.transform.position = new Vector3 (0, 0, 225);
		scene.Run ("wait 0.5");
		Assert.True (Logged ("Player: sound LavaAud"));
		Assert.True (scene.startButton.UIDead.activeSelf);
		Assert.False (scene.startButton.UIPlay.activeSelf || scene.startButton.play);
		Assert.Equal (11, PlayerPrefs.GetInt ("CoinsTotal"));
		float z = scene.playerScript.transform.position.z;
		int score = scene.scoreManager.score;
		// After death the run's parent stops: its z half a second later is unchanged.
		scene.Run ("wait 0.5");
		Assert.Equal (z, scene.playerScript.transform.position.z);

		// A revive goes on with the run and its score; the next death adds only the coins since.
		scene.Run ("click StartButton playerRevive");
		scene.Run ("click StartButton playerRevive1");
		scene.Run ("wait 0.5");
		Assert.True (scene.playerScript.transform.position.z > z + 10);
		Assert.True (scene.scoreManager.score > score + 10);
		// Only the coin taken since the revive is banked at the second death, so 11 becomes 12.
		Find ("Coin").SetActive (true);
		scene.playerScript.transform.position = new Vector3 (0, 0, 20);
		scene.Run ("wait 1.2");
		scene.playerScript.transform.position = new Vector3 (0, 0, 225);
		scene.Run ("wait 0.5");
		Assert.Equal (2, Count ("UIDead: shown"));
		Assert.Equal (12, PlayerPrefs.GetInt ("CoinsTotal"));
	}

	[Fact]
	public void AnObstacleReachingTheDeadColliderEndsTheRun ()
	{
		Scene scene = Running (140);
		// In the left lane at z 140 the run meets the obstacle; without AMRR the tree stays
		// active.
		scene.player.left ();
		scene.Run ("wait 1");
		Assert.True (scene.startButton.UIDead.activeSelf);
		Assert.InRange (scene.playerScript.transform.position.z, 140, 150);
		Assert.True (Find ("Tree").activeSelf);
	}

	[Fact]
	public void SwitchOpensItsDoorAndResetsWhenReenabled ()
	{
		Scene scene = Running (88);
		scene.Run ("wait 1");
		Assert.True (Logged ("Player: sound SwitchAud"));
		Assert.True (Logged ("switchButton: animation SwitchButtonAnim"));
		SwitchDoor door = Find ("SwitchDoor").GetComponent<SwitchDoor> ();
		Assert.InRange (door.transform.position.y, 5, 10);
		// Turning the door off and on puts it back at y 3 though the switch was pressed.
		door.gameObject.SetActive (false);
		door.gameObject.SetActive (true);
		scene.Run ("wait 0.2");
		Assert.Equal (3, door.transform.position.y);
		// Reactivating Switch resets switchButton's rotation to zero at once, with no step
		// between.
		Find ("switchButton").transform.eulerAngles = new Vector3 (0, 0, 40);
		Find ("Switch").SetActive (false);
		Find ("Switch").SetActive (true);
		Assert.Equal (Vector3.zero, Find ("switchButton").transform.eulerAngles);

		scene.Run ("click SwitchZ switchOn");
		scene.Run ("wait 1");
		Assert.InRange (Find ("SwitchDoorZ").transform.position.z, 55, 60);
	}

	[Fact]
	public void DustIsDestroyedAndShowsTheDustEffect ()
	{
		Scene scene = Running (103);
		scene.Run ("wait 0.5");
		Assert.Null (Find ("Dust"));
		Assert.True (scene.player.Dust.activeSelf);
	}

	[Fact]
	public void BoosterFloorBoostsThePlayerWhileOverIt ()
	{
		Scene scene = Running (55);
		scene.Run ("wait 0.3");
		Assert.True (scene.playerScript.boostPlayer);
		Assert.True (Logged ("Player: plays Boost"));
		float z = scene.playerScript.transform.position.z;
		Engine.Step ();
		// One boosted step moves 80 times deltaTime forward, against the normal 28 a second.
		Assert.Equal (80 * Time.deltaTime, scene.playerScript.transform.position.z - z, 3);
		scene.Run ("wait 1");
		Assert.False (scene.playerScript.boostPlayer);
		Assert.True (Logged ("Player: stops Boost"));
	}

	[Fact]
	public void AMRRKnocksObstaclesAwayAndTurnsOffAfterTheFifth ()
	{
		// With both AMRR prefs at 1 the tree is knocked away, the run passes z 150 and the player
		// lives.
		Scene scene = Running (110, ("AMRR", 1), ("AMRROwn", 1));
		MovementPlayer player = scene.player;
		player.left ();
		scene.Run ("wait 2");
		Assert.True (player.transform.position.z > 150);
		Assert.False (Find ("Tree").activeSelf);
		Assert.Equal (1, player.AMRRcounter);
		Assert.True (Logged ("Player: sound AMRRAud") && player.AMRRParticles.activeSelf);
		Assert.False (scene.startButton.UIDead.activeSelf);
		Assert.True (player.AMRR);

		scene = Running (140, ("AMRR", 1), ("AMRROwn", 1));
		// Four obstacles already counted, so this tree is the fifth: AMRR ends and the ordinary
		// dead collider returns.
		scene.player.AMRRcounter = 4;
		scene.player.left ();
		scene.Run ("wait 0.6");
		Assert.False (scene.player.AMRR || scene.player.deadColliderAMRRObj.activeSelf);
		Assert.True (scene.player.deadColliderObj.activeSelf);
	}

	[Fact]
	public void ShadowFollowsTheGroundUpTo15Below ()
	{
		Scene scene = Running (55);
		scene.Run ("wait 0.2");
		Assert.True (scene.player.shadowRender);
		Assert.Equal (0.01f, scene.player.shadowDistance, 3);
		// Lifted to y 20, the ground is too far below and the next step hides the shadow.
		scene.player.transform.position = new Vector3 (0, 20, 0);
		Engine.Step ();
		Assert.False (scene.player.shadowRender);
	}

	[Fact]
	public void EachEnableReturnsToTheMiddleLaneWithNoCoinsAndAPush ()
	{
		Scene scene = Running ();
		MovementPlayer player = scene.player;
		player.right ();
		scene.Run ("wait 1.2");
		Assert.Equal (7.5f, player.newPos1);
		// Enabling again zeroes the coins and sets an upward velocity of 5 at once; the lane
		// target returns to 0 only on the next step.
		player.enabled = false;
		player.enabled = true;
		Assert.Equal (0, player.coins);
		Assert.Equal (5, player.rigidbody.velocity.y);
		Engine.Step ();
		Assert.Equal (0, player.newPos1);
	}

	[Fact]
	public void TheRunMovesForwardAndStartsTheEarthSound ()
	{
		Scene scene = Running ();
		scene.Run ("wait 0.5");
		// Half a second at 40 times 0.7 gives z 14, to one decimal.
		Assert.Equal (40 * 0.7f * 0.5f, scene.playerScript.transform.position.z, 1);
		Assert.Equal (1, Count ("PlayerParent: plays Earth"));
	}

	[Fact]
	public void ScoreCountsTheRunAndKeepsTheBest ()
	{
		Scene scene = Start (("Highscore", 5));
		scene.Run ("wait 0.5");
		Assert.Equal (0, scene.scoreManager.score);
		scene.Run ("click StartButton StartPlay");
		scene.Run ("wait 0.5");
		// The score is the integer part of the parent's z, and beating the saved 5 writes it to
		// Highscore.
		Assert.Equal ((int)scene.playerScript.transform.position.z, scene.scoreManager.score);
		Assert.Equal (scene.scoreManager.score, PlayerPrefs.GetInt ("Highscore"));

		scene = Running (0, ("Highscore", 1000));
		scene.Run ("wait 0.5");
		Assert.Equal (1000, PlayerPrefs.GetInt ("Highscore"));
	}

	[Fact]
	public void SoundOffSilencesTheGame ()
	{
		Scene scene = Running ();
		GameObject button = scene.startButton.muteButton;
		scene.Run ("click ListenerMute mute");
		Assert.Equal (scene.startButton.turnedOff, ColorOf (button));
		Engine.Step ();
		scene.player.right ();
		Assert.False (Logged ("Player: sound SideAud"));
		scene.Run ("click ListenerMute mute");
		Assert.Equal (scene.startButton.turnedOn, ColorOf (button));
		Engine.Step ();
		scene.player.right ();
		Assert.True (Logged ("Player: sound SideAud"));
	}
}
