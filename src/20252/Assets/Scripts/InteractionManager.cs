/*
 * Lets the player use the IInteractable the camera aims at. Each Update raycasts first, then calls
 * OnInteract if a target is held, Interact was triggered and CanInteract agrees.
 */
using UnityEngine;

public class InteractionManager : MonoBehaviour
{
    [Header("References")]
    [SerializeField] Camera m_MainCamera;

    [Header("Settings")]
    [SerializeField] float m_InteractionDistance;
    [SerializeField] LayerMask m_InteractionLayerMask;

    [Header("Dependencies")]
    InputManager m_InputManager;

    IInteractable m_CurrentInteractable;


    void Start()
    {
        // For objects loaded together, every Awake runs before any Start, so InputManager.Instance
        // is already set here.
        m_InputManager = InputManager.Instance;
    }
    void Update()
    {
        RayInteract();

        if (m_CurrentInteractable == null) return;

        if (m_InputManager.GetInteractInput())
        {
            if (!m_CurrentInteractable.CanInteract()) return;
            m_CurrentInteractable.OnInteract();
        }
    }

    /// <summary>
    /// Keeps the target while the ray hits that same object. A miss, a non-interactable hit or a
    /// different interactable clears it, and a new one is only taken on the next frame, so looking
    /// from a crate to a door gives crate, null, door.
    /// </summary>
    void RayInteract()
    {
        Ray ray = new Ray(m_MainCamera.transform.position, m_MainCamera.transform.forward);

        if (m_CurrentInteractable != null)
        {
            if (Physics.Raycast(ray, out RaycastHit newHit, m_InteractionDistance, m_InteractionLayerMask))
            {
                if (newHit.collider.TryGetComponent<IInteractable>(out IInteractable interactable))
                {
                    if (interactable != m_CurrentInteractable) m_CurrentInteractable = null;
                }
                else m_CurrentInteractable = null;
            }
            else m_CurrentInteractable = null;
        }
        else
        {
            if (!Physics.Raycast(ray, out RaycastHit hit, m_InteractionDistance, m_InteractionLayerMask)) return;
            if (!hit.collider.TryGetComponent<IInteractable>(out IInteractable managerInteractable)) return;

            m_CurrentInteractable = managerInteractable;
        }
    }
}
