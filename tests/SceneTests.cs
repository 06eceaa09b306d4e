/*
 * xUnit tests drive the example scene through Scene.Load, Scene.Frame and the host, then check
 * spawned objects, UI text, cursor state, input reading and ShipManager's random flag choice.
 * Scene and NetworkServer state is static, so each test depends on Dispose destroying the last
 * scene, which clears the spawned list and deactivates the server.
 */
using System;
using System.Linq;
using Mirror;
using UnityEngine;
using Xunit;

// Each test loads the start's scene and destroys it after; tests in one class run one after another.
public class SceneTests : IDisposable
{
    public void Dispose() => Scene.Destroy();

    /// <summary>
    /// Starts the host after Load, as Scene.Main does; tests that skip this keep the server
    /// inactive.
    /// </summary>
    static void LoadAndHost(float _fakeShipChance = 0.5f)
    {
        Scene.Load(_fakeShipChance);
        NetworkManager.singleton.StartHost();
    }

    /// <summary>
    /// The test expects chance 0 to leave all five shown texts equal to the system ones with state
    /// Truth, and chance 1 to make exactly one differ with state Fake.
    /// </summary>
    [Theory]
    [InlineData(0f, 0, "System : Truth")]
    [InlineData(1f, 1, "System : Fake")]
    public void SpaceSpawnsAShipAndShowsItsDataTrueOrFake(float _fakeShipChance, int _fakeFields, string _state)
    {
        // Cursor.visible is static and may be left false by an earlier test, so it is reset to
        // make the later assertion meaningful.
        Cursor.visible = true;
        LoadAndHost(_fakeShipChance);
        Scene.Frame("Space");

        GameObject ship = NetworkServer.spawned.Single();
        ShipData data = ship.GetComponent<ShipHandler>().ShipDataController.ShipData;
        UIManager ui = UIManager.Instance;
        string[] left = { ui.systemTargetBuoyTMP.text, ui.systemCargoTypeTMP.text, ui.systemShipColorTMP.text, ui.systemShipFlagTMP.text, ui.systemPortTMP.text };
        string[] right = { ui.shownTargetBuoyTMP.text, ui.shownCargoTypeTMP.text, ui.shownShipColorTMP.text, ui.shownShipFlagTMP.text, ui.shownPortTMP.text };
        Assert.Same(ship, data.gameObject);
        Assert.Equal(SceneReferencesManager.Instance.SpawnTransform.position, ship.transform.position);
        Assert.Equal(new[] { data.TargetPoint.ToString(), data.CargoType.ToString(), data.ShipColor.ToString(), data.ShipFlag.ToString(), data.ShipBelongPort.ToString() }, left);
        Assert.Equal(_fakeFields, left.Zip(right).Count(p => p.First != p.Second));
        Assert.Equal(_state, ui.stateTMP.text);
        Assert.False(Cursor.visible);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
    }

    [Fact]
    public void InteractCallsAShipOnlyWhileLookingAtTheConsole()
    {
        LoadAndHost();
        // Facing the console, this E spawns the one ship; after the turn the ray misses and no
        // second ship appears.
        Scene.Frame("E");
        Assert.Single(NetworkServer.spawned);

        Scene.Frame("turn");
        Scene.Frame("E");
        Assert.Single(NetworkServer.spawned);
    }

    [Fact]
    public void JoinedPlayersGetACharacterEach()
    {
        LoadAndHost();
        Scene.Frame("join");
        Scene.Frame("X");

        CharacterHandler[] characters = NetworkServer.spawned.Select(s => s.GetComponent<CharacterHandler>()).ToArray();
        // The host is connection 0 and the joined client 1; X spawns one character per player,
        // owned by that player's connection.
        Assert.Equal(new[] { 0, 1 }, characters.Select(c => c.connectionToClient.connectionId));
        Assert.All(characters, c => Assert.Same(c.connectionToClient, c.OwnerPlayer.PlayerNetworkDatas.PlayerConn));
    }

    [Fact]
    public void WithoutAHostNothingSpawns()
    {
        // Without StartHost, NetworkServer.active stays false, so neither X nor Space spawns
        // anything.
        Scene.Load();
        Scene.Frame("X");
        Scene.Frame("Space");
        Assert.Empty(NetworkServer.spawned);
    }

    [Fact]
    public void InputManagerReadsMoveAndSprint()
    {
        Scene.Load();
        InputManager input = InputManager.Instance;
        input.playerInput.actions["Move"].value = new Vector2(1, -1);
        input.playerInput.actions["Sprint"].value = true;
        Scene.Frame();

        Assert.Equal(new Vector2(1, -1), input.GetMoveInput());
        Assert.True(input.GetSprintInput());
    }

    [Fact]
    public void RandomEnumValueExceptNeverReturnsTheExcludedValue()
    {
        Scene.Load();
        ShipManager shipManager = UnityEngine.Object.FindObjectsOfType<ShipManager>().Single();
        foreach (ShipFlag flag in Enum.GetValues<ShipFlag>())
        {
            for (int i = 0; i < 30; i++) Assert.NotEqual(flag, shipManager.GetRandomEnumValueExcept(flag));
        }
    }
}
