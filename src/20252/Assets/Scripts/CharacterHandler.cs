/*
 * Holds the Player that owns a character; SetOwnerPlayer replaces it and OwnerPlayer reads it
 * back.
 */
using Mirror;
using UnityEngine;

public class CharacterHandler : NetworkBehaviour
{
    [Header("Owner")]
    [SerializeField] Player m_OwnerPlayer;


    public Player OwnerPlayer => m_OwnerPlayer;


    public void SetOwnerPlayer(Player _player)
    {
        m_OwnerPlayer = _player;
    }
}
