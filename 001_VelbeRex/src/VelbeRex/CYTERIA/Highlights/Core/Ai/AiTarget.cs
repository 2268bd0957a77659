using System.Collections.Generic;
using TordeZo;
using UnityEngine;

namespace VelbeRex.CYTERIA.Highlights.Core.Ai
{
    /// <summary>
    /// What an AiController follows: a position, the clock it is timed by and named animator
    /// parameters ("Action", "Mirror", "ActionDeltaTime", "Speed"). WaypointTracker writes it each
    /// frame; an unset parameter reads as null, false or 0.
    /// </summary>
    public class AiTarget
    {
        private readonly Dictionary<string, string> _strings = new Dictionary<string, string>();
        private readonly Dictionary<string, bool> _bools = new Dictionary<string, bool>();
        private readonly Dictionary<string, float> _floats = new Dictionary<string, float>();

        /// <summary>
        /// 时钟
        /// </summary>
        public IClock clock { get; set; }

        /// <summary>
        /// 目标位置
        /// </summary>
        public Vector3 position { get; set; }

        public void SetString(string name, string value)
        {
            _strings[name] = value;
        }

        public string GetString(string name)
        {
            string value;
            return _strings.TryGetValue(name, out value) ? value : null;
        }

        public void SetBool(string name, bool value)
        {
            _bools[name] = value;
        }

        public bool GetBool(string name)
        {
            bool value;
            return _bools.TryGetValue(name, out value) && value;
        }

        public void SetFloat(string name, float value)
        {
            _floats[name] = value;
        }

        public float GetFloat(string name)
        {
            float value;
            return _floats.TryGetValue(name, out value) ? value : 0f;
        }
    }
}
