using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

namespace TabTale
{
	/// <summary>
	/// A record of a configuration table.
	/// </summary>
	public interface IConfigData
	{
		string GetTableName();
	}

	/// <summary>
	/// The records of one configuration table, loaded once from Resources/Config/&lt;table&gt;.json,
	/// a JSON array of records. A missing table leaves the model empty.
	/// </summary>
	public class ConfigModel<T> where T : IConfigData, new()
	{
		protected List<T> _configs;

		public ConfigModel()
		{
			string table = new T().GetTableName();
			TextAsset asset = Resources.Load<TextAsset>("Config/" + table);
			if (asset == null)
			{
				Debug.LogWarningFormat("Config table {0} not found", table);
				_configs = new List<T>();
			}
			else
			{
				_configs = JsonConvert.DeserializeObject<List<T>>(asset.text);
			}
		}

		public List<T> GetAllConfigs()
		{
			return _configs;
		}
	}
}
