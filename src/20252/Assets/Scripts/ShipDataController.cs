/*
 * Randomizes a ship's ShipData and shows the resulting true values in the UI's system panel.
 */
using System;
using UnityEngine;

public class ShipDataController : MonoBehaviour
{
    [SerializeField] ShipData m_ShipData;


    public ShipData ShipData => m_ShipData;


    public void InitializeShip()
    {
        m_ShipData.InitShipDatas(
            GetRandomEnumValue<Buoys>(),
            GetRandomEnumValue<CargoTypes>(),
            GetRandomEnumValue<ShipColors>(),
            GetRandomEnumValue<ShipFlag>(),
            GetRandomEnumValue<ShipPorts>(),
            0
        );

        // The panel mirrors the stored values, except the IMO id.
        UIManager.Instance.SetSystemShipText(m_ShipData.TargetPoint, m_ShipData.CargoType, m_ShipData.ShipColor, m_ShipData.ShipFlag, m_ShipData.ShipBelongPort);
    }

    void LetPrepareShip()
    {

    }

    public T GetRandomEnumValue<T>() where T : Enum
    {
        Array array = Enum.GetValues(typeof(T));
        // The int overload excludes the max, so for a five-value enum idx is 0 to 4 and every
        // value can come up.
        int idx = UnityEngine.Random.Range(0, array.Length);
        return (T)array.GetValue(idx);
    }
}
