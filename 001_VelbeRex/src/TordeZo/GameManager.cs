/*
 * Provides the GameManager singleton. Instance finds the GameObject named
 * FrameworkConst.GameManagerName or creates it, then reuses or adds the component, and in play
 * mode keeps it across scene loads.
 */
using System.Threading;
using UnityEngine;

namespace TordeZo
{
    [DisallowMultipleComponent]
    public class GameManager : ManagerMono<GameManager>, IManager
    {
        /// <summary>
        /// Set by the static initializer, so it holds the id of the thread that ran it; Instance
        /// compares every caller against it.
        /// </summary>
        private static int _mainThreadId = Thread.CurrentThread.ManagedThreadId;

        public new static GameManager Instance
        {
            get
            {
                // Callers on any other thread get null, and nothing is looked up or created.
                if (Thread.CurrentThread.ManagedThreadId != _mainThreadId)
                {
                    return null;
                }
                if (SingletonMono<GameManager>.instance == null)
                {
                    var GameManagerObject = GameObject.Find(FrameworkConst.GameManagerName);
                    if (GameManagerObject == null)
                    {
                        GameManagerObject = new GameObject(FrameworkConst.GameManagerName);
                    }
                    SingletonMono<GameManager>.instance = GameManagerObject.GetComponent<GameManager>();
                    if (SingletonMono<GameManager>.instance == null)
                    {
                        SingletonMono<GameManager>.instance = GameManagerObject.AddComponent<GameManager>();
                    }

                    if (Application.isPlaying)
                    {
                        DontDestroyOnLoad(GameManagerObject);
                    }
                }
                return SingletonMono<GameManager>.instance;
            }
        }
    }
}
