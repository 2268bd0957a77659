using UnityEngine;

namespace TordeZo
{
    /// <summary>
    /// A component singleton: the instance is found on, or added to, the GameManager object, which
    /// lives across scene loads.
    /// </summary>
    public class SingletonMono<T> : BaseMono where T : BaseMono
    {
        protected static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    var managerObject = GameObject.Find(FrameworkConst.GameManagerName);
                    if (managerObject == null)
                    {
                        managerObject = new GameObject(FrameworkConst.GameManagerName);
                    }
                    instance = managerObject.GetComponent<T>();
                    if (instance == null)
                    {
                        instance = managerObject.AddComponent<T>();
                    }
                    if (Application.isPlaying)
                    {
                        DontDestroyOnLoad(managerObject);
                    }
                }
                return instance;
            }
        }
    }
}
