// Stand-in for the Unity engine's Animator: it holds the parameters the code sets, nothing moves (the engine is not here).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Experimental.Director.DirectorPlayer
    {
        // Run-time state, not copied by Instantiate.
        private sealed class Parameters : Dictionary<string, object>
        {
        }

        private readonly Parameters parameters = new Parameters();

        public float speed { get; set; } = 1f;

        public void PlayInFixedTime(string stateName, int layer, float fixedTime)
        {
        }

        // Ready once on an active object.
        public bool isInitialized
        {
            get { return isActiveAndEnabled; }
        }

        // A trigger stays set until an animation would consume it, which none does here.
        public void SetTrigger(string name)
        {
            parameters[name] = true;
        }

        public bool GetBool(string name)
        {
            return parameters.TryGetValue(name, out object v) && v is bool b && b;
        }

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public float GetFloat(string name)
        {
            return parameters.TryGetValue(name, out object v) && v is float f ? f : 0f;
        }

        public void SetFloat(string name, float value)
        {
            parameters[name] = value;
        }

        public void Stop()
        {
        }
    }
}
