// Stand-in for the Unity engine's prefabs: a view file <Name>.prefab read as a text description of the tree (the engine is not here).
//
// The format, one object per line:
//   <path> [Component ...] [Type.member=value]
// <path> is the object's path under the root, e.g. "Panel/BtnConfirm"; "." is the root itself,
// which is named after the file. Objects on the way that have no line of their own are made bare.
// Components are type names, simple or full (any loaded assembly); a path may come on several
// lines. A line may end with one setting "Type.member=value" of the component of that type on that
// object: the value runs to the end of the line and becomes the member's type (string, number, bool,
// enum name, "x,y" or "x,y,z" for a vector), or "@path" names an object of the same view (the
// GameObject or its component of the member's type). Settings are made once the whole tree is
// built. Blank lines and lines starting with "#" are skipped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    internal static class Views
    {
        private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        // The tree is an asset: not in the scene until instantiated.
        internal static GameObject Build(string name, string text)
        {
            var root = new GameObject(name) { isAsset = true };
            var settings = new List<KeyValuePair<GameObject, string>>();
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                GameObject go = At(root, words[0], true);
                for (int i = 1; i < words.Length; i++)
                {
                    if (words[i].Contains("="))
                    {
                        settings.Add(new KeyValuePair<GameObject, string>(go, line.Substring(line.IndexOf(words[i], words[0].Length, StringComparison.Ordinal))));
                        break;
                    }
                    Type type = FindType(words[i]);
                    if (type == null || !typeof(Component).IsAssignableFrom(type))
                    {
                        Debug.LogWarning("View " + name + ": no component type " + words[i]);
                    }
                    else
                    {
                        go.AddComponent(type);
                    }
                }
            }
            foreach (var s in settings)
            {
                Set(root, s.Key, s.Value, name);
            }
            return root;
        }

        private static GameObject At(GameObject root, string path, bool make)
        {
            Transform t = root.transform;
            if (path == ".")
            {
                return root;
            }
            foreach (string part in path.Split('/'))
            {
                Transform child = t.Find(part);
                if (child == null)
                {
                    if (!make)
                    {
                        return null;
                    }
                    child = new GameObject(part).transform;
                    child.Attach(t);
                }
                t = child;
            }
            return t.gameObject;
        }

        // A simple name matches component types only: other assemblies have types of the same
        // name (System.Private.Xml has a "Text"). A miss is not kept: the type's assembly may load
        // later (AMS's once the game starts).
        internal static Type FindType(string name)
        {
            if (!types.TryGetValue(name, out Type found))
            {
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    found = a.GetType(name);
                    if (found == null)
                    {
                        try
                        {
                            found = Array.Find(a.GetTypes(), t => t.Name == name && typeof(Component).IsAssignableFrom(t));
                        }
                        catch (ReflectionTypeLoadException)
                        {
                        }
                    }
                    if (found != null)
                    {
                        types[name] = found;
                        break;
                    }
                }
            }
            return found;
        }

        // "Type.member=value" on the component of that type on go.
        private static void Set(GameObject root, GameObject go, string setting, string view)
        {
            int eq = setting.IndexOf('='), dot = setting.LastIndexOf('.', eq);
            Type type = dot > 0 ? FindType(setting.Substring(0, dot)) : null;
            Component c = type != null ? go.GetComponent(type) : null;
            string member = dot > 0 ? setting.Substring(dot + 1, eq - dot - 1) : null;
            string value = setting.Substring(eq + 1);
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type t = type; c != null && t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(member, all | BindingFlags.DeclaredOnly);
                PropertyInfo p = f == null ? t.GetProperty(member, all | BindingFlags.DeclaredOnly) : null;
                if (f != null || (p != null && p.CanWrite))
                {
                    object v = Parse(root, value, f != null ? f.FieldType : p.PropertyType);
                    if (f != null)
                    {
                        f.SetValue(c, v);
                    }
                    else
                    {
                        p.SetValue(c, v);
                    }
                    return;
                }
            }
            Debug.LogWarning("View " + view + ": cannot set " + setting);
        }

        private static object Parse(GameObject root, string value, Type type)
        {
            if (value.StartsWith("@"))
            {
                GameObject go = At(root, value.Substring(1), false);
                return go == null || type == typeof(GameObject) ? go : (object)go.GetComponent(type);
            }
            if (type.IsValueType && !type.IsPrimitive && value.Contains(","))
            {
                // "x,y,z": a vector, colour or quaternion made by its constructor of floats.
                return Activator.CreateInstance(type, Array.ConvertAll(value.Split(','), v => (object)float.Parse(v, CultureInfo.InvariantCulture)));
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, value, true);
            }
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
