/*
 * Drives the achievement manager through the injection context of a booted game. Progress that
 * stays below a target reports nothing to the social service, and completing reports 100 under an
 * "ios.achievement." id. Progress held at a match end is still there after the boot object is
 * destroyed and a second boot starts. The second test checks that an unknown key answers false and
 * logs a warning.
 */
using System.Collections.Generic;
using TabTale;
using UnityEngine;
using Xunit;

namespace GameTests
{
    public class AchievementTests : GameTest
    {
        [Fact]
        public void ProgressToTheTargetReportsAndAMatchEndSavesForTheNextStart()
        {
            GameObject boot = StartGame();
            AchievementManager manager = Get<AchievementManager>();
            SocialService social = (SocialService)Get<ISocialService>();

            // eat_10 gets 4 here, 5 after the restart with nothing reported, then 1 more; only
            // that last step reports it, at ten in all.
            Assert.True(manager.IncreaseProgress("eat_10", 4));
            Assert.True(manager.SetProgress("win_3", 2));
            Assert.Empty(social.reported);
            Assert.True(manager.Complete("win_3"));
            Assert.Equal(new KeyValuePair<string, double>("ios.achievement.win_3", 100), Assert.Single(social.reported));
            // Once complete, win_3 takes no more progress and answers false.
            Assert.False(manager.IncreaseProgress("win_3", 1));

            Get<MatchEndSignal>().Dispatch();
            // Destroy only queues the boot object and the frame ends it. StartGame then boots
            // again, so the manager and social service are fetched anew.
            Object.Destroy(boot);
            Frames(1);
            StartGame();
            manager = Get<AchievementManager>();
            social = (SocialService)Get<ISocialService>();

            Assert.False(manager.Complete("win_3"));
            Assert.True(manager.IncreaseProgress("eat_10", 5));
            Assert.Empty(social.reported);
            Assert.True(manager.IncreaseProgress("eat_10", 1));
            Assert.Equal("ios.achievement.eat_10", Assert.Single(social.reported).Key);
        }

        [Fact]
        public void AnUnknownKeyLogsAWarningAndAnswersFalse()
        {
            StartGame();
            AchievementManager manager = Get<AchievementManager>();
            bool answer = true;

            string log = CaptureLog(() => answer = manager.IncreaseProgress("unknown", 1));

            Assert.False(answer);
            Assert.Contains("Warning: unknown: Key not found.", log);
        }
    }
}
