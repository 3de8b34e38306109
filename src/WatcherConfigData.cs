/*
 * Defines watcher records for the "watcher_config" table, each with a visual name and two weighted
 * lists, normalBeams and alertBeams. WeightedItem pairs an item id with a float weight and is also
 * used for LevelConfigData.respawningPatrons. Clone copies each list item by item, and
 * WatcherConfigModel finds records by id.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TabTale;

public class WeightedItem
{
	public float weight;
	public string itemId = string.Empty;

	public WeightedItem Clone()
	{
		return new WeightedItem
		{
			itemId = itemId,
			weight = weight,
		};
	}
}
public class WatcherConfigData : IConfigData
{
	public string id;
	public string visualName = string.Empty;
	public List<WeightedItem> normalBeams = new List<WeightedItem>();
	public List<WeightedItem> alertBeams = new List<WeightedItem>();
    
	public string GetTableName()
	{
		return "watcher_config";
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
		var clone = new WatcherConfigData();
		clone.id = id;
		clone.visualName = visualName;
		
		// Both lists start empty from the field initializers, so cloned items are appended rather
		// than assigned.
		foreach (var normalBeam in normalBeams)
			clone.normalBeams.Add(normalBeam.Clone());

		foreach (var alertBeam in alertBeams)
			clone.alertBeams.Add(alertBeam.Clone());
		
		return clone;
	}
}

public class WatcherConfigModel : ConfigModel<WatcherConfigData>
{
	public List<WatcherConfigData> GetAllWatcherConfigs()
	{
		return _configs;
	}
	
	public WatcherConfigData GetWatcherConfigById(string id)
	{
		return _configs.FirstOrDefault(x => x.id == id);
	}
}
