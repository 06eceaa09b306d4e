/*
 * Serializable player record whose network data holds the connection the player came in on.
 */
using Mirror;

[System.Serializable]
public class Player
{
    public PlayerNetworkDatas PlayerNetworkDatas = new PlayerNetworkDatas();
}

[System.Serializable]
public class PlayerNetworkDatas
{
    public NetworkConnectionToClient PlayerConn;
}
