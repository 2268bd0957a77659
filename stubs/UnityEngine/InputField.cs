// Stand-in for the Unity engine's UI InputField and its OnValidateInput callback type (the engine is not here).
namespace UnityEngine.UI
{
    public class InputField : UnityEngine.EventSystems.UIBehaviour
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
    }
}
