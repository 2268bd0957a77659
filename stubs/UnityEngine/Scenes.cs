// Stand-in for the Unity engine's UnityEngine.SceneManagement: engine scenes are not written, a load records the scene as loaded (the engine is not here).
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    // A handle into SceneManager's list; the default one is not valid.
    public struct Scene
    {
        internal int handle;

        private SceneManager.Loaded Data
        {
            get
            {
                int h = handle;
                return SceneManager.scenes.Find(s => s.handle == h && h > 0);
            }
        }

        public string name
        {
            get { return Data?.name; }
        }

        // An async load is loaded from the next frame on.
        public bool isLoaded
        {
            get
            {
                SceneManager.Loaded d = Data;
                return d != null && Time.frameCount >= d.loadedAtFrame;
            }
        }

        public bool IsValid()
        {
            return Data != null;
        }

        // The start scene holds the root objects (those kept across loads aside); a loaded scene
        // has none, its content not being here.
        public GameObject[] GetRootGameObjects()
        {
            var roots = new List<GameObject>();
            if (IsValid() && handle == SceneManager.scenes[0].handle)
            {
                foreach (GameObject go in FrameLoop.objects)
                {
                    if (go.transform.parent == null && !go.isAsset && !go.dontDestroyOnLoad)
                    {
                        roots.Add(go);
                    }
                }
            }
            return roots.ToArray();
        }
    }

    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    public static class SceneManager
    {
        internal sealed class Loaded
        {
            public int handle;
            public string name;
            public int loadedAtFrame;
        }

        internal static readonly List<Loaded> scenes = new List<Loaded>();
        private static int nextHandle;
        private static int active;

        // The start scene, where the frame loop's objects live.
        private static void EnsureStart()
        {
            if (scenes.Count == 0)
            {
                scenes.Add(new Loaded { handle = active = ++nextHandle, name = "Start" });
            }
        }

        public static int sceneCount
        {
            get
            {
                EnsureStart();
                return scenes.Count;
            }
        }

        public static Scene GetSceneAt(int index)
        {
            EnsureStart();
            return new Scene { handle = scenes[index].handle };
        }

        public static Scene GetSceneByName(string name)
        {
            EnsureStart();
            Loaded d = scenes.Find(s => s.name == name);
            return new Scene { handle = d == null ? 0 : d.handle };
        }

        public static Scene GetActiveScene()
        {
            EnsureStart();
            return new Scene { handle = active };
        }

        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.IsValid())
            {
                return false;
            }
            active = scene.handle;
            return true;
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            // The scene counts as loaded in this same frame here, whereas Unity completes a
            // LoadScene call only in the next frame.
            Load(sceneName, mode, Time.frameCount);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            Load(sceneName, mode, Time.frameCount + 1);
            return new AsyncOperation { doneAtFrame = Time.frameCount + 1 };
        }

        // Single: the scenes before and their objects (those kept across loads aside) go.
        private static void Load(string sceneName, LoadSceneMode mode, int loadedAtFrame)
        {
            EnsureStart();
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject go in GetSceneAt(0).GetRootGameObjects())
                {
                    Object.Destroy(go);
                }
                scenes.Clear();
            }
            var d = new Loaded { handle = ++nextHandle, name = sceneName, loadedAtFrame = loadedAtFrame };
            scenes.Add(d);
            if (mode == LoadSceneMode.Single)
            {
                active = d.handle;
            }
        }

        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            if (!scene.IsValid() || scenes.Count < 2)
            {
                return null;
            }
            scenes.RemoveAll(s => s.handle == scene.handle);
            if (active == scene.handle)
            {
                active = scenes[0].handle;
            }
            return new AsyncOperation { doneAtFrame = Time.frameCount + 1 };
        }

        internal static void Reset()
        {
            scenes.Clear();
        }
    }
}
