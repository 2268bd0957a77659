// Stand-in for DOTween's DG.Tweening.Core.Surrogates wrappers (DOTween is not here): plain structs holding a value.
using UnityEngine;

namespace DG.Tweening.Core.Surrogates
{
    public struct Vector2Wrapper
    {
        public Vector2 value;
    }

    public struct Vector3Wrapper
    {
        public Vector3 value;
    }

    public struct Vector4Wrapper
    {
        public Vector4 value;
    }

    public struct QuaternionWrapper
    {
        public Quaternion value;
    }

    public struct ColorWrapper
    {
        public Color value;
    }
}
