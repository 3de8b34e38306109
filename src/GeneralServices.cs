using System;
using TabTale;
using UnityEngine;

/// <summary>
/// The seasonal campaign: when it starts and ends.
/// </summary>
public class CampaignConfigData : IConfigData
{
	public string id;
	public DateTime start;
	public DateTime end;

	public string GetTableName()
	{
		return "campaign_config";
	}
}

public class CampaignConfigModel : ConfigModel<CampaignConfigData>
{
}

public class GeneralServices
{
	[Inject]
	public ServerTime serverTime { get; set; }

	[Inject]
	public CampaignConfigModel campaignConfigModel { get; set; }

	/// <summary>
	/// True while the local time is within a campaign's start and end. The flag only asks for the
	/// answer to be logged.
	/// </summary>
	public bool IsCampaignPromotionActive(bool log)
	{
		DateTime now = serverTime.GetLocalTime();
		bool active = campaignConfigModel.GetAllConfigs().Exists(campaign => campaign.start <= now && now < campaign.end);
		if (log)
			Debug.Log("Campaign promotion active: " + active);
		return active;
	}
}

public class ItemServices
{
}

public class OutfitService
{
}
