/*
 * Defines patron settings for the "patron_config" table: visual, type, initial mood, meal counts
 * and durations, anger and blocking timings, leave behaviour and several Range timings. Clone
 * returns a fresh record with every field carried over, and PatronConfigModel returns records from
 * its inherited list or the first one matching an id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TabTale;

public class PatronConfigData : IConfigData
{
	/// <summary>
	/// Mood values are numbered explicitly from 0 to 2, so their integers stay fixed if members are
	/// reordered.
	/// </summary>
	public enum Mood
	{
		CALM = 0,
		ANNOYED = 1,
		ANGRY = 2
	}
	public enum Type
	{
		NORMAL = 0,
		ALIEN = 1,
		BABY = 2,
		WIZARD = 3,
		SLEEPER = 4
	}
	public string id;
	public string visual = string.Empty;
	public Type type = Type.NORMAL;
	public int scorePerMeal = 1;
	/// <summary>
	/// Two fields share this declaration: mealDuration defaults to 1 and signalDuration to 0.
	/// </summary>
	public float mealDuration = 1f, signalDuration;
	public Mood initialMood = Mood.CALM;
	/// <summary>
	/// Defaults are 2, 2 and 3 respectively when the fields are not set.
	/// </summary>
	public int numMealsCalmToAnnoyed = 2, numMealsAnnoyedToAngry = 2, numMealsTilBlock = 3;
	public float angerCooldown = 5.0f, blockingDuration = 5f;
	public bool doublePoints;
	public bool canLeave = true;
	public Range leaveTime = new Range();
	/// <summary>
	/// Unlike leaveTime, which uses the parameterless constructor, these Range fields are built
	/// with explicit zero arguments.
	/// </summary>
	public Range timeToSignal = new Range(0,0);
	public Range timeSpentInvisible = new Range(0,0);
	public Range timeSpentInClass  = new Range (0,0);
	public Range timeSpentAwake = new Range (0,0);
	public Range timeSpentAsleep = new Range (0,0);
	
	public string GetTableName()
	{
		return "patron_config";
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
	
	/// <summary>
	/// The Range fields are copied with Clone.
	/// </summary>
	public IConfigData Clone()
	{
		// Every declared field appears here, so a field added later must be added too or the copy
		// keeps its default.
		return new PatronConfigData()
		{
			id = id,
			visual = visual,
			type = type,
			scorePerMeal = scorePerMeal,
			mealDuration = mealDuration,
			initialMood = initialMood,
			numMealsCalmToAnnoyed = numMealsCalmToAnnoyed,
			numMealsAnnoyedToAngry = numMealsAnnoyedToAngry,
			numMealsTilBlock = numMealsTilBlock,
			blockingDuration = blockingDuration,
			angerCooldown = angerCooldown,
			doublePoints = doublePoints,
			canLeave = canLeave,
			leaveTime = leaveTime.Clone(),
			timeToSignal = timeToSignal.Clone(),
			signalDuration = signalDuration,
			timeSpentInvisible = timeSpentInvisible.Clone(),
			timeSpentInClass = timeSpentInClass.Clone(),
			timeSpentAwake = timeSpentAwake.Clone(),
			timeSpentAsleep = timeSpentAsleep.Clone()
		};
	}
}

public class PatronConfigModel : ConfigModel<PatronConfigData>
{
	public List<PatronConfigData> GetAllPatronConfigs()
	{
		return _configs;
	}
	
	public PatronConfigData GetPatronConfigById(string id)
	{
		return _configs.FirstOrDefault(x => x.id == id);
	}
}
