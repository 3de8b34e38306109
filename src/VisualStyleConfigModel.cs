/*
 * Hands out the inherited config list itself and returns the first entry whose id equals the
 * argument.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TabTale;


/// <summary>
/// Null is returned on no match.
/// </summary>
public class VisualStyleConfigModel : ConfigModel<VisualStyleConfigData>
{
    public List<VisualStyleConfigData> GetAllVisualStyleConfigs()
    {
        return _configs;
    }

    public VisualStyleConfigData GetVisualStyleConfigById(string id)
    {
        return _configs.FirstOrDefault(x => x.id == id);
    }
}
