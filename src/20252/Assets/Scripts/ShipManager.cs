/*
 * Runs the ship round on the server. Space or an interaction calls DetermineShipState, which
 * spawns a ship with random true data and rolls against m_FakeShipChance. The truth is copied into
 * m_SpawnedShipData, and one field is swapped when the ship is fake. The shown values plus a Fake
 * or Truth state go to UIManager, and m_CurrentShipStatus syncs that state.
 */
using System.Collections.Generic;
using Mirror;
using UnityEngine;

public class ShipManager : NetworkBehaviour, IInteractable
{
    [Header("Temporary")]
    [SerializeField] Transform m_TemporarySpawnTransform;

    [Header("Ships")]
    [SerializeField] List<ShipHandler> m_Ships = new List<ShipHandler>();

    [Header("Current Ship")]
    [SerializeField] ShipHandler m_CurrentShip;

    [Header("System Ship Data")]
    [SerializeField] ShipData m_SpawnedShipData;

    [Header("Ship Status")]
    [SyncVar][SerializeField] ShipStatus m_CurrentShipStatus;
    [Range(0f, 1f)][SerializeField] float m_FakeShipChance;


    void Update()
    {
        if (!isServer) return;

        if (Input.GetKeyDown(KeyCode.Space))
        {
            DetermineShipState();
        }
    }

    /// <summary>
    /// Only the server may interact, so a client's InteractionManager never triggers a spawn.
    /// </summary>
    public bool CanInteract() => isServer;
    public void OnInteract() => DetermineShipState();

    public void DetermineShipState()
    {
        // Must run first, because GiveShipDatas reads m_CurrentShip, which this replaces on each
        // call; nothing here removes the previous ship.
        SpawnAShip();


        // Float Random.Range includes both ends. With a chance of 0.3, a roll of 0.25 fakes and a
        // roll of 0.3 does not; a chance of 0 never fakes.
        float randomValue = Random.Range(0f, 1f);

        if (randomValue < m_FakeShipChance) GiveShipDatas(true);
        else GiveShipDatas(false);
    }
    public void SpawnAShip()
    {
        // Only the first prefab in m_Ships is used, so the list must not be empty.
        ShipHandler tempShip = Instantiate(m_Ships[0]);
        NetworkServer.Spawn(tempShip.gameObject);
        m_CurrentShip = tempShip;

        m_CurrentShip.ShipDataController.InitializeShip();
        m_CurrentShip.gameObject.transform.position = m_TemporarySpawnTransform.position;
    }

    public void GiveShipDatas(bool _shipStatus)
    {
        ShipData originalShipData = m_CurrentShip.ShipDataController.ShipData;
        m_CurrentShipStatus = _shipStatus ? ShipStatus.Fake : ShipStatus.Truth;
        CreateRandomInfo(originalShipData, _shipStatus);
    }


    void CreateRandomInfo(ShipData _originalShipData, bool _shipStatus)
    {
        // Everything is copied first, so a truthful ship shows identical data and a fake one
        // differs in at most one field.
        m_SpawnedShipData.SetAllDatas(
            _originalShipData.TargetPoint,
            _originalShipData.CargoType,
            _originalShipData.ShipColor,
            _originalShipData.ShipFlag,
            _originalShipData.ShipImoId,
            _originalShipData.ShipBelongPort,
            _originalShipData.ShipType,
            _originalShipData.MaxCrewCount,
            _originalShipData.MaxShipWeight,
            _originalShipData.ShipDimensions
        );


        if (_shipStatus)
        {
            // The int overload excludes 4, so randomIndex is 0 to 3, selecting target, cargo,
            // color or flag.
            int randomIndex = Random.Range(0, 4);

            switch (randomIndex)
            {
                case 0:
                    m_SpawnedShipData.SetTargetPoint(GetRandomEnumValueExcept<Buoys>(_originalShipData.TargetPoint));
                    break;
                case 1:
                    m_SpawnedShipData.SetCargoType(GetRandomEnumValueExcept<CargoTypes>(_originalShipData.CargoType));
                    break;
                case 2:
                    m_SpawnedShipData.SetShipColor(GetRandomEnumValueExcept<ShipColors>(_originalShipData.ShipColor));
                    break;
                case 3:
                    m_SpawnedShipData.SetShipFlag(GetRandomEnumValueExcept<ShipFlag>(_originalShipData.ShipFlag));
                    break;
                case 5:
                    m_SpawnedShipData.SetShipPort(GetRandomEnumValueExcept<ShipPorts>(_originalShipData.ShipBelongPort));
                    break;
                case 6:
                    m_SpawnedShipData.SetShipType(GetRandomEnumValueExcept<ShipTypes>(_originalShipData.ShipType));
                    break;
            }
        }



        // Direct UI calls are not networked, so only this server instance's labels update.
        UIManager.Instance.SetShownShipText(
            m_SpawnedShipData.TargetPoint,
            m_SpawnedShipData.CargoType,
            m_SpawnedShipData.ShipColor,
            m_SpawnedShipData.ShipFlag,
            m_SpawnedShipData.ShipBelongPort,
            _shipStatus
        );
    }
    /// <summary>
    /// Drops the first match of exclude and picks uniformly from the rest: values A, B, C excluding
    /// B give A or C. A one-value enum leaves nothing and yields default.
    /// </summary>
    public T GetRandomEnumValueExcept<T>(T exclude) where T : struct, System.Enum
    {
        List<T> enumValues = new List<T>((T[])System.Enum.GetValues(typeof(T)));

        enumValues.Remove(exclude);

        if (enumValues.Count == 0)
        {
            return default;
        }

        int randomIndex = Random.Range(0, enumValues.Count);
        return enumValues[randomIndex];
    }
}
