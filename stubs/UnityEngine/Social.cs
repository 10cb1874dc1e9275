/*
 * Stand-in for Unity's Social API (not Unity's code): the calls go to the active platform, which
 * Google Play Games' stand-in sets when it is activated.
 */
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile { string id { get; } }

	public interface ILocalUser : IUserProfile
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface IScore
	{
		string userID { get; }
		long value { get; }
		int rank { get; }
	}

	public interface ILeaderboard
	{
		string id { get; set; }
		IScore[] scores { get; }
		void LoadScores(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void LoadUsers(string[] userIDs, Action<IUserProfile[]> callback);
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void LoadUsers(string[] userIDs, Action<IUserProfile[]> callback) { Active.LoadUsers(userIDs, callback); }
	}
}
