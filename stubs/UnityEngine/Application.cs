// Stand-in for the Unity engine's Application: paths, platform, Quit and OpenURL (the engine is not here).
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        private static string _dataPath;

        public static bool isEditor
        {
            // Always true; Unity gives true only when running inside the editor.
            get { return true; }
        }

        public static bool isPlaying
        {
            get { return true; }
        }

        public static RuntimePlatform platform
        {
            get
            {
                return RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? RuntimePlatform.WindowsEditor
                    : RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? RuntimePlatform.OSXEditor : RuntimePlatform.LinuxEditor;
            }
        }

        public static string version
        {
            // A fixed value; Unity returns the version set in the player settings.
            get { return "1.0"; }
        }

        public static int targetFrameRate { get; set; } = -1;

        // <repository>/001_VelbeRex/Assets, the repository found above the running program.
        public static string dataPath
        {
            get
            {
                if (_dataPath == null)
                {
                    var dir = new DirectoryInfo(AppContext.BaseDirectory);
                    while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "001_VelbeRex")))
                    {
                        dir = dir.Parent;
                    }
                    string root = dir != null ? dir.FullName : Directory.GetCurrentDirectory();
                    _dataPath = Path.Combine(root, "001_VelbeRex", "Assets").Replace('\\', '/');
                }
                return _dataPath;
            }
        }

        public static string streamingAssetsPath
        {
            get { return dataPath + "/StreamingAssets"; }
        }

        // The setting VELBEREX_PERSISTENT, else a folder under the system's temporary path.
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("VELBEREX_PERSISTENT");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Path.GetTempPath(), "VelbeRex", "persistent");
                }
                Directory.CreateDirectory(path);
                return path.Replace('\\', '/');
            }
        }

        public static void Quit()
        {
            // Only raises the frame loop's flag, whereas Unity ignores Quit in the editor.
            FrameLoop.QuitRequested = true;
        }

        public static void OpenURL(string url)
        {
            // Prints the address to the console; Unity opens it.
            Console.WriteLine("OpenURL: " + url);
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxEditor = 16
    }
}
