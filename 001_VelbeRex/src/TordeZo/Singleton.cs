/*
 * Gives each type argument T one shared instance, created with new T() the first time Instance is
 * read and returned on every later read.
 */
using UnityEngine;

namespace TordeZo
{
    public class Singleton<T> where T : new()
    {
        static T _instance = default(T);
        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new T();
                }

                return _instance;
            }
        }
    }
}
