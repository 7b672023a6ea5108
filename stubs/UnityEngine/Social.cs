// Stand-in for the Unity engine's Social API (UnityEngine.SocialPlatforms) with a local player, not
// a sign-in service: Authenticate signs in and answers true, or, where the host has said sign-in is
// refused, stays signed out and answers false; where the host has said it answers late, it answers
// when the host calls AnswerSignIn; reported progress is kept, and progress and scores
// answer true; LoadAchievements returns the reported ones (completed at 100 or more);
// LoadAchievementDescriptions returns those the host registered (id, points), as the platform's
// console would hold them; the leaderboard and achievement screens are recorded.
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
		public static void ShowDefaultAchievementCompletionBanner(bool value) { }
	}
}

namespace UnityEngine
{
	public static class Social
	{
		sealed class LocalUser : ILocalUser
		{
			public bool authenticated { get; set; }
			public void Authenticate(Action<bool> callback)
			{
				if (signInLate) { lateAnswer = callback; return; }
				authenticated = !signInRefused; callback?.Invoke(authenticated);
			}
		}

		sealed class AchievementDescription : IAchievementDescription
		{
			public string id { get; set; }
			public int points { get; set; }
		}

		sealed class Achievement : IAchievement
		{
			public string id { get; set; }
			public double percentCompleted { get; set; }
			public bool completed { get { return percentCompleted >= 100.0; } }
		}

		static LocalUser user = new LocalUser();
		static readonly List<IAchievementDescription> descriptions = new List<IAchievementDescription>();

		/// <summary>Set by the host: the platform refuses sign-in.</summary>
		public static bool signInRefused;

		/// <summary>Set by the host: sign-in answers only when the host calls AnswerSignIn.</summary>
		public static bool signInLate;
		static Action<bool> lateAnswer;
		public static void AnswerSignIn() { signInLate = false; user.Authenticate(lateAnswer); }

		/// <summary>The host registers an achievement as the platform's console holds it.</summary>
		public static void RegisterAchievement(string id, int points) { descriptions.Add(new AchievementDescription { id = id, points = points }); }

		/// <summary>Highest progress reported per achievement.</summary>
		public static readonly Dictionary<string, double> progress = new Dictionary<string, double>();
		public static int leaderboardShown, achievementsShown;

		public static ILocalUser localUser { get { return user; } }

		public static void ReportProgress(string achievementID, double value, Action<bool> callback)
		{
			progress[achievementID] = progress.TryGetValue(achievementID, out double old) ? Math.Max(old, value) : value;
			callback?.Invoke(true);
		}

		public static void ReportScore(long score, string board, Action<bool> callback) { callback?.Invoke(true); }

		public static void LoadAchievements(Action<IAchievement[]> callback)
		{
			callback(progress.Select(p => (IAchievement)new Achievement { id = p.Key, percentCompleted = p.Value }).ToArray());
		}

		public static void LoadAchievementDescriptions(Action<IAchievementDescription[]> callback)
		{
			callback(descriptions.ToArray());
		}

		public static void ShowLeaderboardUI() { leaderboardShown++; }
		public static void ShowAchievementsUI() { achievementsShown++; }

		internal static void Reset()
		{
			user = new LocalUser();
			progress.Clear(); descriptions.Clear(); signInRefused = signInLate = false; lateAnswer = null; leaderboardShown = achievementsShown = 0;
		}
	}
}
