// Stand-in for the Unity engine's assets (Resources, TextAsset, ScriptableObject): loaded from the
// Resources folder beside the running program. A .json file is a TextAsset, a .prefab placeholder an
// object named after the file, and an .asset file names the ScriptableObject class to create.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>The asset at that path under Resources, or null when there is none.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (typeof(T) == typeof(TextAsset) && File.Exists(file + ".json"))
                return new TextAsset(File.ReadAllText(file + ".json")) as T;
            if (typeof(T) == typeof(GameObject) && File.Exists(file + ".prefab"))
            {
                // A prefab is an asset: only its copies are in the scene.
                GameObject prefab = new GameObject(Path.GetFileName(path));
                PlayerLoop.objects.Remove(prefab);
                return prefab as T;
            }
            if (typeof(T) == typeof(ScriptableObject) && File.Exists(file + ".asset"))
                return CreateScriptableObject(File.ReadAllText(file + ".asset").Trim()) as T;
            return null;
        }

        private static object CreateScriptableObject(string className)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .First(t => t.Name == className && typeof(ScriptableObject).IsAssignableFrom(t));
            return Activator.CreateInstance(type);
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    public class ScriptableObject : Object
    {
    }
}
