/*
 * Holds the sound clip names the game plays for each event, as a ScriptableObject asset loaded
 * from Resources. The static Map property loads that asset on first use and caches it. Each public
 * list names the clips for one event. The lists are public fields of a serialized asset, so the
 * values stored in the loaded asset replace the defaults written here. Editing an initializer
 * therefore changes only newly created assets.
 */
using System.Collections.Generic;
using TabTale;
using UnityEngine;

public class CustomSoundMapping : SoundMapping
{
    /// <summary>
    /// Cached asset shared by every caller of Map; it stays null until a load gives a
    /// CustomSoundMapping.
    /// </summary>
    private static CustomSoundMapping _map;

    public static CustomSoundMapping Map
    {
        get
        {
            // First tries a Resources asset named CustomSoundMapping. The as cast also gives null
            // when an asset of that name exists but is some other ScriptableObject type.
            if (_map == null)
            {
                _map = Resources.Load<ScriptableObject>("CustomSoundMapping") as CustomSoundMapping;
            }
            // Falls back to the asset named SoundMapping, which is kept only if it is itself a
            // CustomSoundMapping. If both loads give null, Map returns null, and both loads run
            // again on the next access because nothing is cached.
            if (_map == null)
            {
                _map = Resources.Load<ScriptableObject>("SoundMapping") as CustomSoundMapping;
            }
            return _map;
        }
    }

    // BACKGROUND MUSIC LOOPS
    public List<string> GameMusic = new List<string>() { "game-music" };
    /// <summary>
    /// Unity stores these values in the asset by field name, so renaming a field drops the value
    /// saved in existing assets and brings back the initializer shown here.
    /// </summary>
    public List<string> MusicMenu = new List<string>() { "music-menu" };
    public List<string> MusicStartScreen = new List<string>() { "music-start-screen" };
    public List<string> MusicPowerupGhost = new List<string>() { "music-powerup-ghost" };
    public List<string> MusicPowerupLasagna = new List<string>() { "music-powerup-lasagna" };
    public List<string> MusicPowerupOdie = new List<string>() { "music-powerup-odie" };
    public List<string> MusicPowerupTom = new List<string>() { "music-powerup-tom" };
    public List<string> MusicPowerupPookie = new List<string>() { "music-powerup-pookie" };

    // BUTTONS AND UI
    public List<string> MenuTap = new List<string>() { "menu-tap" };
    public List<string> MenuClose = new List<string>() { "menu-close" };
    public List<string> PopupAppear = new List<string>() { "popup-appear" };
    public List<string> PopupClose = new List<string>() { "popup-close" };
    public List<string> GiftAppear = new List<string>() { "gift-apear" };
    public List<string> GiftShakeLoop = new List<string>() { "gift-shake-loop" };
    public List<string> GiftOpen = new List<string>() { "gift-open" };
    public List<string> ObjectiveAppear = new List<string>() { "objective-appear" };
    public List<string> ObjectiveClose = new List<string>() { "objective-close" };
    public List<string> Star1 = new List<string>() { "star-1" };
    public List<string> Star2 = new List<string>() { "star-2" };
    public List<string> Star3 = new List<string>() { "star-3" };
    public List<string> ScoreCounterLoop = new List<string>() { "score-counter-loop" };
    public List<string> CoinCounterLoop = new List<string>() { "coin-counter-loop" };
    public List<string> TapLevelOnMap = new List<string>() { "tap-level-on-map" };
    /// <summary>
    /// The StarFeedBar fields use the star-add-to-bar keys, numbered 1 to 3 in the same way as
    /// Star1 to Star3.
    /// </summary>
    public List<string> StarFeedBar1 = new List<string>() { "star-add-to-bar-1" };
    public List<string> StarFeedBar2 = new List<string>() { "star-add-to-bar-2" };
    public List<string> StarFeedBar3 = new List<string>() { "star-add-to-bar-3" };
    public List<string> MapStarsAnimation  = new List<string>() { "map-stars-animation" };

    // GARFIELD
    public List<string> GarfieldWalkingLoop = new List<string>() { "garfield-walking-loop" };  
    public List<string> GarfieldBeggingLoop = new List<string>() { "garfield-begging-loop" };
    /// <summary>
    /// GarfieldEats is the only list here with several entries: five clip variants for one event.
    /// Every other list holds a single name, so code that reads these lists must handle any length.
    /// </summary>
    public List<string> GarfieldEats = new List<string>() { "garfield-eats-1", "garfield-eats-2", "garfield-eats-3", "garfield-eats-4", "garfield-eats-5" };

    // PATRON
    public List<string> PatronAngerStart = new List<string>() { "patron-anger-start" };
    public List<string> PatronBlockDeny = new List<string>() { "patron-block-deny" };
    public List<string> PatronLeaveStopped = new List<string>() { "patron-leave-stopped" };

    // BABY
    public List<string> BabyCry = new List<string>() { "baby-cry" };
    public List<string> BabyCrySignal = new List<string>() { "baby-cry-signal" };
    public List<string> BabyCryStopped = new List<string>() { "baby-cry-stopped" };

    // WIZARD
    public List<string> WizardPoof = new List<string>() { "wizard-poof" };
    public List<string> WizardVanish = new List<string>() { "wizard-vanish" };

    // ALIEN
    public List<string> AlienBeam = new List<string>() { "alien-beam" };
    
    public List<string> SleepyBlock = new List<string>() { "sleepy-block" };

    public List<string> PowerupSpawn = new List<string>() { "powerup-spawn" };
    public List<string> PowerupTaken = new List<string>() { "powerup-taken" };
    /// <summary>
    /// Field names and clip keys differ in places. PowerupSupercat maps to supercat-pick-up and
    /// FoodSplat to food-fall-on-the-floor, so search by the key when tracing a clip.
    /// </summary>
    public List<string> PowerupSupercat = new List<string>() { "supercat-pick-up" };

    public List<string> FreezeTime = new List<string>() { "freeze-time" };
    
    public List<string> CoinPops = new List<string>() { "coin-pops" };

    // WATCHER
    public List<string> WatcherSignal = new List<string>() { "watcher-signal" };
    public List<string> WatcherBeamSpread = new List<string>() { "watcher-beam-spread" };
    public List<string> WatcherBeamRetract = new List<string>() { "watcher-beam-retract" };
    public List<string> WatcherCatch = new List<string>() { "watcher-catch" };

    public List<string> TomAppear = new List<string>() { "tom-appear" };
    public List<string> TomLeave = new List<string>() { "tom-leave" };

    public List<string> LevelTimerWarning = new List<string>() { "level-timer-warning" };
    public List<string> HungerBarWarning = new List<string>() { "hunger-bar-warning" };

    public List<string> PauseTimerCount = new List<string>() { "pause-timer-count" };
    public List<string> Revive = new List<string>() { "revive" };
    public List<string> LevelStart = new List<string>() { "level-start" };
    public List<string> LevelBusted = new List<string>() { "level-busted" };
    public List<string> LevelWinBig = new List<string>() { "level-win-big" };
    public List<string> LevelWinSmall = new List<string>() { "level-win-small" };

    public List<string> NermalCatch = new List<string>() { "nermal-catch" };
    public List<string> NermalEnter = new List<string>() { "nermal-enter" };
    public List<string> NermalLeave = new List<string>() { "nermal-leave" };
    public List<string> NermalSignal = new List<string>() { "nermal-signal" };

    public List<string> FoodSplat = new List<string>() { "food-fall-on-the-floor" };

}
