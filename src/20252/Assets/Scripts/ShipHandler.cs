/*
 * Exposes the ShipDataController assigned to a ship's private serialized field.
 */
using UnityEngine;

public class ShipHandler : MonoBehaviour
{
    [Header("References")]
    [SerializeField] ShipDataController m_ShipDataController;


    public ShipDataController ShipDataController => m_ShipDataController;
}
