// Stand-ins for engine types that only LuaBinder names: plain types so their wraps can register them (the engine is not here).
namespace UnityEngine
{
    public class TextMesh : Component { }
    public class ParticleSystem : Component { }
    public class Animation : Behaviour { }
    public class AnimationClip : Object { }
    public class TrackedReference { }
    public class AnimationState : TrackedReference { }
    /// <summary>
    /// These enums have no members in this stub, unlike Unity, where Space, for one, has World and
    /// Self.
    /// </summary>
    public enum AnimationBlendMode { }
    public enum QueueMode { }
    public enum PlayMode { }
    public enum WrapMode { }
    public enum Space { }
}

namespace UnityEngine.Experimental.Director
{
    public class DirectorPlayer : Behaviour { }
}

namespace UnityEngine.EventSystems
{
    public abstract class AbstractEventData { }
}

namespace UnityEngine.UI
{
    public class ToggleGroup : UnityEngine.EventSystems.UIBehaviour { }
    public class Dropdown : Selectable
    {
        public class DropdownEvent : UnityEngine.Events.UnityEvent<int> { }
    }
    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup { }
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class GridLayoutGroup : LayoutGroup { }
}
