/*
 * Singleton that fills two label sets from enum values. The system side shows a ship's true data,
 * and the shown side shows the possibly altered copy plus a Fake or Truth label. Its Awake also
 * hides and locks the cursor.
 */
using TMPro;
using UnityEngine;

public class UIManager : MonoBehaviour
{

    // system : left side
    public TMP_Text systemTargetBuoyTMP;
    public TMP_Text systemCargoTypeTMP;
    public TMP_Text systemShipColorTMP;
    public TMP_Text systemShipFlagTMP;
    public TMP_Text systemPortTMP;

    // shown : right side
    public TMP_Text shownTargetBuoyTMP;
    public TMP_Text shownCargoTypeTMP;
    public TMP_Text shownShipColorTMP;
    public TMP_Text shownShipFlagTMP;
    public TMP_Text shownPortTMP;

    public TMP_Text stateTMP;


    public static UIManager Instance { get; private set; }

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        // Runs in every copy, not just the one that becomes Instance, so the cursor is locked from
        // scene start.
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
    }
    void OnDestroy()
    {
        Instance = null;
    }

    public void SetSystemShipText(Buoys _targetBuoy, CargoTypes _cargoType, ShipColors _shipColor, ShipFlag _shipFlag, ShipPorts _shipBelongPort)
    {
        // Labels show enum member names through ToString; a value with no named member prints as
        // its number.
        systemTargetBuoyTMP.text = _targetBuoy.ToString();
        systemCargoTypeTMP.text = _cargoType.ToString();
        systemShipColorTMP.text = _shipColor.ToString();
        systemShipFlagTMP.text = _shipFlag.ToString();
        systemPortTMP.text = _shipBelongPort.ToString();
    }
    public void SetShownShipText(Buoys _targetBuoy, CargoTypes _cargoType, ShipColors _shipColor, ShipFlag _shipFlag, ShipPorts _shipBelongPort, bool _state)
    {
        shownTargetBuoyTMP.text = _targetBuoy.ToString();
        shownCargoTypeTMP.text = _cargoType.ToString();
        shownShipColorTMP.text = _shipColor.ToString();
        shownShipFlagTMP.text = _shipFlag.ToString();
        shownPortTMP.text = _shipBelongPort.ToString();

        // _state is true for a fake, matching the fake flag that ShipManager passes.
        stateTMP.text = _state ? "System : Fake" : "System : Truth";
    }
}
