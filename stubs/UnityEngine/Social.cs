// Stand-in for the Unity engine's Social API (UnityEngine.SocialPlatforms) with a local player, not
// a sign-in service: Authenticate signs in and answers true; reported progress and scores are kept
// and answer true; LoadAchievements returns the reported ones (completed at 100 or more); no
// achievement descriptions are registered; the leaderboard and achievement screens are recorded.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface IAchievement
	{
		string id { get; }
		double percentCompleted { get; }
		bool completed { get; }
	}

	public interface IAchievementDescription
	{
		string id { get; }
		int points { get; }
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public static class GameCenterPlatform
	{
		public static bool completionBannerShown;
		public static void ShowDefaultAchievementCompletionBanner(bool value) { completionBannerShown = value; }
	}
}

namespace UnityEngine
{
	public static class Social
	{
		sealed class LocalUser : ILocalUser
		{
			public bool authenticated { get; set; }
			public void Authenticate(Action<bool> callback) { authenticated = true; callback?.Invoke(true); }
		}

		sealed class Achievement : IAchievement
		{
			public string id { get; set; }
			public double percentCompleted { get; set; }
			public bool completed { get { return percentCompleted >= 100.0; } }
		}

		static LocalUser user = new LocalUser();

		/// <summary>Highest progress reported per achievement, and scores per leaderboard.</summary>
		public static readonly Dictionary<string, double> progress = new Dictionary<string, double>();
		public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		public static int leaderboardShown, achievementsShown;

		public static ILocalUser localUser { get { return user; } }

		public static void ReportProgress(string achievementID, double value, Action<bool> callback)
		{
			progress[achievementID] = progress.TryGetValue(achievementID, out double old) ? Math.Max(old, value) : value;
			callback?.Invoke(true);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			scores[board] = score;
			callback?.Invoke(true);
		}

		public static void LoadAchievements(Action<IAchievement[]> callback)
		{
			callback(progress.Select(p => (IAchievement)new Achievement { id = p.Key, percentCompleted = p.Value }).ToArray());
		}

		public static void LoadAchievementDescriptions(Action<IAchievementDescription[]> callback)
		{
			callback(new IAchievementDescription[0]);
		}

		public static void ShowLeaderboardUI() { leaderboardShown++; }
		public static void ShowAchievementsUI() { achievementsShown++; }

		internal static void Reset()
		{
			user = new LocalUser();
			progress.Clear(); scores.Clear(); leaderboardShown = achievementsShown = 0;
			SocialPlatforms.GameCenter.GameCenterPlatform.completionBannerShown = false;
		}
	}
}
