// Stand-in for the Unity engine's WWW, with the web stand-in: files on disk answer, no remote host is ever contacted (the engine is not here).
//
// "file://..." and plain paths are read from disk. "http(s)://host/path?query" is the file
// <web>/<host>/<path> (query dropped), where <web> is the folder that the setting VELBEREX_WEB names;
// a relative one is taken from the current directory, else from the repository root. No setting,
// or no such file: error is set. The answer is there at once; a coroutine that yields it goes on
// the next frame.
using System;
using System.IO;

namespace UnityEngine
{
    public sealed class WWW : YieldInstruction
    {
        private readonly byte[] _bytes = new byte[0];
        private AssetBundle _assetBundle;

        public WWW(string url)
        {
            this.url = url;
            string file = LocalFile(url);
            if (file == null)
            {
                error = "404 Not Found";
            }
            else if (!File.Exists(file))
            {
                error = url.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? "404 Not Found" : "Couldn't open file " + file;
            }
            else
            {
                _bytes = File.ReadAllBytes(file);
            }
        }

        public string url { get; private set; }
        public string error { get; private set; }

        public bool isDone
        {
            get { return true; }
        }

        public float progress
        {
            get { return 1f; }
        }

        public int bytesDownloaded
        {
            get { return _bytes.Length; }
        }

        public byte[] bytes
        {
            get { return _bytes; }
        }

        public string text
        {
            get { return new TextAsset(null, _bytes).text; }
        }

        // The bytes as a stand-in bundle (see AssetBundle.cs); null when they are not one.
        public AssetBundle assetBundle
        {
            get { return _assetBundle ?? (_assetBundle = AssetBundle.Open(url, _bytes)); }
        }

        // %XX escapes and "+" for a space.
        public static string UnEscapeURL(string s)
        {
            return s == null ? null : Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        private static string LocalFile(string url)
        {
            int scheme = url.IndexOf("://", StringComparison.Ordinal);
            if (scheme < 0)
            {
                return url;
            }
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                string path = "/" + Uri.UnescapeDataString(url.Substring(7)).TrimStart('/');
                return path.Length > 2 && path[2] == ':' ? path.Substring(1) : path;
            }
            string web = Environment.GetEnvironmentVariable("VELBEREX_WEB");
            if (string.IsNullOrEmpty(web) || !Uri.TryCreate(url, UriKind.Absolute, out Uri uri))
            {
                return null;
            }
            if (!Path.IsPathRooted(web) && !Directory.Exists(web))
            {
                web = Path.Combine(Application.dataPath, "..", "..", web);
            }
            return Path.Combine(web, uri.Host, Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/'));
        }
    }
}
