/*
 * Holds beam timing and shape settings for the "watcher_beam_config" table: angles, idle, warning,
 * spread, sweep and close times, blink and sweep counts, width and length parameters and a
 * random-table flag. Every field is a value type or string, so Clone produces a fully independent
 * record, and WatcherBeamConfigModel finds records by id.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TabTale;

public class WatcherBeamConfigData : IConfigData
{
	public string id;
    public float startAngle = 0.0f;
    /// <summary>
    /// Three fields in one declaration, defaulting to 1, 3 and 2 respectively.
    /// </summary>
    public float idleTime = 1.0f, warningTime = 3.0f, spreadTime = 2.0f;
    public int numberOfBlinks = 3;
    public float widthParam = 0.3f;
	public float lengthParam = 0.8f;
	public float spreadToSweepDelay = 3.0f;
    public float delayBetweenSweeps = 1.0f;
	public float beamCloseDelay = 1.0f;
	public float closeTime = 1.0f;
	public int numberOfSweeps = 1;
    public float sweepTime = 5.0f;
    public float sweepAngle = 120.0f;
    public bool picksRandomTable = false;

    public string GetTableName()
    {
        return "watcher_beam_config";
    }

	public string GetId()
	{
		return id;
	}

	public string ToLogString()
	{
		return ToString();
	}

	public bool IsBlob()
	{
		return true;
	}

	public IConfigData Clone()
	{
        // The initializer lists fields in a different order from the declarations but sets each
        // one once; a new field must be added here or the copy keeps its default.
        return new WatcherBeamConfigData()
        {
            id = id,
            idleTime = idleTime,
            warningTime = warningTime,
            numberOfBlinks = numberOfBlinks,
            spreadTime = spreadTime,
            widthParam = widthParam,
            lengthParam = lengthParam,
            spreadToSweepDelay = spreadToSweepDelay,
			beamCloseDelay = beamCloseDelay,
			numberOfSweeps = numberOfSweeps,
            sweepTime = sweepTime,
            sweepAngle = sweepAngle,
            picksRandomTable = picksRandomTable,
            startAngle = startAngle,
            delayBetweenSweeps = delayBetweenSweeps,
			closeTime = closeTime,
        };
    }
}

public class WatcherBeamConfigModel : ConfigModel<WatcherBeamConfigData>
{
    public List<WatcherBeamConfigData> GetAllWatcherBeamConfigs()
    {
        return _configs;
    }

    public WatcherBeamConfigData GetWatcherBeamConfigById(string id)
    {
        return _configs.FirstOrDefault(x => x.id == id);
    }
}
