/*
 * Holds a lowercase-keyed map from asset name to an encoded version record, stored serialized and
 * compressed through Utils. Records are "version|fileSize|assetBundlePath|md5Hash" strings that
 * DecodeItem parses into VersionItem values, using a static cache shared by every instance. Update
 * keeps an entry's old record unless forced or its hash changed. GetVersionItem follows an entry
 * to the record of the bundle that holds it.
 */
using System.Collections.Generic;

namespace TordeZo
{
    public struct VersionItem
    {
        public VersionItem(int version, long fileSize, string md5Hash, string assetBundlePath = null)
        {
            this.version = version;
            this.fileSize = fileSize;
            this.md5Hash = md5Hash;
            this.assetBundlePath = assetBundlePath;
        }

        public int version;
        public long fileSize;
        public string md5Hash;
        public string assetBundlePath;
    }

    public struct VersionInfo
    {
        public VersionData.Type type;
        public VersionItem item;
        public bool isAssetBundle;

        public VersionInfo(VersionData.Type type, VersionItem item)
        {
            this.type = type;
            this.item = item;
            // Starts false; VersionManager.GetVersionInfo sets it only when it fills in the bundle
            // path itself.
            isAssetBundle = false;
        }
    }

    public class VersionData
    {
        public enum Type
        {
            Resource,
            Local,
            Remote
        }

        private Dictionary<string, string> _data = new Dictionary<string, string>();

        public VersionData(byte[] byteData = null)
        {
            if (byteData != null)
            {
                // A null result from deserializing falls back to the empty map just below.
                _data = (Dictionary<string, string>) Utils.Deserialize(Utils.Decompress(byteData));
            }
            if (_data == null)
            {
                _data = new Dictionary<string, string>();
            }
        }

        public static string EncodeItem(VersionItem item)
        {
            // The path comes before the hash, unlike in the constructor: VersionItem(3, 1024, "h",
            // "ui/a.unity3d") encodes as "3|1024|ui/a.unity3d|h", and a null path encodes as
            // empty.
            return string.Format("{0}|{1}|{2}|{3}", item.version, item.fileSize,
                item.assetBundlePath, item.md5Hash);
        }

        /// <summary>
        /// Keyed by the full encoded string and never cleared, so identical records across all
        /// instances are decoded once.
        /// </summary>
        private static Dictionary<string, VersionItem> _versonItemsCache = new Dictionary<string, VersionItem>();

        public static VersionItem DecodeItem(string versionString)
        {
            if (_versonItemsCache.ContainsKey(versionString))
            {
                return _versonItemsCache[versionString];
            }

            var fields = versionString.Split('|');

            string assetBundlePath = string.Empty,
                md5Hash = string.Empty;
            var fieldsLen = fields.Length;

            // Records with only two fields get an empty path and hash; the first two fields must
            // parse as numbers or Parse throws.
            if (fieldsLen > 2)
            {
                assetBundlePath = fields[2];
                if (fieldsLen > 3)
                {
                    md5Hash = fields[3];
                }
            }

            var data = new VersionItem(int.Parse(fields[0]), long.Parse(fields[1]), md5Hash,
                assetBundlePath);

            _versonItemsCache.Add(versionString, data);

            return data;
        }

        public byte[] ToByteArray()
        {
            return Utils.Compress(Utils.Serialize(GetData()));
        }

        public void Update(string key, VersionItem item, bool force = false)
        {
            key = key.ToLower();
            var newValue = EncodeItem(item);
            if (!_data.ContainsKey(key))
            {
                _data.Add(key, newValue);
            }
            else
            {
                if (!force)
                {
                    // Without force, an existing entry changes only when the hash differs, so a
                    // new version number with the same hash is not stored.
                    force = DecodeItem(_data[key]).md5Hash != item.md5Hash;
                }
                if (force)
                {
                    _data[key] = newValue;
                }
            }
        }

        public VersionItem GetVersionItem(string assetName)
        {
            assetName = assetName.ToLower();

            VersionItem item = new VersionItem();
            if (_data.ContainsKey(assetName))
            {
                item = DecodeItem(_data[assetName]);
                string assetBundlePath = item.assetBundlePath;
                // When the bundle path without extension differs from the asset name, that
                // bundle's own entry supplies version, size and hash, while the asset keeps its
                // bundle path. For an asset in "ui/atlas.unity3d" whose path reduces to
                // "ui/atlas", the "ui/atlas" record is returned. A missing name yields a default
                // item with version 0.
                if (!string.IsNullOrEmpty(assetBundlePath))
                {
                    string pathWithoutExtension = Utils.GetPathWithoutExtension(item.assetBundlePath);
                    if (!pathWithoutExtension.ToLower().Equals(assetName))
                    {
                        item = GetVersionItem(pathWithoutExtension);
                        item.assetBundlePath = assetBundlePath;
                    }
                }
            }

            return item;
        }

        public Dictionary<string, string> GetData()
        {
            // Returns the live dictionary, so changes made by callers affect this instance.
            return _data;
        }

        public void Remove(string key)
        {
            key = key.ToLower();
            if (_data.ContainsKey(key))
            {
                _data.Remove(key);
            }
        }
    }
}
