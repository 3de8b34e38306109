/*
 * Checks the Christmas costumes manager against a fixed server date. The level index decides
 * whether the map button shows, and repeated popup requests open one modal. Once the date leaves
 * the campaign, the button hides after some frames and the finished signal fires once.
 */
using System;
using UnityEngine;
using Xunit;

namespace GameTests
{
    public class ChristmasCostumesTests : GameTest
    {
        /// <summary>
        /// Builds the manager with its button as a child and hands it the level index. It runs one
        /// frame so the loop sends Start, then returns the button.
        /// </summary>
        private GameObject LoadManager(int levelIndex, out ChristmasCostumesPopUpManager manager)
        {
            GameObject gameObject = Make("ChristmasCostumes");
            GameObject button = Make("ChristmasButton", gameObject);
            manager = gameObject.AddComponent<ChristmasCostumesPopUpManager>();
            manager.christmasButton = button;
            manager.ManageChristmasButton(levelIndex);
            Frames(1);
            return button;
        }

        [Fact]
        public void TheButtonAndPopupFollowTheCampaignTheLevelAndTheDay()
        {
            FixedTime time = new FixedTime { now = new DateTime(2026, 12, 20) };
            StartGame();
            Bind<TabTale.ServerTime>(time);
            int started = 0, finished = 0;
            Get<ChristmasCostumesPopupStarted>().AddListener(() => started++);
            Get<CampaignPeriodJustFinished>().AddListener(() => finished++);

            ChristmasCostumesPopUpManager manager;
            GameObject button = LoadManager(5, out manager);
            Assert.False(button.activeSelf);
            Get<ShowChristmasCostumesPopUp>().Dispatch();
            Assert.Empty(OpenModals);
            // The level-5 manager is ended before the level-6 one is loaded, so the later checks
            // run with a single manager.
            UnityEngine.Object.Destroy(manager.gameObject);
            Frames(1);

            button = LoadManager(6, out manager);
            Assert.True(button.activeSelf);
            Get<ShowChristmasCostumesPopUp>().Dispatch();
            // A second dispatch opens no second modal, but the click handler does; started counts
            // both openings.
            Get<ShowChristmasCostumesPopUp>().Dispatch();
            Assert.Equal("Prefabs/Popup/Map/ChristmasPopUpPanel", Assert.Single(OpenModals).path);
            manager.OnClickHandlerOpenChristmasPanel();
            Assert.Equal(2, OpenModals.Count);
            Assert.Equal(2, started);

            // The date moves past the campaign. After a 0.25 s frame the button still shows;
            // within three more 0.5 s frames (1.75 s in all) it hides, and finished has fired
            // once.
            time.now = new DateTime(2027, 1, 7);
            Frames(1, 0.25f);
            Assert.True(button.activeSelf);
            Frames(3, 0.5f);
            Assert.False(button.activeSelf);
            Assert.Equal(1, finished);
        }
    }
}
