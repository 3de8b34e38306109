/*
 * Checks the daily reward manager on the map against a fixed date and network state. The first
 * start records the day of the month in PlayerPrefs without a popup. A start on another day opens
 * the daily reward popup and signals its start. Offline, nothing is recorded and nothing opens.
 */
using System;
using UnityEngine;
using Xunit;

namespace GameTests
{
    public class DailyRewardTests : GameTest
    {
        private readonly FixedTime time = new FixedTime { now = new DateTime(2026, 12, 14) };
        private readonly FixedNetwork network = new FixedNetwork { online = true };
        private int started;

        /// <summary>
        /// Each call adds another manager object and runs one frame so it gets Start; earlier ones
        /// stay until Dispose.
        /// </summary>
        private void LoadMap()
        {
            Make("DailyReward").AddComponent<DailyRewardManager>();
            Frames(1);
        }

        private void StartWithFixedTimeAndNetwork()
        {
            StartGame();
            Bind<TabTale.ServerTime>(time);
            Bind<TabTale.NetworkCheck>(network);
            Get<DailyRewardModalStarted>().AddListener(() => started++);
        }

        [Fact]
        public void TheFirstStartRecordsTheDayAndAStartOnAnotherDayOpensThePopup()
        {
            StartWithFixedTimeAndNetwork();

            LoadMap();
            // The recorded value is the day of the month: 14 for 14 December.
            Assert.Equal(14, PlayerPrefs.GetInt("presentDay"));
            Assert.Empty(OpenModals);
            Assert.Equal(0, started);

            time.now = time.now.AddDays(1);
            LoadMap();
            Assert.Equal("Prefabs/Popup/Map/DailyRewardPopUp", Assert.Single(OpenModals).path);
            Assert.True(OpenModals[0].view.activeSelf);
            Assert.Equal(1, started);
        }

        [Fact]
        public void OfflineNothingIsRecordedAndNothingOpens()
        {
            // These are set after the base constructor's DeleteAll, so they reach the game.
            // Offline, oneDayPass must still read false afterwards.
            network.online = false;
            PlayerPrefs.SetInt("presentDay", 3);
            PlayerPrefs.SetString("oneDayPass", "false");
            StartWithFixedTimeAndNetwork();

            LoadMap();

            Assert.Equal("false", PlayerPrefs.GetString("oneDayPass"));
            Assert.Empty(OpenModals);
            Assert.Equal(0, started);
        }
    }
}
