// Stand-in for Mirror networking: the host's server in one process, no transport; only the members that the scripts, the start and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Mirror
{
    /// <summary>
    /// Marks nothing here; Mirror syncs such fields from server to clients.
    /// </summary>
    public class SyncVarAttribute : Attribute { }

    public class NetworkConnectionToClient
    {
        public readonly int connectionId;
        public NetworkConnectionToClient(int _connectionId) => connectionId = _connectionId;
    }

    public class NetworkBehaviour : MonoBehaviour
    {
        public bool isServer => NetworkServer.active;
        public NetworkConnectionToClient connectionToClient { get; internal set; }
    }

    public static class NetworkServer
    {
        public static bool active;
        public static readonly List<GameObject> spawned = new List<GameObject>();

        public static void Spawn(GameObject _object, NetworkConnectionToClient _owner = null)
        {
            spawned.Add(_object);
            foreach (NetworkBehaviour behaviour in _object.m_Components.OfType<NetworkBehaviour>()) behaviour.connectionToClient = _owner;
        }
    }

    public class NetworkManager : MonoBehaviour
    {
        public static NetworkManager singleton { get; private set; }
        int m_NextConnectionId;

        public virtual void Awake() => singleton = this;
        public virtual void OnDestroy()
        {
            NetworkServer.active = false;
            NetworkServer.spawned.Clear();
        }

        public void StartHost()
        {
            NetworkServer.active = true;
            ConnectClient();
        }
        // A client connects; the host's own client is connection 0.
        public void ConnectClient() => OnServerAddPlayer(new NetworkConnectionToClient(m_NextConnectionId++));

        /// <summary>
        /// Empty here; Mirror's base method instead instantiates the player prefab and adds it for
        /// the connection.
        /// </summary>
        public virtual void OnServerAddPlayer(NetworkConnectionToClient _conn) { }
    }
}
