/*
 * Describes one level for the "level_config" table: timers, star score thresholds, Range timings
 * for principal and patron events, patron placements, power-up settings, beam timings, tutorial
 * data, respawn weights and a food list. PatronDescription pairs a patron name with a locator.
 * Clone builds a new LevelConfigData field by field, cloning nested locators, ranges and weighted
 * items, and LevelConfigModel looks records up by id in its inherited list.
 */
using System.Collections.Generic;
using UnityEngine;
using TabTale;
using System.Linq;


public class PatronDescription
{
    public string patronName = string.Empty;
    public LocatorDescription location = new LocatorDescription();

    /// <summary>
    /// The name string is shared, which is harmless since strings are immutable; the locator is
    /// cloned so the copy can be moved on its own.
    /// </summary>
    public PatronDescription Clone()
    {
        return new PatronDescription()
        {
            patronName = patronName,
            location = location.Clone(),
        };
    }
}
public class LevelConfigData : IConfigData
{
    public string id;
    public GameDefinitions.GameModes gameMode;
    public float timer;
    public int oneStarScore;
    public int twoStarsScore;
    public int threeStarsScore;
    public Range principalFirstAppearance = new Range();
    public Range principalAppearInterval = new Range();
    public int principalMaxAppearances;
    public Range patronDisappearanceStartTime = new Range();
    public Range patronTimeBetweenDisappearances = new Range();
    public int maxPatronsBlinking = 1;
    public List<PatronDescription> patrons = new List<PatronDescription>();
    public string visualStyle = string.Empty;
    public LocatorDescription safeZoneDescription = new LocatorDescription();
    public string layout = string.Empty;
    public string watcher = string.Empty;
    public float powerupInterval;
    public int powerupChance;
    public float powerupIntervalMin;
    public float powerupIntervalMax;
    public List<TabTale.Pair<Range, int>> beamAppearTimes = new List<TabTale.Pair<Range, int>>();
    public TutorialLevel.TutorialLevelType tutorialType = TutorialLevel.TutorialLevelType.NONE;
    public List<TutorialLevel.TutorialStep> tutorialSteps = new List<TutorialLevel.TutorialStep>();
    public float hungerDecreasePerMeal = 12;
    public List<WeightedItem> respawningPatrons = new List<WeightedItem>();
    public Range timeUntilFirstPatronRespawn;
    public Range timeUntilNextPatronRespawn;
	public List<string> foodList = new List<string>();


    public string GetTableName()
    {
        return "level_config";
    }

    public string GetId()
    {
        return id;
    }

    public bool IsBlob()
    {
        return true;
    }

    /// <summary>
    /// Each field is copied by hand, so a field added to the class must also be copied here;
    /// otherwise the copy keeps its initializer value, such as 1 for maxPatronsBlinking or 12 for
    /// hungerDecreasePerMeal.
    /// </summary>
    public IConfigData Clone()
    {
        LevelConfigData ret = new LevelConfigData();
        ret.id = id;
        ret.visualStyle = visualStyle;
        ret.layout = layout;
        ret.gameMode = gameMode;
        ret.timer = timer;
        ret.oneStarScore = oneStarScore;
        ret.twoStarsScore = twoStarsScore;
        ret.threeStarsScore = threeStarsScore;
        ret.principalFirstAppearance = principalFirstAppearance.Clone();
        ret.principalAppearInterval = principalAppearInterval.Clone();
        ret.principalMaxAppearances = principalMaxAppearances;
        ret.patronDisappearanceStartTime = patronDisappearanceStartTime.Clone();
        ret.patronTimeBetweenDisappearances = patronTimeBetweenDisappearances.Clone();
        ret.maxPatronsBlinking = maxPatronsBlinking;
        // Assigning the original list instead of building a new one would make both configs add to
        // and remove from the same list.
        ret.patrons = new List<PatronDescription>();

        foreach (PatronDescription patronDesc in patrons)
            ret.patrons.Add(patronDesc.Clone());

        ret.safeZoneDescription = safeZoneDescription.Clone();
        ret.watcher = watcher;
        ret.powerupInterval = powerupInterval;
        ret.powerupIntervalMin = powerupIntervalMin;
        ret.powerupIntervalMax = powerupIntervalMax;
        ret.powerupChance = powerupChance;
        ret.beamAppearTimes = new List<TabTale.Pair<Range, int>>();
        // Each pair is rebuilt around the same First and Second values, so the list and the Pair
        // objects are new while First is passed through without Clone.
        foreach (TabTale.Pair<Range, int> pair in beamAppearTimes) ret.beamAppearTimes.Add(new TabTale.Pair<Range, int>(pair.First, pair.Second));
        ret.tutorialType = tutorialType;
        // The list is new but holds the same TutorialStep elements as the original.
        ret.tutorialSteps = new List<TutorialLevel.TutorialStep>(tutorialSteps);
        ret.hungerDecreasePerMeal = hungerDecreasePerMeal;

        // Items go into the empty list created by ret's field initializer, each through
        // WeightedItem.Clone.
        foreach (WeightedItem item in respawningPatrons)
            ret.respawningPatrons.Add(item.Clone());
        ret.timeUntilFirstPatronRespawn = timeUntilFirstPatronRespawn;
        ret.timeUntilNextPatronRespawn = timeUntilNextPatronRespawn;
		ret.foodList = new List<string>();

		// Copying the names one by one is enough because strings are immutable.
		foreach (string name in foodList)
			ret.foodList.Add(name);

        return ret;
    }

    public string ToLogString()
    {
        string str = "LevelConfigData: id:" + id;
        return str;
    }
}

public class LevelConfigModel : ConfigModel<LevelConfigData>
{
    public List<LevelConfigData> GetAllLevelConfigs()
    {
        // Hands out the inherited list itself; callers that modify it change the model's contents.
        return _configs;
    }

    public LevelConfigData GetLevelConfigById(string id)
    {
        // First match wins; a missing id gives null, the default for a reference type.
        return _configs.FirstOrDefault(x => x.id == id);
    }
}
