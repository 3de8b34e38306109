namespace TabTale
{
	/// <summary>
	/// An achievement of one store: the progress that completes it and the platform's id for it.
	/// </summary>
	public class AchievementsConfigData : IConfigData
	{
		public string name;
		public string store;
		public int progress;
		public string achievementId;

		public string GetTableName()
		{
			return "achievements_config";
		}
	}

	public class AchievementsConfigModel : ConfigModel<AchievementsConfigData>
	{
	}

	/// <summary>
	/// A reward that the game offers, by id.
	/// </summary>
	public class RewardConfigData : IConfigData
	{
		public string id;

		public string GetTableName()
		{
			return "reward_config";
		}
	}

	public class RewardConfigModel : ConfigModel<RewardConfigData>
	{
	}

	public class RewardService
	{
		[Inject]
		public RewardConfigModel rewardConfigModel { get; set; }

		/// <summary>
		/// True when the reward table configures that reward.
		/// </summary>
		public bool EligbleForReward(string configId)
		{
			return rewardConfigModel.GetAllConfigs().Exists(config => config.id == configId);
		}
	}
}
