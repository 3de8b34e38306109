using strange.extensions.context.impl;
using UnityEngine;

namespace TabTale
{
	/// <summary>
	/// The framework's context: binds the framework services that the game injects and GameContext
	/// does not bind. Launch starts the game through StartSignal.
	/// </summary>
	public class BaseContext : Context
	{
		public BaseContext(MonoBehaviour view) : base(view)
		{
			injectionBinder.Bind<ServerTime>().ToSingleton();
			injectionBinder.Bind<NetworkCheck>().ToSingleton();
			injectionBinder.Bind<RewardConfigModel>().ToSingleton();
			injectionBinder.Bind<RewardService>().ToSingleton();
			injectionBinder.Bind<IModalityManager>().To<ModalityManager>().ToSingleton();
			injectionBinder.Bind<ISocialService>().To<SocialService>().ToSingleton();
			injectionBinder.Bind<SocialServiceEvents>().ToSingleton();
			injectionBinder.Bind<ISocialNetworkService>().ToSingleton();
			injectionBinder.Bind<SocialSync>().ToSingleton();
			injectionBinder.Bind<ObjectPool>().ToSingleton();
			injectionBinder.Bind<IGeneralDialogService>().ToSingleton();
			injectionBinder.Bind<EventSystemService>().ToSingleton();
			injectionBinder.Bind<SocialStateModel>().ToSingleton();
			injectionBinder.Bind<GameStateModel>().ToSingleton();
		}

		public void Launch()
		{
			injectionBinder.GetInstance<StartSignal>().Dispatch();
		}
	}
}
