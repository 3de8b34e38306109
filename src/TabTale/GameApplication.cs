namespace TabTale
{
	/// <summary>
	/// The game's plug-in to the framework.
	/// </summary>
	public interface IGameApplication
	{
	}

	public class GameApplication : IGameApplication
	{
		public static IGameApplication Instance { get; } = new GameApplication();
	}
}
