// Stand-in for the Unity engine's AudioClip and its PCM callback types (the engine is not here).
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);

        public delegate void PCMSetPositionCallback(int position);
    }
}
