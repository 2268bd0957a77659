// Stand-in for the Unity engine's AssetBundle and AssetBundleManifest (the engine is not here).
//
// A stand-in bundle is a zip archive. Its entries are asset files, read as Resources reads them
// (".prefab" a view, art a blank placeholder, anything else a TextAsset); an asset is found by its
// entry path, its file name, or its file name without the extension, in any case. The manifest
// bundle holds a text entry named "AssetBundleManifest", one line per bundle:
//   bundleName: dep1 dep2
// (blank lines and lines starting with "#" skipped); loading that entry gives the manifest.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public sealed class AssetBundle : Object
    {
        private readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();
        private readonly List<Object> loaded = new List<Object>();

        private AssetBundle()
        {
        }

        internal static AssetBundle Open(string name, byte[] data)
        {
            try
            {
                var bundle = new AssetBundle { name = Path.GetFileName(name) };
                using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry e in zip.Entries.Where(e => e.Name.Length > 0))
                    {
                        using (var s = new MemoryStream())
                        {
                            e.Open().CopyTo(s);
                            bundle.entries[e.FullName] = s.ToArray();
                        }
                    }
                }
                return bundle;
            }
            catch (InvalidDataException)
            {
                Debug.LogError("The asset bundle '" + name + "' can't be loaded: not a bundle.");
                return null;
            }
        }

        // True for a bundle of scenes (".unity" entries only).
        public bool isStreamedSceneAssetBundle
        {
            get { return entries.Count > 0 && entries.Keys.All(k => k.EndsWith(".unity", StringComparison.OrdinalIgnoreCase)); }
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, typeof(Object));
        }

        public Object LoadAsset(string name, Type type)
        {
            foreach (var e in entries)
            {
                if (e.Key.Equals(name, StringComparison.OrdinalIgnoreCase) || Path.GetFileName(e.Key).Equals(name, StringComparison.OrdinalIgnoreCase)
                    || Path.GetFileNameWithoutExtension(e.Key).Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    Object asset = Read(e.Key, e.Value, type);
                    if (asset != null)
                    {
                        return asset;
                    }
                }
            }
            return null;
        }

        public Object[] LoadAllAssets()
        {
            return entries.Select(e => Read(e.Key, e.Value, typeof(Object))).Where(a => a != null).ToArray();
        }

        // Unload(true) destroys what was loaded from the bundle too.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                loaded.ForEach(DestroyImmediate);
            }
            loaded.Clear();
            entries.Clear();
            destroyed = true;
        }

        private Object Read(string entry, byte[] data, Type type)
        {
            Object asset = Path.GetFileName(entry) == "AssetBundleManifest" && (type == null || type.IsAssignableFrom(typeof(AssetBundleManifest)))
                ? new AssetBundleManifest(Encoding.UTF8.GetString(data)) : Assets.Read(entry, () => data, type);
            if (asset != null)
            {
                loaded.Add(asset);
            }
            return asset;
        }
    }

    public sealed class AssetBundleManifest : Object
    {
        private readonly Dictionary<string, string[]> deps = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        internal AssetBundleManifest(string text)
        {
            name = "AssetBundleManifest";
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.Trim();
                int colon = line.IndexOf(':');
                if (line.Length > 0 && !line.StartsWith("#"))
                {
                    string bundle = colon < 0 ? line : line.Substring(0, colon).Trim();
                    deps[bundle] = colon < 0 ? new string[0] : line.Substring(colon + 1).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                }
            }
        }

        // Every bundle the named one needs, directly or through others, each once.
        public string[] GetAllDependencies(string assetBundleName)
        {
            var all = new List<string>();
            Collect(assetBundleName, all);
            all.Remove(assetBundleName);
            return all.ToArray();
        }

        private void Collect(string bundle, List<string> into)
        {
            if (deps.TryGetValue(bundle, out string[] direct))
            {
                foreach (string d in direct.Where(d => !into.Contains(d, StringComparer.OrdinalIgnoreCase)))
                {
                    into.Add(d);
                    Collect(d, into);
                }
            }
        }
    }
}
