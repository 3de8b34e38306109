/*
 * Checks that signals drive the game's commands. Each mystery box opened opens a reward modal
 * carrying its own data: the first reuses the view the object pool preloaded, and the second gets
 * another view. Match start and match end load the Game and Map scenes.
 */
using TabTale;
using UnityEngine;
using Xunit;

namespace GameTests
{
    public class CommandTests : GameTest
    {
        [Fact]
        public void EachMysteryBoxOpenedOpensTheRewardPopupWithItsData()
        {
            StartGame();
            const string path = "Prefabs/MysteryBox/MysteryBoxRewardView";
            // The boot preloads one pooled view for this path. The first popup takes it and
            // activates it, and the second popup gets a different view at the same path.
            GameObject preloaded = Get<ObjectPool>().pooled[path][0];
            MysteryBoxData first = new MysteryBoxData(), second = new MysteryBoxData();

            Get<MysteryBoxOpenedSignal>().Dispatch(first);
            Get<MysteryBoxOpenedSignal>().Dispatch(second);

            Assert.Equal(2, OpenModals.Count);
            AppModalHandle<MysteryBoxData> firstPopup = Assert.IsType<AppModalHandle<MysteryBoxData>>(OpenModals[0]);
            AppModalHandle<MysteryBoxData> secondPopup = Assert.IsType<AppModalHandle<MysteryBoxData>>(OpenModals[1]);
            Assert.Same(first, firstPopup.data);
            Assert.Same(preloaded, firstPopup.view);
            Assert.True(preloaded.activeSelf);
            Assert.Same(second, secondPopup.data);
            Assert.NotSame(preloaded, secondPopup.view);
            Assert.Equal(path, secondPopup.path);
        }

        [Fact]
        public void MatchStartLoadsTheGameSceneAndMatchEndTheMap()
        {
            StartGame();

            Get<MatchStartSignal>().Dispatch(new MatchStateData());
            // Application.loadedLevelName only records the name LoadLevel was given; no scene is
            // built.
            Assert.Equal("Game", Application.loadedLevelName);

            Get<MatchEndSignal>().Dispatch();
            Assert.Equal("Map", Application.loadedLevelName);
        }
    }
}
