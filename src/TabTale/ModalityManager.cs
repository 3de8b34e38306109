using System.Collections.Generic;
using UnityEngine;

namespace TabTale
{
	public enum IModalMaskType
	{
		NonMasked
	}

	/// <summary>
	/// A popup to open: its prefab path, and the object that shows it once opened.
	/// </summary>
	public class AppModalHandle
	{
		public readonly string path;
		public readonly IModalMaskType maskType;
		public GameObject view;

		public AppModalHandle(string path, IModalMaskType maskType)
		{
			this.path = path;
			this.maskType = maskType;
		}
	}

	/// <summary>
	/// A popup that carries data for its view.
	/// </summary>
	public class AppModalHandle<T> : AppModalHandle
	{
		public readonly T data;

		public AppModalHandle(string path, T data) : base(path, IModalMaskType.NonMasked)
		{
			this.data = data;
		}
	}

	public interface IModalityManager
	{
		void Add(AppModalHandle handle, bool option1, bool option2);
	}

	/// <summary>
	/// Opens popups and keeps the open ones in the order they opened.
	/// </summary>
	public class ModalityManager : IModalityManager
	{
		[Inject]
		public ObjectPool objectPool { get; set; }

		public readonly List<AppModalHandle> openModals = new List<AppModalHandle>();

		/// <summary>
		/// Opens the popup now: the pooled copy when the pool holds one, else a new copy of the
		/// prefab. No caller shows what the two options mean, so they change nothing.
		/// </summary>
		public void Add(AppModalHandle handle, bool option1, bool option2)
		{
			handle.view = objectPool.GetFromPool(handle.path) ?? Object.Instantiate(Resources.Load<GameObject>(handle.path));
			handle.view.SetActive(true);
			openModals.Add(handle);
		}
	}
}
