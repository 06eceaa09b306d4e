/*
 * Keeps the server's players: each connection passed to OnServerAddPlayer gets a new Player
 * holding that connection, appended to PlayerList in arrival order.
 */
using System.Collections.Generic;
using Mirror;
using UnityEngine;

public class CustomNetworkManager : NetworkManager
{
    [Header("Players")]
    [SerializeField] List<Player> m_PlayerList = new List<Player>();


    public List<Player> PlayerList => m_PlayerList;


    public override void OnServerAddPlayer(NetworkConnectionToClient _conn)
    {
        Player player = new Player();
        player.PlayerNetworkDatas.PlayerConn = _conn;
        m_PlayerList.Add(player);
    }
}
