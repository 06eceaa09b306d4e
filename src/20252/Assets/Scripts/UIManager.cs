using TMPro;
using UnityEngine;

public class UIManager : MonoBehaviour
{

    // system : left side
    public TMP_Text a0; // target buoy
    public TMP_Text a1; // cargo type
    public TMP_Text a2; // ship color
    public TMP_Text a3; // ship flag
    public TMP_Text a4; // port

    // shown : right side
    public TMP_Text b0; // target buoy
    public TMP_Text b1; // cargo type
    public TMP_Text b2; // ship color
    public TMP_Text b3; // ship flag
    public TMP_Text b4; // port

    public TMP_Text stateTMP;


    public static UIManager Instance { get; private set; }

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
    }
    void OnDestroy()
    {
        Instance = null;
    }

    public void SetSystemShipText(Buoys _targetBuoy, CargoTypes _cargoType, ShipColors _shipColor, ShipFlag _shipFlag, ShipPorts _shipBelongPort)
    {
        a0.text = _targetBuoy.ToString();
        a1.text = _cargoType.ToString();
        a2.text = _shipColor.ToString();
        a3.text = _shipFlag.ToString();
        a4.text = _shipBelongPort.ToString();
    }
    public void SetShownShipText(Buoys _targetBuoy, CargoTypes _cargoType, ShipColors _shipColor, ShipFlag _shipFlag, ShipPorts _shipBelongPort, bool _state)
    {
        b0.text = _targetBuoy.ToString();
        b1.text = _cargoType.ToString();
        b2.text = _shipColor.ToString();
        b3.text = _shipFlag.ToString();
        b4.text = _shipBelongPort.ToString();

        stateTMP.text = _state ? "System : Fake" : "System : Truth";
    }
}
