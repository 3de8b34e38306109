/*
 * Defines power-up settings for the "powerup_config" table: a Type, an item group id and two float
 * lists, durations and weights. Clone copies both lists into new lists, and PowerupConfigModel
 * looks configs up by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TabTale;

public class PowerupConfigData : IConfigData
{

	/// <summary>
	/// With no explicit values, NONE is 0 and each later member takes its position, so inserting a
	/// member renumbers those after it; OutfitEffect.power uses this enum too.
	/// </summary>
	public enum Type
	{
		NONE,
		INVISIBILITY,
		ODIE,
		POOKIE,
		TIMEFREEZE,
		LASAGNA,
		TOM,
	}

	public string id;
	public Type type = Type.NONE;
	public string itemGroupId = string.Empty;
	public List<float> durations = new List<float>();
	public List<float> weights = new List<float>(); 
    

	public string GetTableName()
	{
		return "powerup_config";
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
		// New lists of the same floats keep the copy's lists independent, since float is a value
		// type.
		return new PowerupConfigData()
		{
			id = id,
			type = type,
			itemGroupId = itemGroupId,
			durations = new List<float>(durations),
			weights = new List<float>(weights)
		};
	}
}
public class PowerupConfigModel : ConfigModel<PowerupConfigData>
{
	public List<PowerupConfigData> GetAllPowerupConfigs()
	{
		return _configs;
	}
	
	public PowerupConfigData GetPowerupConfigById(string id)
	{
		return _configs.FirstOrDefault(x => x.id == id);
	}
}
