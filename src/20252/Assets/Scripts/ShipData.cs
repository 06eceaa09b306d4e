/*
 * Holds one ship's descriptive data as Mirror SyncVars, so values set on the server reach clients.
 * Read-only properties expose each field. InitShipDatas fills the six randomized identity fields,
 * SetAllDatas copies all ten, and the single setters change one field each; ShipManager uses them
 * to build a copy that differs in one value.
 */
using Mirror;
using UnityEngine;

[System.Serializable]
public class ShipData : NetworkBehaviour
{
    [Header("Datas")]

    [Space(2)]
    [Header("Datas Will Setted In Runtime")]
    [SyncVar][SerializeField] Buoys m_TargetPoint;
    [SyncVar][SerializeField] CargoTypes m_CargoType;
    [SyncVar][SerializeField] ShipColors m_ShipColor;
    [SyncVar][SerializeField] ShipFlag m_ShipFlag;

    [Space(1)]
    [Header("Identity From Country")]
    [SyncVar][SerializeField] int m_ShipImoId;
    [SyncVar][SerializeField] ShipPorts m_ShipBelongPort;

    [Space(1)]
    [Header("Datas Setted")]
    [SyncVar][SerializeField] ShipTypes m_ShipType;
    [SyncVar][SerializeField] int m_MaxShipWeight;
    [SyncVar][SerializeField] int m_MaxCrewCount;
    [Tooltip("X Length, Y Width")]
    [SyncVar][SerializeField] Vector2 m_ShipDimensions;


    public Buoys TargetPoint => m_TargetPoint;
    public CargoTypes CargoType => m_CargoType;
    public ShipColors ShipColor => m_ShipColor;
    public ShipFlag ShipFlag => m_ShipFlag;
    public int ShipImoId => m_ShipImoId;
    public ShipPorts ShipBelongPort => m_ShipBelongPort;
    public ShipTypes ShipType => m_ShipType;
    public int MaxCrewCount => m_MaxCrewCount;
    public int MaxShipWeight => m_MaxShipWeight;
    public Vector2 ShipDimensions => m_ShipDimensions;


    /// <summary>
    /// Leaves type, weight, crew count and dimensions untouched. The port comes before the IMO id
    /// here, the reverse of SetAllDatas, so positional calls must follow each signature.
    /// </summary>
    public void InitShipDatas(Buoys _targetBuoy, CargoTypes _cargoType, ShipColors _shipColor, ShipFlag _shipFlag, ShipPorts _shipBelongPort, int _shipImoId)
    {
        m_TargetPoint = _targetBuoy;
        m_CargoType = _cargoType;
        m_ShipColor = _shipColor;
        m_ShipFlag = _shipFlag;
        m_ShipImoId = _shipImoId;
        m_ShipBelongPort = _shipBelongPort;
    }
    /// <summary>
    /// Overwrites every field, so a copy made from another ShipData starts identical and later
    /// setters can alter single values.
    /// </summary>
    public void SetAllDatas(
        Buoys _targetBuoy,
        CargoTypes _cargoType,
        ShipColors _shipColor,
        ShipFlag _shipFlag,
        int _shipImoId,
        ShipPorts _shipBelongPort,

        ShipTypes _shipType,
        int _crewCount,
        int _shipWeight,
        Vector2 _shipDimensions
    )
    {
        m_TargetPoint = _targetBuoy;
        m_CargoType = _cargoType;
        m_ShipColor = _shipColor;
        m_ShipFlag = _shipFlag;
        m_ShipImoId = _shipImoId;
        m_ShipBelongPort = _shipBelongPort;

        m_ShipType = _shipType;
        // _crewCount feeds MaxCrewCount and _shipWeight feeds MaxShipWeight; the parameters list
        // crew before weight, while the fields declare weight first.
        m_MaxCrewCount = _crewCount;
        m_MaxShipWeight = _shipWeight;
        m_ShipDimensions = _shipDimensions;
    }
    /// <summary>
    /// Each setter writes one SyncVar, so only that field's change is sent to clients.
    /// </summary>
    public void SetTargetPoint(Buoys _targetBuoy)
    {
        m_TargetPoint = _targetBuoy;
    }
    public void SetCargoType(CargoTypes _cargoType)
    {
        m_CargoType = _cargoType;
    }
    public void SetShipColor(ShipColors _shipColor)
    {
        m_ShipColor = _shipColor;
    }
    public void SetShipFlag(ShipFlag _flag)
    {
        m_ShipFlag = _flag;
    }
    public void SetImoId(int _id)
    {
        m_ShipImoId = _id;
    }
    public void SetShipPort(ShipPorts _port)
    {
        m_ShipBelongPort = _port;
    }
    public void SetShipType(ShipTypes _shipType)
    {
        m_ShipType = _shipType;
    }
    public void SetCrewCount(int _count)
    {
        m_MaxCrewCount = _count;
    }
    public void SetShipWeight(int _weight)
    {
        m_MaxShipWeight = _weight;
    }
    public void SetShipDimensions(Vector2 _dimension)
    {
        m_ShipDimensions = _dimension;
    }
}
