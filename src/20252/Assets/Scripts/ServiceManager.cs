/*
 * Ties the ServiceLocator to this object's life: services register in Awake and are reset on
 * destroy.
 */
using UnityEngine;
public class ServiceManager : MonoBehaviour
{
    void Awake()
    {
        RegisterServices();
    }

    void OnDestroy()
    {
        UnregisterServices();
    }

    void RegisterServices()
    {

    }

    void UnregisterServices()
    {
        ServiceLocator.ResetServices();
    }
}
