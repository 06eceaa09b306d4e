/*
 * Wraps the scene's PlayerInput as a static Instance: Start fetches the Move, Sprint and Interact
 * actions by name, and the getters poll them.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class InputManager : MonoBehaviour
{
    public PlayerInput playerInput;

    public InputAction m_MoveAction;
    public InputAction m_SprintAction;
    public InputAction jumpAction;
    public InputAction flashlightAction;
    public InputAction zoomAction;
    public InputAction tabAction;
    public InputAction m_InteractAction;
    public static InputManager Instance { get; private set; }

    void Awake()
    {
        if (Instance == null) { Instance = this; }
    }
    void OnDestroy()
    {
        Instance = null;
    }
    void Start()
    {
        InitializeInputs();
    }

    void InitializeInputs()
    {
        // Names must match the action asset, and these fields stay unset until Start runs, so the
        // getters must not be called before it.
        m_MoveAction = playerInput.actions["Move"];
        m_SprintAction = playerInput.actions["Sprint"];
        m_InteractAction = playerInput.actions["Interact"];
    }


    public Vector2 GetMoveInput() => m_MoveAction.ReadValue<Vector2>();
    public bool GetSprintInput() => m_SprintAction.IsPressed();
    /// <summary>
    /// triggered holds only for the frame the action fired, so callers should poll it every Update.
    /// </summary>
    public bool GetInteractInput() => m_InteractAction.triggered;
}
