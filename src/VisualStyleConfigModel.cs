using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TabTale;


/// <summary>
/// The Level in these method names is kept as is, but they look up visual style records. Null is
/// returned on a failed cast or no match.
/// </summary>
public class VisualStyleConfigModel : ConfigModel<VisualStyleConfigData>
{
    public List<VisualStyleConfigData> GetAllLevelConfigs()
    {
        return _configs as List<VisualStyleConfigData>;
    }

    public VisualStyleConfigData GetLevelConfigById(string id)
    {
        return _configs.FirstOrDefault(x => x.id == id);
    }
}
