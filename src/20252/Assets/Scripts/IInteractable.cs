/// <summary>
/// Two-method contract: CanInteract answers whether interaction may happen, and OnInteract carries
/// it out.
/// </summary>
public interface IInteractable
{
    bool CanInteract();
    void OnInteract();
}
