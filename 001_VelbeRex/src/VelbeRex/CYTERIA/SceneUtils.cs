/*
 * Switches between scenes that are already loaded by toggling a child named Stage under each
 * scene's first root object. It also wraps SceneManager loading and unloading. Scene paths are cut
 * to their last '/' segment before any lookup by name.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

namespace VelbeRex.CYTERIA
{
	public class SceneUtils
	{
		static string GetSceneNameByPath(string scenePath)
		{
			// 'Scenes/Battle/Arena' gives 'Arena', and a name without '/' is returned as it is.
			var segments = scenePath.Split('/');
			return segments[segments.Length - 1];
		}

		public static Scene GetScene(string scenePath)
		{
			return SceneManager.GetSceneByName(GetSceneNameByPath(scenePath));
		}

		public static void SetSceneState(Scene scene, bool state)
		{
			var goStage = GetSceneStageGameObject(scene);
			if (goStage != null)
			{
				goStage.SetActive(state);
			}
		}

		public static AsyncOperation LoadSceneAsync(string scenePath, LoadSceneMode loadSceneMode)
		{
			var sceneName = GetSceneNameByPath(scenePath);
			var scene = SceneManager.GetSceneByName(sceneName);
			// Returns null when the scene is already loaded, so callers must handle a null
			// operation.
			return scene.isLoaded ? null : SceneManager.LoadSceneAsync(sceneName, loadSceneMode);
		}

		/// <summary>
		/// Loads nothing: it hides the active scene's Stage, makes the named scene active and shows
		/// its Stage. It does nothing when that scene is already active or is not found among the
		/// open scenes.
		/// </summary>
		public static void LoadScene(string scenePath)
		{
			var sceneName = GetSceneNameByPath(scenePath);

			var srcScene = SceneManager.GetActiveScene();
			if (!srcScene.name.Equals(sceneName))
			{
				var destScene = GetScene(sceneName);
				if (destScene.IsValid())
				{
					//active change
					SetSceneState(srcScene, false);
					SceneManager.SetActiveScene(destScene);
					SetSceneState(destScene, true);
				}
			}
		}

		static GameObject GetSceneStageGameObject(Scene scene)
		{
			if (!scene.IsValid())
			{
				return null;
			}

            var goRoots = scene.GetRootGameObjects();
            if (goRoots.Length < 1)
            {
                return null;
            }

            var goStage = goRoots[0].transform.Find("Stage");
            if (goStage == null)
            {
                return null;
            }

            return goStage.gameObject;
        }

		public static GameObject GetStageGameObject()
		{
			var activeScene = SceneManager.GetActiveScene();
			return GetSceneStageGameObject(activeScene);
		}

		/// <summary>
		/// Starts unloading every loaded scene from the top index down to 1, leaving the scene at
		/// index 0 loaded. Unloading is asynchronous, so the scenes may still be present when this
		/// returns.
		/// </summary>
		public static void UnloadAllScenes()
		{
			// core (always active), stage (0)
			for (var i = SceneManager.sceneCount - 1; i >= 1; i--)
			{
				var scene = SceneManager.GetSceneAt(i);
				if (scene.isLoaded && scene.IsValid()) {
					SceneManager.UnloadSceneAsync(scene);
				}
			}
		}
	}
}
