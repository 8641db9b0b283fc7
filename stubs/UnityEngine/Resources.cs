// Stand-in for the game engine (Unity): not the engine, only the members that the client calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Loads assets from the Resources folder beside the program: PATH.prefab gives a GameObject,
    /// PATH.txt or PATH.json a TextAsset, PATH.wav an AudioClip.
    /// </summary>
    /// <remarks>
    /// A prefab holds one object a line: its path under the root ("." for the root itself), then
    /// after a colon the names of its components. A leading "-" makes the object inactive; the
    /// parents of a path are made as plain objects.
    /// </remarks>
    public static class Resources
    {
        public static Object Load(string path)
        {
            Object asset;
            if (s_cache.TryGetValue(path, out asset))
                return asset;
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (File.Exists(file + ".prefab"))
                asset = LoadPrefab(Path.GetFileName(path), File.ReadAllLines(file + ".prefab"));
            else if (File.Exists(file + ".txt"))
                asset = new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file + ".txt") };
            else if (File.Exists(file + ".json"))
                asset = new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file + ".json") };
            else if (File.Exists(file + ".wav"))
                asset = new AudioClip { name = Path.GetFileName(path) };
            s_cache[path] = asset;
            return asset;
        }

        private static GameObject LoadPrefab(string name, string[] lines)
        {
            GameObject root = new GameObject(name, true);
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0)
                    continue;
                bool inactive = line.StartsWith("-");
                if (inactive)
                    line = line.Substring(1);
                int colon = line.IndexOf(':');
                string objectPath = (colon < 0 ? line : line.Substring(0, colon)).Trim();
                GameObject gameObject = objectPath == "." ? root : MakePath(root.transform, objectPath);
                gameObject.SetActive(!inactive);
                if (colon < 0)
                    continue;
                foreach (string component in line.Substring(colon + 1).Split(' ', StringSplitOptions.RemoveEmptyEntries))
                    gameObject.AddComponent(FindComponentType(component));
            }
            return root;
        }

        private static GameObject MakePath(Transform root, string path)
        {
            Transform current = root;
            foreach (string part in path.Split('/'))
            {
                Transform next = current.Find(part);
                if (next == null)
                {
                    next = new GameObject(part).transform;
                    next.parent = current;
                }
                current = next;
            }
            return current.gameObject;
        }

        private static Type FindComponentType(string name)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException)
                {
                    continue;
                }
                foreach (Type type in types)
                {
                    if (type.Name == name && typeof(Component).IsAssignableFrom(type))
                        return type;
                }
            }
            throw new InvalidOperationException("No component named " + name);
        }

        private static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();
    }
}
