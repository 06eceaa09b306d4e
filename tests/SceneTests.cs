using System;
using System.Linq;
using Mirror;
using UnityEngine;
using Xunit;

// Each test loads the start's scene and destroys it after; tests in one class run one after another.
public class SceneTests : IDisposable
{
    public void Dispose() => Scene.Destroy();

    [Fact]
    public void SpaceSpawnsAShipAndShowsItsData()
    {
        Scene.Load();
        NetworkManager.singleton.StartHost();
        Scene.Frame("Space");

        ShipData data = NetworkServer.spawned.Single().GetComponent<ShipHandler>().ShipDataController.ShipData;
        UIManager ui = UIManager.Instance;
        Assert.Equal(new[] { data.TargetPoint.ToString(), data.CargoType.ToString(), data.ShipColor.ToString(), data.ShipFlag.ToString(), data.ShipBelongPort.ToString() },
            new[] { ui.a0.text, ui.a1.text, ui.a2.text, ui.a3.text, ui.a4.text });
        Assert.Contains(ui.stateTMP.text, new[] { "System : Truth", "System : Fake" });
    }
}
