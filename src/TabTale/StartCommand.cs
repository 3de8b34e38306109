/*
 * Runs game start-up. Execute starts the game state model passed to the constructor and preloads
 * six modal prefabs, one instance each, into the object pool so their first display skips loading.
 * It then reads the isSocialNetworkAllowed preference and logs the device language. The private
 * EventsTest methods exercise the event system service: the precondition method supplies a player
 * name so the register method's name check passes, and registration and the two leaderboard
 * queries log their results or errors.
 */
using Utils;
using UnityEngine;

namespace TabTale
{
	public class StartCommand : GameCommand
	{
		private GameStateModel _gameStateModel;
		
		[Inject]
		public SocialServiceEvents socialServiceEvents { get; set; }
		[Inject]
		public ISocialNetworkService socialNetworkService { get; set; }
		[Inject]
		public SocialSync socialSync { get; set; }
		[Inject]
		public ObjectPool objectPool { get; set; }
		[Inject]
		public IGeneralDialogService generalDialog { get; set; }
		[Inject]
		public EventSystemService eventSystemService { get; set; }
		[Inject]
		public SocialStateModel socialStateModel { get; set; }
		[Inject]
		public SaveGameChecker saveGameChecker { get; set; }
		[Inject]
		public ISocialService socialService { get; set; }

		int playerIsOld;
		
		public override void Execute ()
		{
			logger.Log(Tag, "Execute");
			
			// _gameStateModel comes from the constructor rather than from injection, so it is
			// already set when Execute runs.
			_gameStateModel.StartGame();

			// Preload these modals so they won't load at first time we call them
			objectPool.AddToPool("Prefabs/MysteryBox/MysteryBoxPrizeListView", 1);
			objectPool.AddToPool("Prefabs/MysteryBox/MysteryBoxRewardView", 1);
			objectPool.AddToPool("Prefabs/Popup/Map/UnlockPopup", 1);
			objectPool.AddToPool("Prefabs/Popup/Map/ShopNotificationPopup", 1);
			objectPool.AddToPool("Prefabs/Popup/Level/OutOfLivesPopup", 1);
			objectPool.AddToPool("Prefabs/Popup/Map/QuitAppPopup", 1);

			// GetInt returns 0 when the key was never saved, so only a stored 1 marks the player.
			playerIsOld = PlayerPrefs.GetInt("isSocialNetworkAllowed", 0);
			if(playerIsOld == 1) {
			}



			logger.Log("Device language :" + Application.systemLanguage.ToString());
		}

		private void EventsTestSuite() {
			// Server events tests:
			logger.Log(Tag, "Events Test Suite - initiating tests.... ");
		}

		private void EventsTestRegisterPreCondition() {

			// This is just to bypass ESEvents precondition
			if(string.IsNullOrEmpty(socialStateModel.GetPlayerName())) {
				socialStateModel.SetPlayerName("TestPlayer");
			}

		}

		private void EventsTestRegister() {
			// Registration needs a player name; without one, this logs an error and returns
			// without calling the service.
			if(string.IsNullOrEmpty(socialStateModel.GetPlayerName())) {
				logger.LogError(Tag, "Cannot register to an event without a player name defined");
				return;
			}

			eventSystemService.RegisterToEvent("testEvent").
				Catch(e => logger.LogError(Tag, "Error on registration for event :" + e.Message)).
				Done(d => logger.Log(Tag, "Registered to event and got event data: " + d));
		}

		private void EventsTestGetTopLeaderboard() {
			// Done logs three lines. For rank 7 they are Got Top leaderboard:, then Player
			// Rank::7, then Leaderboard data:: followed by the data; the colons double because
			// each label already ends in one. Catch logs the exception message instead.
			eventSystemService.GetTopLeaderboard("testEvent").
				Catch(e => logger.LogError(Tag, "Error getting top leaderboard for event :" + e.Message)).
				Done(leaderboard => logger.Log(Tag, string.Format("{0}\n{1}:{2}\n{3}:{4}", "Got Top leaderboard:", "Player Rank:", leaderboard.rank,"Leaderboard data:", leaderboard.leaderboardData.ArrayString())));
		}

		private void EventsTestGetNeigbors() {
			eventSystemService.GetRankAndNeighbours("testEvent").
				Catch(e => logger.LogError(Tag, "Error getting neighbors leaderboard for event :" + e.Message)).
				Done(leaderboard => logger.Log(Tag, string.Format("{0}\n{1}:{2}\n{3}:{4}", "Got Neighbors leaderboard:", "Player Rank:", leaderboard.rank,"Leaderboard data:", leaderboard.leaderboardData.ArrayString())));
		}
		
		public StartCommand(GameStateModel gameStateModel)
		{
			this._gameStateModel = gameStateModel;
		}
	}
}
