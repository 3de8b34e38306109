/*
 * Builds the game's dependency-injection setup for a Strange IoC context: the constructor takes
 * the application singleton and then calls StartStrange, which runs a fixed sequence of private
 * Bind methods. Each method registers one group of types (lifecycle signals, config models,
 * services, commands, gameplay events, level UI events, map UI events, state models) with the
 * injectionBinder, or maps signals to commands with the commandBinder. Most types are bound as
 * singletons and marked CrossContext, so every context sharing the cross-context binder injects
 * the same instance. A few are bound only locally. The last step registers SaveGameChecker and
 * relies on every earlier group already being bound.
 */
using UnityEngine;

using strange.extensions.context.impl;

namespace TabTale {
	/// <summary>
	/// A context whose entire job is registration. After construction it holds no behaviour of its
	/// own, and other classes receive the bound types through injection rather than through this
	/// class.
	/// </summary>
	public class GameContext : BaseContext
	{	
		
		// Our plug-in to the framework.
		private IGameApplication _container;
		
		/// <summary>
		/// base(view) runs before this body, so the BaseContext setup is complete before any
		/// binding below is made. StartStrange is called last, which means all bindings exist by
		/// the time the constructor returns and any injection made from this context afterwards can
		/// resolve them.
		/// </summary>
		public GameContext(MonoBehaviour view) : base(view)
		{
			//The context itself is placed here so it doesn't need a gameobject
            _container = GameApplication.Instance;
			
			// StartStrange is public, but here it runs once per constructed context. The Bind
			// calls it makes are not guarded against the same type already being registered.
			StartStrange();
		}
		
		/// Start strange to wire up all the bindings
		public void StartStrange()
		{
			//our start signal needs to be bound in the main controller,
			//otherwise commands won't be launched
			BindLifecycle();
			
			// Bind the models
			BindConfigModels();
			
			// Bind the services
			BindServices();
			
			// Bind the commands
			BindCommands();
			
			// Bind the game events
			BindEvents();
			
			// Bind the level ui events
			BindLevelUIEvents();
			
			// Bind the map ui events
			BindMapUIEvents();

			// Bind state models
			BindStateModels();
			
			// Bind MoreApp service
			BindMoreAppSignal();
			
            //SaveGameChecker checks for valid save game. should be run BEFORE first access to SaveGame! 
            injectionBinder.Bind<SaveGameChecker>().ToSingleton().CrossContext();   
		}

		/// <summary>
		/// Maps signals to commands on the commandBinder: when one of these signals is dispatched,
		/// the bound command is created and executed. It runs after BindLifecycle and BindServices
		/// in StartStrange, so StartSignal is already bound as a singleton here, and the services
		/// those commands may inject are registered too.
		/// </summary>
		private void BindCommands()
		{
			//Bind Commands
            commandBinder.SafeBind<StartSignal>().To<StartCommand>();
            // These three pairs use the same pattern as StartSignal. MysteryBoxOpenedSignal drives
            // ShowMysteryBoxModalCommand, and the match start and end signals drive their matching
            // commands, one command per signal.
            commandBinder.SafeBind<MysteryBoxOpenedSignal>().To<ShowMysteryBoxModalCommand>();
            commandBinder.SafeBind<MatchStartSignal>().To<MatchStartedCommand>();
            commandBinder.SafeBind<MatchEndSignal>().To<MatchEndedCommand>();
            //Will do an anti pattern since we cannot bind to singleton with the strange once the cross context was setup already
            //will cause InvalidBindingException
            //need to unbind first
            //This needs to run after the cross context is set. otherwise this service would not work since it will not have access to the the message broker which is
   		    //registered on the cross contxt
            injectionBinder.CrossContextBinder.Unbind<RewardedAdResultSignal>();
            // Binding is done on the CrossContextBinder itself, not on the local injectionBinder,
            // so the single RewardedAdResultSignal instance lives where every context resolves it.
            // The Unbind on the line above must come first: with the old registration still
            // present, this Bind would collide with it.
            injectionBinder.CrossContextBinder.Bind<RewardedAdResultSignal>().ToSingleton().CrossContext();				
		}


		/// <summary>
		/// Runs first in StartStrange. Neither lifecycle signal is marked CrossContext, so each
		/// context built this way gets its own StartSignal and OnDestroySignal. Dispatching one
		/// context's StartSignal does not reach another context's listeners.
		/// </summary>
		private void BindLifecycle()
		{
			// The command mapping for StartSignal is added later, in BindCommands. This line only
			// makes the signal injectable as one shared instance within this context.
			injectionBinder.Bind<StartSignal>().ToSingleton();
			injectionBinder.Bind<OnDestroySignal>().ToSingleton();
		}
		/// <summary>
		/// Registers the services and achievement types, all visible across contexts. Most are
		/// singletons, so a class in any context that injects, for example, Store receives the same
		/// object as every other class.
		/// </summary>
		private void BindServices()
		{
			// Each singleton here is created by the binder rather than with new by callers.
			// Constructor or property injection inside these services therefore resolves against
			// the bindings made in this context.
			injectionBinder.Bind<DeltaDNAEventsService>().ToSingleton().CrossContext();
			injectionBinder.Bind<AchievementStateModel>().ToSingleton().CrossContext();
			// Uses ReBind where its neighbours use Bind, the same call used below for the
			// interfaces. This binding is therefore the one in effect for AchievementsConfigModel
			// after this point.
			injectionBinder.ReBind<AchievementsConfigModel>().ToSingleton().CrossContext();
			// Not a singleton: To<AchievementTracker>() without ToSingleton means each injection
			// point receives its own new instance. For example, two classes that inject
			// AchievementTracker get two separate trackers, whereas two that inject
			// AchievementManager on the next line share one.
			injectionBinder.Bind<AchievementTracker>().To<AchievementTracker>().CrossContext();
			injectionBinder.Bind<AchievementManager>().ToSingleton().CrossContext();
			// Callers inject the IRateUsService interface, and ReBind points it at this
			// implementation. That lets code depend on the interface while this context picks the
			// concrete type.
			injectionBinder.ReBind<IRateUsService>().To<RateUsService>().ToSingleton().CrossContext();

			// Store, the item, general and outfit services, and InterstitialChecker are plain
			// concrete singletons. Classes inject them by their concrete type, because no
			// interface is bound for them here.
			injectionBinder.Bind<Store>().ToSingleton().CrossContext();
			injectionBinder.Bind<ItemServices>().ToSingleton().CrossContext();
			injectionBinder.Bind<GeneralServices>().ToSingleton().CrossContext();
			injectionBinder.Bind<OutfitService>().ToSingleton().CrossContext();
			injectionBinder.Bind<InterstitialChecker>().ToSingleton().CrossContext();
            // Same interface-to-implementation pattern as IRateUsService. Code that injects
            // TabTale.Analytics.IAnalyticsService gets the one AnalyticsService instance, and code
            // that injects ICrashTools gets the one PSdkCrashTools instance. Swapping either
            // implementation only requires changing the To<> type on these lines.
            injectionBinder.ReBind<TabTale.Analytics.IAnalyticsService>().To<TabTale.Analytics.AnalyticsService>().ToSingleton().CrossContext();
            injectionBinder.ReBind<ICrashTools>().To<PSdkCrashTools>().ToSingleton().CrossContext();
        }

		/// <summary>
		/// Runs second in StartStrange, before services and commands are bound. It registers ten
		/// config model types, each as one instance shared across contexts, so every reader of,
		/// say, LevelConfigModel sees the same data.
		/// </summary>
		private void BindConfigModels()
		{
			injectionBinder.Bind<LevelConfigModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<PatronConfigModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<VisualStyleConfigModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<LayoutConfigModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<MapConfigModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<WatcherConfigModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<WatcherBeamConfigModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<PowerupConfigModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<OutfitConfigModel>().ToSingleton().CrossContext();
			injectionBinder.Bind<CampaignConfigModel>().ToSingleton().CrossContext();
		}

		/// <summary>
		/// Only MapStateModel is registered here. Like the config models, it is one cross-context
		/// instance, so map state written in one context is the state read in another.
		/// </summary>
		private void BindStateModels()
		{
			// State Models
			injectionBinder.Bind<MapStateModel>().ToSingleton().CrossContext();
		}

		/// <summary>
		/// Registers the gameplay event types. Each one is a singleton, so whatever is attached to
		/// an event object by one class (for example, listeners on ScoreChanged) is attached to the
		/// same object every other injecting class uses. All but one of these are CrossContext.
		/// </summary>
		private void BindEvents()
		{
			injectionBinder.Bind<GameObjectReferencesValid>().ToSingleton().CrossContext();
			injectionBinder.Bind<LevelInitialized>().ToSingleton().CrossContext();
			injectionBinder.Bind<BriefingStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<BriefingFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<FeedingStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<FeedingUpdate>().ToSingleton().CrossContext();
			injectionBinder.Bind<FeedingEnded>().ToSingleton().CrossContext();
			injectionBinder.Bind<HeroLeftPatron>().ToSingleton().CrossContext();
			injectionBinder.Bind<HungerChanged>().ToSingleton().CrossContext();
			injectionBinder.Bind<FoodLaunched>().ToSingleton().CrossContext();
			injectionBinder.Bind<IncreaseBonusScore>().ToSingleton().CrossContext();
			injectionBinder.Bind<IncreaseScore>().ToSingleton().CrossContext();
			injectionBinder.Bind<ScoreChanged>().ToSingleton().CrossContext();
			injectionBinder.Bind<Caught>().ToSingleton().CrossContext();
			injectionBinder.Bind<LevelTimerUpdated>().ToSingleton().CrossContext();
			injectionBinder.Bind<ReviveAnimationInFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<ReviveAnimationOutFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<ReviveStart>().ToSingleton().CrossContext();
			injectionBinder.Bind<ReviveSuccess>().ToSingleton().CrossContext();
			injectionBinder.Bind<ReviveFailed>().ToSingleton().CrossContext();
			injectionBinder.Bind<AlertWatcher>().ToSingleton().CrossContext();
			injectionBinder.Bind<PatronAngered>().ToSingleton().CrossContext();
			injectionBinder.Bind<PatronStartedBlinking>().ToSingleton().CrossContext();
			injectionBinder.Bind<PatronLeft>().ToSingleton().CrossContext();
			injectionBinder.Bind<HeroSavedFromBeam>().ToSingleton().CrossContext();
			injectionBinder.Bind<LevelTimeDroppedBelowTutorialLimit>().ToSingleton().CrossContext();
			injectionBinder.Bind<AngryPatronsNewCount>().ToSingleton().CrossContext();
			injectionBinder.Bind<GoToLevel>().ToSingleton().CrossContext();
			// GoToMap is the only type in this method bound without CrossContext. A class in a
			// different context that injects GoToMap does not get this context's instance.
			injectionBinder.Bind<GoToMap>().ToSingleton();
			injectionBinder.Bind<StarEarned>().ToSingleton().CrossContext();
			injectionBinder.Bind<GameplayStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<LevelWon>().ToSingleton().CrossContext();
			injectionBinder.Bind<LevelFailed>().ToSingleton().CrossContext();
			injectionBinder.Bind<LevelEndAnimationsStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<LevelEndAnimationsEnded>().ToSingleton().CrossContext();
			injectionBinder.Bind<LevelRestart>().ToSingleton().CrossContext();
			injectionBinder.Bind<LevelRetry>().ToSingleton().CrossContext();
			injectionBinder.Bind<LevelTogglePause>().ToSingleton().CrossContext();
			injectionBinder.Bind<PickedCurrency>().ToSingleton().CrossContext();
			injectionBinder.Bind<PickedMisteryBox>().ToSingleton().CrossContext();
			injectionBinder.Bind<PowerUpStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<PowerUpBlink>().ToSingleton().CrossContext();
			injectionBinder.Bind<PowerUpFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<PowerUpTimerUpdated>().ToSingleton().CrossContext();
			injectionBinder.Bind<OdieArrived>().ToSingleton().CrossContext();
			injectionBinder.Bind<TomPowerupPicked>().ToSingleton().CrossContext();
			injectionBinder.Bind<TomRunStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<TomDanceStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<TomDanceUpdate>().ToSingleton().CrossContext();
			injectionBinder.Bind<TomDanceEnded>().ToSingleton().CrossContext();
			injectionBinder.Bind<PatronSwitchMood>().ToSingleton().CrossContext();
			injectionBinder.Bind<PatronBlockingStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<PatronBlockingEnded>().ToSingleton().CrossContext();
			injectionBinder.Bind<TeleportationSucceeded>().ToSingleton().CrossContext();
			injectionBinder.Bind<CostumeWorn>().ToSingleton().CrossContext();
			injectionBinder.Bind<CostumeRemoved>().ToSingleton().CrossContext();
			injectionBinder.Bind<NewStuffUnlocked>().ToSingleton().CrossContext();
			injectionBinder.Bind<TutorialPowerupActivated>().ToSingleton().CrossContext();
			injectionBinder.Bind<CurrencyStateChanged>().ToSingleton().CrossContext();
			injectionBinder.Bind<PromotionPurchaseComplete>().ToSingleton().CrossContext();
			injectionBinder.Bind<PromotionPurchasePeriodJustFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<CampaignPeriodJustFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<LevelDropSoftCurrency>().ToSingleton().CrossContext();
			injectionBinder.Bind<SuppressedWatcherAlert>().ToSingleton().CrossContext();
			injectionBinder.Bind<TutorialInvisibilityPowerupSpawned>().ToSingleton().CrossContext();
			injectionBinder.Bind<TutorialOdiePowerupSpawned>().ToSingleton().CrossContext();
			injectionBinder.Bind<WatcherSpreadingNormalBeam>().ToSingleton().CrossContext();
			injectionBinder.Bind<WatcherSpreadingAlertBeam>().ToSingleton().CrossContext();
			injectionBinder.Bind<SingleUseItemQuantuityChanged>().ToSingleton().CrossContext();
			injectionBinder.Bind<ForcePress>().ToSingleton().CrossContext();
        }

		/// <summary>
		/// Registers level UI event types. Unlike the map UI method, this one mixes scopes:
		/// ObjectiveSlideInFinished, the end-screen animation events, BigCountdownModalStarted and
		/// the pause-panel started and animation events stay local to this context, and everything
		/// else is shared across contexts.
		/// </summary>
		private void BindLevelUIEvents()
		{
			injectionBinder.Bind<ObjectiveSlideInFinished>().ToSingleton();
			// ShowEndScreen and EndScreenModalStarted are cross-context, but the two end-screen
			// animation events that follow are local. A dispatch of EndScreenAnimationInFinished
			// therefore only reaches objects that injected it from this context.
			injectionBinder.Bind<ShowEndScreen>().ToSingleton().CrossContext();
			injectionBinder.Bind<EndScreenModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<EndScreenAnimationInFinished>().ToSingleton();
			injectionBinder.Bind<EndScreenAnimationOutFinished>().ToSingleton();
			injectionBinder.Bind<BigCountdownModalStarted>().ToSingleton();
			injectionBinder.Bind<QuitAppModalOpen>().ToSingleton().CrossContext();
			injectionBinder.Bind<QuitAppModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<QuitPanelAnimationInFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<QuitPanelAnimationOutFinished>().ToSingleton().CrossContext();
			// PausePanelModalOpen is shared across contexts, while the pause panel's started and
			// animation-finished events on the next three lines are bound locally.
			injectionBinder.Bind<PausePanelModalOpen>().ToSingleton().CrossContext();
			injectionBinder.Bind<PausePanelModalStarted>().ToSingleton();
			injectionBinder.Bind<PausePanelAnimationInFinished>().ToSingleton();
			injectionBinder.Bind<PausePanelAnimationOutFinished>().ToSingleton();
			injectionBinder.Bind<ReviveModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<StoryIntroModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<StoryIntroAnimationInFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<StoryIntroAnimationOutFinished>().ToSingleton().CrossContext();
			// The mystery box modal has its open event plus started, in-finished and out-finished
			// events for both the reward view and the prize list view. All of them are
			// cross-context singletons.
			injectionBinder.Bind<ModalMysteryBoxOpen>().ToSingleton().CrossContext();
			injectionBinder.Bind<ModalMysteryBoxRewardStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<ModalMysteryBoxRewardInFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<ModalMysteryBoxRewardOutFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<ModalMysteryBoxPrizeListStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<ModalMysteryBoxPrizeListInFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<ModalMysteryBoxPrizeListOutFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<MysteryBoxIsOpenFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<MysteryBoxTutorialBought>().ToSingleton().CrossContext();
			injectionBinder.Bind<PowerupUpgradedFirstTimeInShop>().ToSingleton().CrossContext();
			// The tutorial setup and step events are shared across contexts, so a step started
			// from one context can be observed as finished from another through the same
			// instances.
			injectionBinder.Bind<SetupTutorialInLevel>().ToSingleton().CrossContext();
			injectionBinder.Bind<TutorialStepStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<TutorialStepFinished>().ToSingleton().CrossContext();
        }

		/// <summary>
		/// Registers map UI event types. Every binding in this method is a cross-context singleton.
		/// Most popups come as a ModalStarted event followed by one or both AnimationInFinished and
		/// AnimationOutFinished events.
		/// </summary>
		private void BindMapUIEvents()
		{
			injectionBinder.Bind<PreLevelPopupModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<PreLevelPopupAnimationInFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<PreLevelPopupAnimationOutFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<OutOfLivesPopupModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<OutOfLivesPopupAnimationOutFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<GetMoreLivesPopupModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<GetMoreLivesPopupAnimationOutFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<AskForLivesPopupModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<AskForLivesPopupAnimationOutFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<RewardNotificationPopupModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<RewardNotificationPopupAnimationOutFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<EnergyRestoredPopupModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<EnergyRestoredPopupAnimationOutFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<RestoringPurchasesPopupModalStarted>().ToSingleton().CrossContext();
			// The restore-purchases flow adds a close event and a click event alongside its
			// modal-started event, rather than the animation-finished pair the other popups use.
			injectionBinder.Bind<RestoringPurchasesCloseModal>().ToSingleton().CrossContext();
			injectionBinder.Bind<RestorePurchaseClicked>().ToSingleton().CrossContext();
			injectionBinder.Bind<EventNotConnectedPopupModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<EventNotConnectedPopupAnimationOutFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<EventNoEventsPopupModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<EventNoEventsPopupAnimationOutFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<EventAvailableEventsPopupModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<EventAvailableEventsPopupAnimationOutFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<EventEnterNamePopupModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<EventEnterNamePopupAnimationOutFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<MessagesPopupModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<MessagesPopupAnimationInFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<MessagesPopupAnimationOutFinished>().ToSingleton().CrossContext();
			// RefreshMessagesUI sits with the messages popup events but is a separate request
			// type, distinct from the popup's started and animation events.
			injectionBinder.Bind<RefreshMessagesUI>().ToSingleton().CrossContext();
			injectionBinder.Bind<ReadMessagePopupModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<ReadMessagePopupAnimationOutFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<CurrentEventPopupModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<EventLeaderboardPopupModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<SettingsPopupModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<SettingsPopupAnimationInFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<SettingsPopupAnimationOutFinished>().ToSingleton().CrossContext();
			
			// The shop and character selection groups each follow the started, animation-in
			// finished, animation-out finished triple.
			injectionBinder.Bind<ShopModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<ShopPopupAnimationInFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<ShopPopupAnimationOutFinished>().ToSingleton().CrossContext();
			
			injectionBinder.Bind<CharacterSelectionModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<CharacterSelectionPopupAnimationInFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<CharacterSelectionPopupAnimationOutFinished>().ToSingleton().CrossContext();
			
			injectionBinder.Bind<RateUsModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<RateUsAnimationOutFinished>().ToSingleton().CrossContext();

			injectionBinder.Bind<DailyRewardModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<DailyRewardAnimationOutFinished>().ToSingleton().CrossContext();

			injectionBinder.Bind<UnlockPopupModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<UnlockPopupAnimationOutFinished>().ToSingleton().CrossContext();

			// OpenPreLevelPopup, ShowRateUsPanel, ShowPromptPanel and CharacterSelectionShowBig
			// are request-style types in this group, as opposed to the started and finished
			// notifications around them.
			injectionBinder.Bind<OpenPreLevelPopup>().ToSingleton().CrossContext();
			injectionBinder.Bind<PromptModalStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<PromptAnimationOutFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<ShowRateUsPanel>().ToSingleton().CrossContext();
			injectionBinder.Bind<ShowPromptPanel>().ToSingleton().CrossContext();
			injectionBinder.Bind<CharacterSelectionShowBig>().ToSingleton().CrossContext();

			// The buy notification popup has the full started, in-finished and out-finished
			// triple.
			injectionBinder.Bind<BuyNotificationPopupStarted>().ToSingleton().CrossContext();
			injectionBinder.Bind<BuyNotificationPopupAnimationInFinished>().ToSingleton().CrossContext();
			injectionBinder.Bind<BuyNotificationPopupAnimationOutFinished>().ToSingleton().CrossContext();

			injectionBinder.Bind<UnlocGiftBoxAnimOpenFinished>().ToSingleton().CrossContext();

			// The shop and character selection opened and closed types are bound in addition to
			// the modal and animation events above. Both sets are cross-context singletons, so
			// they are separate instances that can be observed independently.
			injectionBinder.Bind<ShopOpenedSignal>().ToSingleton().CrossContext();
			injectionBinder.Bind<ShopClosedSignal>().ToSingleton().CrossContext();
			
			injectionBinder.Bind<CharacterSelectionOpenedSignal>().ToSingleton().CrossContext();
			injectionBinder.Bind<CharacterSelectionClosedSignal>().ToSingleton().CrossContext();
			injectionBinder.Bind<CharacterSelectionNewElementInCenter>().ToSingleton().CrossContext();

			// PlaySoundInAnimation is a single shared instance, so any class that injects it, in
			// any context, uses the same object.
			injectionBinder.Bind<PlaySoundInAnimation>().ToSingleton().CrossContext();
			
			injectionBinder.Bind<ModalCreditsAnimationIN>().ToSingleton().CrossContext();
			injectionBinder.Bind<ModalCreditsAnimationOUT>().ToSingleton().CrossContext();

			// LevelChosen and EventModalRequested are cross-context singletons like the rest of
			// this method.
			injectionBinder.Bind<LevelChosen>().ToSingleton().CrossContext();			
			injectionBinder.Bind<EventModalRequested>().ToSingleton().CrossContext();			
			
			// The tutorial animation and step types, together with the outro and promotion-popup
			// types that follow, are all bound in the same cross-context singleton form.
			injectionBinder.Bind<TutorialMapAnimInFinised>().ToSingleton().CrossContext();
			injectionBinder.Bind<TutorialLevelAnimInFinised>().ToSingleton().CrossContext();
			injectionBinder.Bind<TutorialLevelAnimOutFinised>().ToSingleton().CrossContext();
			injectionBinder.Bind<WatcherWarningShown>().ToSingleton().CrossContext();
			injectionBinder.Bind<FinishTutorialMapStep>().ToSingleton().CrossContext();
			injectionBinder.Bind<PatronVisuallyAngeredAtTheBeginningLevel>().ToSingleton().CrossContext();
			injectionBinder.Bind<OutroIn>().ToSingleton().CrossContext();
			injectionBinder.Bind<PromotingPurchesPopupStarted>().ToSingleton().CrossContext();
            injectionBinder.Bind<PromotingPurchesPopupAnimationOutFinished>().ToSingleton().CrossContext();
            injectionBinder.Bind<ShowPromotingPurchesPanel>().ToSingleton().CrossContext();

            // The seasonal costumes popup follows the pattern of the promotion popup above it: a
            // started event, an animation-out finished event and a Show request.
            injectionBinder.Bind<ChristmasCostumesPopupStarted>().ToSingleton().CrossContext();
            injectionBinder.Bind<ChristmasCostumesPopupAnimationOutFinished>().ToSingleton().CrossContext();
            injectionBinder.Bind<ShowChristmasCostumesPopUp>().ToSingleton().CrossContext();
		}

		private void BindMoreAppSignal()
		{
		}
	}
}
