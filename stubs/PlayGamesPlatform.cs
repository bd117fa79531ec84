// Stand-in for the Google Play Games sign-in: the player is the one named by the environment setting
// PLAY_GAMES_PLAYER, with a blank avatar; with no name set, signing in fails.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		public string userName { get; private set; }
		public Texture2D image { get; private set; }
		public ILocalUser localUser { get { return this; } }

		public static void Activate () {
			Social.Active = new PlayGamesPlatform ();
		}
		public void Authenticate (Action<bool> callback) {
			userName = Environment.GetEnvironmentVariable ("PLAY_GAMES_PLAYER");
			bool girdi = !string.IsNullOrEmpty (userName);
			image = girdi ? new Texture2D () : null;
			callback (girdi);
		}
		public void ShowLeaderboardUI () {
			Debug.Log ("Leaderboard opened");
		}
		public void SignOut () {
			userName = null;
			image = null;
			Debug.Log ("Signed out");
		}
	}
}
