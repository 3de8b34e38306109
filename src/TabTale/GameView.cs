using strange.extensions.context.impl;
using UnityEngine;

namespace TabTale
{
	/// <summary>
	/// A scene component injected from the running context. Its listeners are added when it starts
	/// and removed when it is destroyed.
	/// </summary>
	public class GameView : MonoBehaviour
	{
		protected virtual void Awake()
		{
			Context.firstContext.injectionBinder.injector.Inject(this);
		}

		protected virtual void Start()
		{
			AddListeners();
		}

		protected virtual void OnDestroy()
		{
			RemoveListeners();
		}

		protected virtual void AddListeners()
		{
		}

		protected virtual void RemoveListeners()
		{
		}
	}
}
