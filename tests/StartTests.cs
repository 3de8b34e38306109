/*
 * Boots the game, checks that six popup prefabs are pooled once each and inactive and that the
 * stored start count is 1, then destroys the boot object and restarts, expecting a new pool and a
 * count of 2.
 */
using strange.extensions.context.impl;
using TabTale;
using UnityEngine;
using Xunit;

namespace GameTests
{
    public class StartTests : GameTest
    {
        [Fact]
        public void GameRootStartsTheContextAndStartCommandPreloadsThePopupsAndCountsTheStart()
        {
            GameObject boot = StartGame();

            ObjectPool pool = Get<ObjectPool>();
            string[] popups =
            {
                "Prefabs/MysteryBox/MysteryBoxPrizeListView", "Prefabs/MysteryBox/MysteryBoxRewardView",
                "Prefabs/Popup/Map/UnlockPopup", "Prefabs/Popup/Map/ShopNotificationPopup",
                "Prefabs/Popup/Level/OutOfLivesPopup", "Prefabs/Popup/Map/QuitAppPopup"
            };
            // Six entries against the six paths checked below means no other prefab was pooled.
            Assert.Equal(6, pool.pooled.Count);
            foreach (string path in popups)
                Assert.False(Assert.Single(pool.pooled[path]).activeSelf);
            Assert.Equal(1, PlayerPrefs.GetInt(GameStateModel.StartCountKey));

            // Destroying the boot object ends the context; the next start begins afresh and counts again.
            Object.Destroy(boot);
            // Unity destroys objects at the end of the frame, so the context is only gone after
            // one frame.
            Frames(1);
            Assert.Null(Context.firstContext);
            StartGame();
            Assert.NotSame(pool, Get<ObjectPool>());
            Assert.Equal(2, PlayerPrefs.GetInt(GameStateModel.StartCountKey));
        }
    }
}
