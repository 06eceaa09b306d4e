/*
 * Gives each player in the network manager's PlayerList a character. In a server instance the X
 * key calls SpawnCharacters, which instantiates the prefab once per player, spawns it with that
 * player's connection as owner and then links the player to it.
 */
using Mirror;
using UnityEngine;

public class CharacterSpawnManager : NetworkBehaviour
{
    [Header("Character Prefab")]
    [SerializeField] CharacterHandler m_CharacterHandler;

    [Header("Dependencies")]
    CustomNetworkManager m_NetworkManager;

    public static CharacterSpawnManager Instance { get; private set; }
    /// <summary>
    /// Caches the cast of Mirror's singleton. If the singleton is not a CustomNetworkManager, the
    /// cast gives null and is retried on the next access.
    /// </summary>
    CustomNetworkManager NetworkManager
    {
        get
        {
            if (m_NetworkManager != null) return m_NetworkManager;
            return m_NetworkManager = Mirror.NetworkManager.singleton as CustomNetworkManager;
        }
    }

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }
    void Start()
    {
        if (!isServer) return;
    }
    void Update()
    {
        if (!isServer) return;
        else
        {
            if (Input.GetKeyDown(KeyCode.X))
            {
                SpawnCharacters();
            }
        }
    }
    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void SpawnCharacters()
    {
        for (int i = 0; i < NetworkManager.PlayerList.Count; i++)
        {
            CharacterHandler tempCharacter = Instantiate(m_CharacterHandler);
            NetworkConnectionToClient conn = NetworkManager.PlayerList[i].PlayerNetworkDatas.PlayerConn;

            // Passing conn gives that client ownership of the character; each press of X spawns
            // another full set.
            NetworkServer.Spawn(tempCharacter.gameObject, conn);
            tempCharacter.SetOwnerPlayer(NetworkManager.PlayerList[i]);
        }
    }
}
