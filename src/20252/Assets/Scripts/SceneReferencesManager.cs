/*
 * Exposes the scene's spawn Transform through a static Instance set by the first copy to wake.
 */
using UnityEngine;
public class SceneReferencesManager : MonoBehaviour
{
    [Header("Spawn Transforms")]
    public Transform SpawnTransform;

    public static SceneReferencesManager Instance { get; private set; }

    void Awake()
    {
        if (Instance == null) { Instance = this; }
    }
    void OnDestroy()
    {
        Instance = null;
    }
}
