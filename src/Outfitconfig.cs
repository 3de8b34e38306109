/*
 * Defines outfit configs for the "outfit_config" table, each a list of OutfitEffect entries that
 * pair an Effect kind with a PowerupConfigData.Type, a numeric value, a visual style and a
 * description. Clone copies the effect list entry by entry, and OutfitConfigModel finds configs by
 * id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TabTale;

public class OutfitEffect
{
    public Effect type;
    public PowerupConfigData.Type power;
	public float value;
	public string visualStyle = string.Empty;
	public string description = "effect";

	/// <summary>
	/// All five fields are values or strings, so this copy shares nothing mutable with the
	/// original.
	/// </summary>
	public OutfitEffect Clone()
    {
        return new OutfitEffect()
        {
            type = type,
            power = power,
            visualStyle = visualStyle,
            description = description,
			value = value,
        };
    }

	/// <summary>
	/// Members carry explicit numbers, so reordering them keeps each name's integer value.
	/// </summary>
	public enum Effect
	{
		NONE = 0,
		POWER_DURTION = 1,
		POWER_SPAWN_CHANCE = 2,
		GAME_TIME = 3,
		GAME_TIME_BY_VISUAL_STYLE = 4,
		HUNGER_TIME = 5,
		DOUBLE_GOLD = 6,
		REVIVE = 7,
	}
}

public class OutfitConfigData : IConfigData
{
	public string id;
	public string itemConfigId = string.Empty;
    public List<OutfitEffect> effects = new List<OutfitEffect>();

    public string GetTableName()
    {
        return "outfit_config";
    }

    public string GetId()
    {
        return id;
    }

    public string ToLogString()
    {
        // No ToString override is declared here, so this yields the class's type name from
        // object.ToString.
        return ToString();
    }

    public bool IsBlob()
    {
        return true;
    }

    public IConfigData Clone()
    {
        OutfitConfigData ret = new OutfitConfigData();
		ret.id = id;
		ret.itemConfigId = itemConfigId;
        
        foreach (OutfitEffect effect in effects)
            ret.effects.Add(effect.Clone());
       
        return ret;
    }
}

public class OutfitConfigModel : ConfigModel<OutfitConfigData>
{
    
	public List<OutfitConfigData> GetAllOutfitConfigs()
	{
		return _configs;
	}

	public OutfitConfigData GetOutfitConfigById(string id)
	{
		return _configs.FirstOrDefault(x => x.id == id);
	}


}
