using System.Collections.Generic;
using UnityEngine;

namespace TabTale
{
	/// <summary>
	/// Inactive copies of prefabs, made ahead of time and kept per prefab path.
	/// </summary>
	public class ObjectPool
	{
		public readonly Dictionary<string, List<GameObject>> pooled = new Dictionary<string, List<GameObject>>();

		public void AddToPool(string path, int count)
		{
			GameObject prefab = Resources.Load<GameObject>(path);
			if (!pooled.ContainsKey(path))
				pooled[path] = new List<GameObject>();
			for (int i = 0; i < count; i++)
			{
				GameObject copy = Object.Instantiate(prefab);
				copy.SetActive(false);
				pooled[path].Add(copy);
			}
		}

		/// <summary>
		/// Takes a pooled copy out of the pool, or null when there is none.
		/// </summary>
		public GameObject GetFromPool(string path)
		{
			List<GameObject> copies;
			if (!pooled.TryGetValue(path, out copies) || copies.Count == 0)
				return null;
			GameObject copy = copies[0];
			copies.RemoveAt(0);
			return copy;
		}
	}
}
