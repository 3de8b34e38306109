using strange.extensions.signal.impl;
using UnityEngine;

namespace TabTale
{
	/// <summary>
	/// Checks for a valid saved game; bound before the first access to the saved game.
	/// </summary>
	public class SaveGameChecker
	{
	}

	/// <summary>
	/// The match that a MatchStartSignal starts.
	/// </summary>
	public class MatchStateData
	{
	}

	/// <summary>
	/// The mystery box that was opened, for the reward popup.
	/// </summary>
	public class MysteryBoxData
	{
	}

	/// <summary>
	/// The framework's sound catalogue asset.
	/// </summary>
	public class SoundMapping : ScriptableObject
	{
	}

	public class StartSignal : Signal { }

	public class OnDestroySignal : Signal { }

	public class MatchStartSignal : Signal<MatchStateData> { }

	public class MatchEndSignal : Signal { }
}
