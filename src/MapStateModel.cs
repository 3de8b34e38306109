using UnityEngine;

/// <summary>
/// The saved state of the map: the day of the year the seasonal costumes popup was last shown.
/// </summary>
public class MapStateModel
{
	private const string ChristmasCostumesShownDayKey = "christmasCostumesShownDay";

	public bool isPromotionCostumeShownToday(int dayOfYear)
	{
		return PlayerPrefs.GetInt(ChristmasCostumesShownDayKey, 0) == dayOfYear;
	}

	public void setDayChristmasCostumesShown(int dayOfYear)
	{
		PlayerPrefs.SetInt(ChristmasCostumesShownDayKey, dayOfYear);
		PlayerPrefs.Save();
	}
}

public class MapConfigModel
{
}
