// The start: does the engine's part. It loads the scene as the editor holds it, starts the host
// and runs a frame for each typed line: Space, X, E, join, turn; quit or the end of input destroys the scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mirror;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using Object = UnityEngine.Object;

public static class Scene
{
    /// <summary>
    /// The interaction mask is built from this layer as 1 &lt;&lt; 6 = 64, so only objects on it,
    /// such as the console, can be interacted with.
    /// </summary>
    const int k_InteractionLayer = 6;
    /// <summary>
    /// HashSet.Add is true only the first time, so Frame sends Start once per object; Destroy
    /// empties it for the next Load.
    /// </summary>
    static readonly HashSet<GameObject> s_Started = new HashSet<GameObject>();
    static Transform s_CameraTransform;
    static InputAction s_InteractAction;

    /// <summary>
    /// Load has to come before StartHost, which goes through NetworkManager.singleton, set only
    /// when Load sends Awake. The loop ends on "quit" or at end of input.
    /// </summary>
    public static void Main()
    {
        Load();
        NetworkManager.singleton.StartHost();
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Frame(line.Trim());
            Console.WriteLine(Report());
        }
        Destroy();
    }

    /// <summary>
    /// Fields are wired through Set before Awake is sent to every object at the end, so each Awake
    /// already sees its references.
    /// </summary>
    public static void Load(float _fakeShipChance = 0.5f)
    {
        new GameObject("Network Manager").AddComponent<CustomNetworkManager>();
        new GameObject("Services").AddComponent<ServiceManager>();
        Transform spawnTransform = new GameObject("Ship Spawn Point").transform;
        spawnTransform.position = new Vector3(0, 0, 100);
        new GameObject("Scene References").AddComponent<SceneReferencesManager>().SpawnTransform = spawnTransform;

        GameObject input = new GameObject("Input Manager");
        PlayerInput playerInput = input.AddComponent<PlayerInput>();
        foreach (string action in new[] { "Move", "Sprint", "Interact" }) playerInput.actions[action] = new InputAction();
        s_InteractAction = playerInput.actions["Interact"];
        input.AddComponent<InputManager>().playerInput = playerInput;

        UIManager ui = new GameObject("UI").AddComponent<UIManager>();
        // GetFields() without flags returns only public fields; each TMP_Text one gets its own
        // object, named after the field, whose text Report reads.
        foreach (FieldInfo field in typeof(UIManager).GetFields().Where(f => f.FieldType == typeof(TMP_Text)))
        {
            field.SetValue(ui, new GameObject(field.Name).AddComponent<TMP_Text>());
        }

        GameObject ship = new GameObject("Ship");
        ShipHandler shipHandler = ship.AddComponent<ShipHandler>();
        ShipDataController shipDataController = ship.AddComponent<ShipDataController>();
        Set(shipHandler, "m_ShipDataController", shipDataController);
        Set(shipDataController, "m_ShipData", ship.AddComponent<ShipData>());

        // The camera starts at the origin facing +z, so this console with collider radius 0.5 is
        // hit at 2 - 0.5 = 1.5, within the distance of 3.
        GameObject console = new GameObject("Ship Console") { layer = k_InteractionLayer };
        console.transform.position = new Vector3(0, 0, 2);
        console.AddComponent<Collider>();
        ShipManager shipManager = console.AddComponent<ShipManager>();
        Set(shipManager, "m_TemporarySpawnTransform", spawnTransform);
        Set(shipManager, "m_Ships", new List<ShipHandler> { shipHandler });
        Set(shipManager, "m_SpawnedShipData", console.AddComponent<ShipData>());
        Set(shipManager, "m_FakeShipChance", _fakeShipChance);

        Set(new GameObject("Character Spawn Manager").AddComponent<CharacterSpawnManager>(), "m_CharacterHandler", new GameObject("Character").AddComponent<CharacterHandler>());

        Camera camera = new GameObject("Main Camera").AddComponent<Camera>();
        s_CameraTransform = camera.transform;
        InteractionManager interactionManager = new GameObject("Interaction Manager").AddComponent<InteractionManager>();
        Set(interactionManager, "m_MainCamera", camera);
        Set(interactionManager, "m_InteractionDistance", 3f);
        Set(interactionManager, "m_InteractionLayerMask", new LayerMask { value = 1 << k_InteractionLayer });

        foreach (GameObject gameObject in Object.FindObjectsOfType<GameObject>()) gameObject.SendMessage("Awake");
    }

    /// <summary>
    /// Input set from the line lasts only this frame: it is cleared after Update, so a key or
    /// interaction counts once.
    /// </summary>
    public static void Frame(string _line = "")
    {
        // Enum.TryParse also accepts numeric strings, so "1" presses X too.
        if (Enum.TryParse(_line, out KeyCode key)) Input.keysDown.Add(key);
        s_InteractAction.triggered = _line == "E";
        if (_line == "join") NetworkManager.singleton.ConnectClient();
        // Negating z toggles forward between (0, 0, 1) and (0, 0, -1), the latter facing away from
        // the console.
        if (_line == "turn") s_CameraTransform.forward = new Vector3(0, 0, -s_CameraTransform.forward.z);

        // The list is taken before Start and Update, so objects created during them are first
        // started and updated in the next frame.
        GameObject[] gameObjects = Object.FindObjectsOfType<GameObject>();
        foreach (GameObject gameObject in gameObjects.Where(s_Started.Add)) gameObject.SendMessage("Start");
        foreach (GameObject gameObject in gameObjects) gameObject.SendMessage("Update");

        Input.keysDown.Clear();
        s_InteractAction.triggered = false;
    }

    /// <summary>
    /// The network manager's OnDestroy deactivates the server and empties NetworkServer.spawned;
    /// clearing s_Started lets a later Load start everything afresh.
    /// </summary>
    public static void Destroy()
    {
        foreach (GameObject gameObject in Object.FindObjectsOfType<GameObject>()) Object.Destroy(gameObject);
        s_Started.Clear();
    }

    /// <summary>
    /// An object with no owning connection is listed with owner "server".
    /// </summary>
    static string Report()
    {
        UIManager ui = UIManager.Instance;
        return $"left : {ui.systemTargetBuoyTMP.text} {ui.systemCargoTypeTMP.text} {ui.systemShipColorTMP.text} {ui.systemShipFlagTMP.text} {ui.systemPortTMP.text}\n" +
            $"right: {ui.shownTargetBuoyTMP.text} {ui.shownCargoTypeTMP.text} {ui.shownShipColorTMP.text} {ui.shownShipFlagTMP.text} {ui.shownPortTMP.text}\n" +
            $"state: {ui.stateTMP.text}\nspawned: " +
            string.Join(", ", NetworkServer.spawned.Select(s => $"{s.name} (owner {s.GetComponent<NetworkBehaviour>().connectionToClient?.connectionId.ToString() ?? "server"})"));
    }

    /// <summary>
    /// Private fields declared on a base class are not found, and an unknown name makes GetField
    /// return null, so SetValue throws.
    /// </summary>
    static void Set(object _target, string _field, object _value) =>
        _target.GetType().GetField(_field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_target, _value);
}
