/*
 * Stand-in for Google Play Games (not its code): sign-in succeeds; reported scores are kept per
 * leaderboard id for the run, the local player's best on each; loading scores gives the local
 * player's rank among them (0 while the player has none); showing the leaderboard writes its
 * scores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardStart { TopScores, PlayerCentered }
	public enum LeaderboardCollection { Public, Social }
	public enum LeaderboardTimeSpan { Daily, Weekly, AllTime }

	public class LeaderboardScoreData
	{
		public IScore PlayerScore { get; internal set; }
	}
}

namespace GooglePlayGames
{
	class PlayerProfile : ILocalUser
	{
		public string id { get { return "player"; } }
		public bool authenticated { get; private set; }
		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			callback(true);
		}
	}

	class Score : IScore
	{
		public string userID { get; set; }
		public long value { get; set; }
		public int rank { get; set; }
	}

	class Leaderboard : ILeaderboard
	{
		public string id { get; set; }
		public IScore[] scores { get; private set; } = new IScore[0];
		public void LoadScores(Action<bool> callback)
		{
			scores = PlayGamesPlatform.Instance.Ranked(id);
			callback(true);
		}
	}

	public class PlayGamesPlatform : ISocialPlatform
	{
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
		PlayerProfile player = new PlayerProfile();
		// Per leaderboard id: each user's best score.
		Dictionary<string, Dictionary<string, long>> boards = new Dictionary<string, Dictionary<string, long>>();

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return player; } }

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!player.authenticated) { callback(false); return; }
			if (!boards.TryGetValue(board, out var scores)) boards[board] = scores = new Dictionary<string, long>();
			scores[player.id] = Math.Max(score, scores.TryGetValue(player.id, out long old) ? old : long.MinValue);
			callback(true);
		}

		internal IScore[] Ranked(string board)
		{
			if (!boards.TryGetValue(board, out var scores)) return new IScore[0];
			return scores.OrderByDescending(s => s.Value)
				.Select((s, i) => (IScore)new Score { userID = s.Key, value = s.Value, rank = i + 1 }).ToArray();
		}

		public void LoadUsers(string[] userIDs, Action<IUserProfile[]> callback)
		{
			callback(userIDs.Select(id => id == player.id ? (IUserProfile)player : null).Where(p => p != null).ToArray());
		}

		public ILeaderboard CreateLeaderboard() { return new Leaderboard(); }

		public void LoadScores(string leaderboardId, LeaderboardStart start, int rowCount, LeaderboardCollection collection, LeaderboardTimeSpan timeSpan, Action<LeaderboardScoreData> callback)
		{
			IScore[] ranked = Ranked(leaderboardId);
			IScore mine = ranked.FirstOrDefault(s => s.userID == player.id) ?? new Score { userID = player.id };
			callback(new LeaderboardScoreData { PlayerScore = mine });
		}

		public void ShowLeaderboardUI(string leaderboardId)
		{
			Engine.Log("leaderboard " + leaderboardId + ": " + string.Join(", ", Ranked(leaderboardId).Select(s => s.rank + ". " + s.userID + " " + s.value)));
		}
	}
}
