/*
 * Keeps three kinds of saved state in PlayerPrefs: a start counter, the player's name and
 * achievement progress. StartGame and SetPlayerName save at once. Achievement records are instead
 * read on first request and cached by name, so callers change the returned object in place and
 * must call SaveAchievementProgress to write every cached record back.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TabTale
{
	/// <summary>
	/// The saved game state: how many times the game has started.
	/// </summary>
	public class GameStateModel
	{
		public const string StartCountKey = "gameStartCount";

		public void StartGame()
		{
			// An unset key reads as 0, so the first start stores 1 and each later start adds one.
			int startCount = PlayerPrefs.GetInt(StartCountKey, 0) + 1;
			PlayerPrefs.SetInt(StartCountKey, startCount);
			PlayerPrefs.Save();
			Debug.Log("Game started, start count: " + startCount);
		}
	}

	/// <summary>
	/// The player's saved social profile.
	/// </summary>
	public class SocialStateModel
	{
		private const string PlayerNameKey = "playerName";

		public string GetPlayerName()
		{
			return PlayerPrefs.GetString(PlayerNameKey);
		}

		public void SetPlayerName(string name)
		{
			PlayerPrefs.SetString(PlayerNameKey, name);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// The saved progress of each achievement, by achievement name.
	/// </summary>
	public class AchievementStateModel
	{
		private readonly Dictionary<string, AchievementTrackerData> _trackerData = new Dictionary<string, AchievementTrackerData>();

		public AchievementTrackerData GetAchievementTrackerData(string name)
		{
			AchievementTrackerData data;
			// Each name is loaded once; later calls return the same object, whose changes are what
			// SaveAchievementProgress writes.
			if (!_trackerData.TryGetValue(name, out data))
			{
				// Done is stored as 1 or 0, and an unset key reads as 0, so a new achievement
				// starts at progress 0, not done.
				data = new AchievementTrackerData
				{
					id = name,
					progress = PlayerPrefs.GetInt(ProgressKey(name)),
					isDone = PlayerPrefs.GetInt(DoneKey(name)) == 1
				};
				_trackerData.Add(name, data);
			}
			return data;
		}

		public void SaveAchievementProgress()
		{
			foreach (AchievementTrackerData data in _trackerData.Values)
			{
				PlayerPrefs.SetInt(ProgressKey(data.id), data.progress);
				PlayerPrefs.SetInt(DoneKey(data.id), data.isDone ? 1 : 0);
			}
			PlayerPrefs.Save();
		}

		/// <summary>
		/// For the name "win" the keys are achievement.win.progress and achievement.win.done.
		/// </summary>
		private static string ProgressKey(string name)
		{
			return "achievement." + name + ".progress";
		}

		private static string DoneKey(string name)
		{
			return "achievement." + name + ".done";
		}
	}

	[System.Serializable]
	public class AchievementTrackerData
	{
		public string id;
		public int progress;
		public bool isDone;
	}
}
