// Stand-in for the Unity engine's Resources and TextAsset: files under Assets/Resources read from disk (the engine is not here).
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        // Any case, as in the engine. The asset name is the file name without its last extension
        // ("Lang/en.json" finds en.json.txt); the exact file name is taken too. Missing: null.
        public static Object Load(string path, Type systemTypeInstance)
        {
            string dir = Application.dataPath + "/Resources";
            string[] parts = path.Replace('\\', '/').Trim('/').Split('/');
            for (int i = 0; i < parts.Length - 1 && dir != null; i++)
            {
                dir = Directory.Exists(dir) ? Directory.GetDirectories(dir).FirstOrDefault(d => Path.GetFileName(d).Equals(parts[i], StringComparison.OrdinalIgnoreCase)) : null;
            }
            if (dir == null || !Directory.Exists(dir))
            {
                return null;
            }
            string last = parts[parts.Length - 1];
            var files = Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta"));
            foreach (string file in files.Where(f => Path.GetFileNameWithoutExtension(f).Equals(last, StringComparison.OrdinalIgnoreCase))
                .Concat(files.Where(f => Path.GetFileName(f).Equals(last, StringComparison.OrdinalIgnoreCase))))
            {
                Object asset = Assets.Read(file, () => File.ReadAllBytes(file), systemTypeInstance);
                if (asset != null)
                {
                    return asset;
                }
            }
            return null;
        }

        // Assets here are not kept, so there is nothing to free.
        public static void UnloadAsset(Object assetToUnload)
        {
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation { isDone = true, progress = 1f };
        }
    }

    public class TextAsset : Object
    {
        private readonly byte[] _bytes;

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            _bytes = bytes;
        }

        public byte[] bytes
        {
            get { return _bytes; }
        }

        // UTF-8, without a byte order mark.
        public string text
        {
            get
            {
                int bom = _bytes.Length >= 3 && _bytes[0] == 0xEF && _bytes[1] == 0xBB && _bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(_bytes, bom, _bytes.Length - bom);
            }
        }

        public override string ToString()
        {
            return text;
        }
    }

    // Reads one asset file of Resources or of a bundle by its extension: ".prefab" is a view
    // (Views.cs), art is a blank placeholder of the type asked for, anything else is a TextAsset.
    internal static class Assets
    {
        private static readonly string[] Art = { ".png", ".jpg", ".jpeg", ".tga", ".psd", ".bmp", ".gif", ".exr", ".mat", ".wav", ".mp3", ".ogg" };

        internal static Object Read(string file, Func<byte[]> bytes, Type type)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            string name = Path.GetFileNameWithoutExtension(file);
            bool any = type == null || type == typeof(object) || type == typeof(Object);
            if (ext == ".prefab")
            {
                return any || type == typeof(GameObject) ? Views.Build(name, Encoding.UTF8.GetString(bytes())) : null;
            }
            if (Art.Contains(ext))
            {
                Type art = any ? (ext == ".mat" ? typeof(Material) : typeof(Texture)) : type;
                bool placeholder = typeof(Object).IsAssignableFrom(art) && !art.IsAbstract && art != typeof(GameObject)
                    && art != typeof(TextAsset) && !typeof(Component).IsAssignableFrom(art);
                return placeholder ? Placeholder(art, name) : null;
            }
            return type == null || type.IsAssignableFrom(typeof(TextAsset)) ? new TextAsset(name, bytes()) : null;
        }

        private static Object Placeholder(Type type, string name)
        {
            var o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }
    }
}
