/*
 * Holds one layout record for the "layout_config" table: an id, a visual style, a background
 * locator and lists of obstacle, touch-area and decoration locators. Clone rebuilds every locator
 * through LocatorDescription.Clone, and LayoutConfigModel serves these records by id from its
 * inherited _configs list.
 */
using System.Collections.Generic;
using UnityEngine;
using TabTale;
using System.Linq;


public class LayoutConfigData : IConfigData
{
    public string id;
    public string visualStyle = string.Empty;
    public List<LocatorDescription> obstacleDescriptions = new List<LocatorDescription>();
    public List<LocatorDescription> touchAreaDescriptions = new List<LocatorDescription>();
    public LocatorDescription background = new LocatorDescription();
    public List<LocatorDescription> decorationDescriptions = new List<LocatorDescription>();


    public string GetTableName()
    {
        return "layout_config";
    }

    public string GetId()
    {
        return id;
    }

    /// <summary>
    /// Each list on the copy starts empty from its field initializer and is filled with cloned
    /// locators, so moving a locator on the copy leaves this record unchanged.
    /// </summary>
    public IConfigData Clone()
    {
        LayoutConfigData ret = new LayoutConfigData();
        ret.id = id;
        ret.visualStyle = visualStyle;
        for (int i = 0; i < obstacleDescriptions.Count; i++)
            ret.obstacleDescriptions.Add(obstacleDescriptions[i].Clone());
        for (int i = 0; i < touchAreaDescriptions.Count; i++)
            ret.touchAreaDescriptions.Add(touchAreaDescriptions[i].Clone());
        for (int i = 0; i < decorationDescriptions.Count; i++)
            ret.decorationDescriptions.Add(decorationDescriptions[i].Clone());

        ret.background = background.Clone();
  
        return ret;
    }

    public bool IsBlob()
    {
        return true;
    }

    public string ToLogString()
    {
        string str = "LayoutConfigData: id:" + id;
        return str;
    }
}

public class LayoutConfigModel : ConfigModel<LayoutConfigData>
{
    public List<LayoutConfigData> GetAllLayoutConfigs()
    {
        // Returns the inherited list itself, so a caller that adds or removes entries changes what
        // later lookups see.
        return _configs;
    }

    public LayoutConfigData GetLayoutConfigById(string id)
    {
        // Returns the first entry whose id equals the argument, so with duplicate ids the later
        // entries are never reached.
        return _configs.FirstOrDefault(x => x.id == id);
    }
}
