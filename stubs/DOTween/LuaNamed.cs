// Stand-ins for DOTween types that only LuaBinder names: plain types so their wraps can register them (DOTween is not here).
namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        internal override void Begin() { }
        internal override void Apply(float e) { }
    }
    public enum RotateMode { }
    public enum PathMode { }
    public enum PathType { }
    public enum ScrambleMode { }
}
