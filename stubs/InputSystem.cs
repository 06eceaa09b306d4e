// Stand-in for Unity's Input System package (UnityEngine.InputSystem): only the members that the scripts, the start and the tests call.
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public class PlayerInput : MonoBehaviour
    {
        public Dictionary<string, InputAction> actions = new Dictionary<string, InputAction>();
    }

    public class InputAction
    {
        // The host sets what the control holds now, and triggered for the frame the action fires in.
        public object value;
        public bool triggered;

        /// <summary>
        /// Mismatched type gives default; Unity throws.
        /// </summary>
        public T ReadValue<T>() where T : struct => value is T t ? t : default;
        public bool IsPressed() => value is true;
    }
}
