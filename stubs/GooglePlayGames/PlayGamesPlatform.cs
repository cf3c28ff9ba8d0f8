// Stand-in for the Play Games plug-in (sign-in, leaderboard and achievements service): no service
// is reached. It signs in unless a test sets signInFails, and prints each call to the engine's log.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		/// <summary>For tests only: the next sign-ins fail.</summary>
		public bool signInFails;

		/// <summary>Makes a new platform the active one behind Social.</summary>
		public static PlayGamesPlatform Activate ()
		{
			PlayGamesPlatform platform = new PlayGamesPlatform ();
			Social.Active = platform;
			return platform;
		}

		public ILocalUser localUser => this;

		public void Authenticate (Action<bool> callback)
		{
			Engine.Print ("Play Games: " + (signInFails ? "sign-in failed" : "signed in"));
			callback (!signInFails);
		}

		public void ReportScore (long score, string board, Action<bool> callback)
		{
			Engine.Print ("Play Games: score " + score + " reported to " + board);
			callback (true);
		}

		public void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			Engine.Print ("Play Games: " + achievementID + " at " + progress + "%");
			callback (true);
		}

		public void ShowAchievementsUI ()
		{
			Engine.Print ("Play Games: achievements shown");
		}

		public void ShowLeaderboardUI (string leaderboardId)
		{
			Engine.Print ("Play Games: leaderboard " + leaderboardId + " shown");
		}

		public void SignOut ()
		{
			Engine.Print ("Play Games: signed out");
		}
	}
}
