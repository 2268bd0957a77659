using System;
using UnityEngine;

namespace TordeZo
{
    /// <summary>
    /// Loads files by path, locally or from the web.
    /// </summary>
    public interface ILoader
    {
        void Load(string path, Action<WWW> callback = null, bool ignoreError = false);
        bool IsLoading(string path);
    }
}
