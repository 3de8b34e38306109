using strange.extensions.command.impl;
using UnityEngine;

namespace TabTale
{
	/// <summary>
	/// A command that logs through the engine's logger, tagged with its class name.
	/// </summary>
	public abstract class GameCommand : Command
	{
		protected ILogger logger { get { return Debug.unityLogger; } }

		protected string Tag { get { return GetType().Name; } }
	}
}
