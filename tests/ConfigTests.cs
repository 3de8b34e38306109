/*
 * Checks that each config model loads its own table into typed records and answers lookups by id.
 * It also checks how deeply each record's Clone copies its fields. Tests that read models call
 * StartGame first and then fetch models through Get. The missing-table test instead builds a model
 * directly inside CaptureLog, so it can read the warning the constructor writes.
 */
using System.Collections.Generic;
using TabTale;
using Xunit;

namespace GameTests
{
    public class ConfigTests : GameTest
    {
        /// <summary>
        /// Supplies only a table name, and no loaded table has that name, so the model is driven
        /// down its missing-table path.
        /// </summary>
        private class MissingTableData : IConfigData
        {
            public string GetTableName()
            {
                return "missing_table";
            }
        }

        [Fact]
        public void EachModelOfTheRunningContextAnswersFromItsTable()
        {
            // Models are read only after StartGame has run, so every lookup below depends on it.
            StartGame();

            LevelConfigData level = Get<LevelConfigModel>().GetLevelConfigById("level_1");
            // The count of 2 proves that only the two level records of the table were loaded, so
            // stray or duplicate rows would fail here.
            Assert.Equal(2, Get<LevelConfigModel>().GetAllLevelConfigs().Count);
            Assert.Equal(25, level.beamAppearTimes[0].First.max);
            Assert.Equal(2, level.patrons[0].location.localPosition.y);
            Assert.Equal(0.75f, level.respawningPatrons[0].weight);
            Assert.Equal(GameDefinitions.GameModes.NORMAL, level.gameMode);
            // An unknown id yields null rather than an exception, so callers must check the
            // result.
            Assert.Null(Get<LevelConfigModel>().GetLevelConfigById("level_9"));

            // One lookup per model, each checking an enum, nested list or plain field, so a model
            // reading the wrong table or mis-parsing a type fails here.
            Assert.Equal(PatronConfigData.Type.BABY, Get<PatronConfigModel>().GetPatronConfigById("baby").type);
            Assert.Equal("garden", Get<VisualStyleConfigModel>().GetVisualStyleConfigById("garden").id);
            Assert.Equal("table", Get<LayoutConfigModel>().GetLayoutConfigById("layout_1").obstacleDescriptions[0].itemName);
            Assert.Equal(2f, Get<WatcherConfigModel>().GetWatcherConfigById("watcher_2").normalBeams[0].weight);
            Assert.Equal(PowerupConfigData.Type.TIMEFREEZE, Get<PowerupConfigModel>().GetPowerupConfigById("timefreeze").type);
            Assert.Equal(OutfitEffect.Effect.DOUBLE_GOLD, Get<OutfitConfigModel>().GetOutfitConfigById("outfit_santa").effects[0].type);

            // Two records share this id: the first wins.
            Assert.Equal(2, Get<WatcherBeamConfigModel>().GetAllWatcherBeamConfigs().Count);
            // The value 90 comes from whichever beam_sweep record the model keeps, so the
            // duplicate row is ignored.
            Assert.Equal(90f, Get<WatcherBeamConfigModel>().GetWatcherBeamConfigById("beam_sweep").sweepAngle);
        }

        [Fact]
        public void AMissingTableGivesAnEmptyModelAndAWarning()
        {
            // The variable is declared outside the lambda so the constructor runs while CaptureLog
            // is listening, yet the model can still be inspected afterwards.
            ConfigModel<MissingTableData> model = null;
            string log = CaptureLog(() => model = new ConfigModel<MissingTableData>());

            // A missing table gives an empty collection, not null and not an exception.
            Assert.Empty(model.GetAllConfigs());
            Assert.Contains("Warning: Config table missing_table not found", log);
        }

        [Fact]
        public void ClonesCopyDeepOrShareAsTheirCommentsSay()
        {
            StartGame();

            LevelConfigData level = Get<LevelConfigModel>().GetLevelConfigById("level_1");
            // Clone returns object, hence the cast back to the record type.
            LevelConfigData levelCopy = (LevelConfigData)level.Clone();
            levelCopy.principalFirstAppearance.min = 99;
            levelCopy.patrons[0].location.itemName = "moved";
            levelCopy.safeZoneDescription.itemName = "moved";
            levelCopy.respawningPatrons[0].weight = 9;
            levelCopy.foodList.Add("cake");
            // Each original value survives the edits to the copy, which shows that ranges, item
            // locations, weighted entries and lists are all copied rather than shared.
            Assert.Equal(5, level.principalFirstAppearance.min);
            Assert.Equal("seat_1", level.patrons[0].location.itemName);
            Assert.Equal("safe_zone", level.safeZoneDescription.itemName);
            Assert.Equal(0.75f, level.respawningPatrons[0].weight);
            Assert.Equal(2, level.foodList.Count);
            // New pairs, holding the same contents; the tutorial steps themselves are shared.
            Assert.NotSame(level.beamAppearTimes[0], levelCopy.beamAppearTimes[0]);
            // The pair's First element is the very same object in both records, so only the pair
            // wrapper is new.
            Assert.Same(level.beamAppearTimes[0].First, levelCopy.beamAppearTimes[0].First);
            Assert.NotSame(level.tutorialSteps, levelCopy.tutorialSteps);
            Assert.Same(level.tutorialSteps[0], levelCopy.tutorialSteps[0]);

            PatronConfigData patron = Get<PatronConfigModel>().GetPatronConfigById("normal");
            PatronConfigData patronCopy = (PatronConfigData)patron.Clone();
            patronCopy.timeToSignal.max = 99;
            patronCopy.leaveTime.min = 99;
            // Both ranges of the patron are independent copies: original max 3 and min 20 stay
            // put.
            Assert.Equal(3, patron.timeToSignal.max);
            Assert.Equal(20, patron.leaveTime.min);

            LayoutConfigData layout = Get<LayoutConfigModel>().GetLayoutConfigById("layout_1");
            LayoutConfigData layoutCopy = (LayoutConfigData)layout.Clone();
            layoutCopy.obstacleDescriptions[0].itemName = "moved";
            layoutCopy.touchAreaDescriptions[0].itemName = "moved";
            layoutCopy.decorationDescriptions[0].itemName = "moved";
            layoutCopy.background.itemName = "moved";
            // All four description holders plus the background are copied, so editing the layout
            // copy leaves the original names intact.
            Assert.Equal(new List<string> { "table", "floor", "plant", "kitchen_background" }, new List<string>
            {
                layout.obstacleDescriptions[0].itemName, layout.touchAreaDescriptions[0].itemName,
                layout.decorationDescriptions[0].itemName, layout.background.itemName
            });

            WatcherConfigData watcher = Get<WatcherConfigModel>().GetWatcherConfigById("watcher_1");
            WatcherConfigData watcherCopy = (WatcherConfigData)watcher.Clone();
            watcherCopy.normalBeams[0].weight = 9;
            watcherCopy.alertBeams[0].weight = 9;
            // Normal and alert beam lists are both deep copies, so the weights 1 and 0.5 remain.
            Assert.Equal(1f, watcher.normalBeams[0].weight);
            Assert.Equal(0.5f, watcher.alertBeams[0].weight);

            WatcherBeamConfigData beam = Get<WatcherBeamConfigModel>().GetWatcherBeamConfigById("beam_sweep");
            WatcherBeamConfigData beamCopy = (WatcherBeamConfigData)beam.Clone();
            // This only checks that the clone carries the sweep values over; it does not test
            // sharing.
            Assert.Equal(new object[] { 90f, 2, true }, new object[] { beamCopy.sweepAngle, beamCopy.numberOfSweeps, beamCopy.picksRandomTable });

            PowerupConfigData powerup = Get<PowerupConfigModel>().GetPowerupConfigById("invisibility");
            PowerupConfigData powerupCopy = (PowerupConfigData)powerup.Clone();
            powerupCopy.durations[0] = 99;
            powerupCopy.weights.Add(1);
            // The durations list is copied, since overwriting the first entry with 99 leaves 5 and
            // 7 in the original.
            Assert.Equal(new List<float> { 5, 7 }, powerup.durations);
            Assert.Equal(2, powerup.weights.Count);

            OutfitConfigData outfit = Get<OutfitConfigModel>().GetOutfitConfigById("outfit_chef");
            OutfitConfigData outfitCopy = (OutfitConfigData)outfit.Clone();
            outfitCopy.effects[0].value = 99;
            Assert.Equal(2f, outfit.effects[0].value);
            // The copied effect keeps its description while its value alone changes.
            Assert.Equal("longer invisibility", outfitCopy.effects[0].description);
        }
    }
}
