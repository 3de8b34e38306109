using UnityEngine;

namespace TabTale
{
	/// <summary>
	/// The start: the component on the boot object. It makes the game context and launches it, and
	/// ends the context when the boot object is destroyed.
	/// </summary>
	public class GameRoot : MonoBehaviour
	{
		private GameContext _context;

		private void Awake()
		{
			_context = new GameContext(this);
			_context.Launch();
		}

		private void OnDestroy()
		{
			_context.OnRemove();
		}
	}
}
