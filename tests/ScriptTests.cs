/*
 * Drives each script through Engine.Spawn or SendMessage and checks the transforms or texture
 * offset it leaves behind. Spawn clears the static Object.Instantiated list before Start, and
 * Engine.Hurdles reads that list back in spawn order.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the tests share static state.
public class ScriptTests
{
    [Fact]
    public void SpawnAround1StartSpawnsAlongWorldZOnTheRing()
    {
        // Height 4, radius 0.5 and gap 1 are expected to give z of -2, -1, 0 and 1. That is a
        // start at minus half the height, one gap apart, with 2 left out. Each point lies 0.5 from
        // the z-axis, so x²+y² is 0.25.
        Engine.Spawn<SpawnAround1>(0, 0, 0, 4, 0.5f, 1);
        var hurdles = Engine.Hurdles();
        Assert.Equal(new[] { -2f, -1, 0, 1 }, hurdles.Select(h => h.position.z));
        Assert.All(hurdles, h => Assert.Equal(0.25f, h.position.x * h.position.x + h.position.y * h.position.y, 4));
        Assert.All(hurdles, h => Assert.Null(h.parent));
    }

    [Fact]
    public void SpawnAroundLocalPosStartSpawnsChildrenAlongLocalY()
    {
        var spawner = Engine.Spawn<SpawnAroundLocalPos>(1, 2, 3, 3, 2, 1);
        var hurdles = Engine.Hurdles();
        // Height 3 and gap 1 give -1.5, -0.5 and 0.5 along local y. Radius 2 makes x²+z² equal 4.
        Assert.Equal(new[] { -1.5f, -0.5f, 0.5f }, hurdles.Select(h => h.localPosition.y));
        Assert.All(hurdles, h => Assert.Equal(4f, h.localPosition.x * h.localPosition.x + h.localPosition.z * h.localPosition.z, 4));
        Assert.All(hurdles, h => Assert.Same(spawner.transform, h.parent));
    }

    [Fact]
    public void SpawnPrefabPlacesByAngle()
    {
        var center = new Vector3(1, 2, 3);
        var prefab = new GameObject();
        var local = Engine.Spawn<SpawnAroundLocalPos>(0, 0, 0, 0, 1, 1);
        // This second Spawn clears the list again. With height 0, Start is expected to add
        // nothing, so t[0] to t[3] are the four SpawnPrefab calls in call order.
        var world = Engine.Spawn<SpawnAround1>(0, 0, 0, 0, 1, 1);
        world.SpawnPrefab(prefab, center, 0);
        world.SpawnPrefab(prefab, center, 90);
        local.SpawnPrefab(prefab, center, 0);
        local.SpawnPrefab(prefab, center, 90);
        var t = Engine.Hurdles();
        // At angle 0 the world version lands one unit above center along y with identity rotation.
        // At 90 it lands at +x, turned a quarter about -z.
        Assert.Equal("(1.00, 3.00, 3.00) (0.00, 0.00, 0.00, 1.00)", $"{t[0].position} {t[0].rotation}");
        Assert.Equal("(2.00, 2.00, 3.00) (0.00, 0.00, -0.71, 0.71)", $"{t[1].position} {t[1].rotation}");
        Assert.Equal("(1.00, 2.00, 4.00) (2.00, 2.00, 3.00)", $"{t[2].localPosition} {t[3].localPosition}");
    }

    [Fact]
    public void WaterTextureMoveUpdateScrollsTheOffset()
    {
        var water = new GameObject().AddComponent<WaterTextureMove>();
        water.rend = water.gameObject.AddComponent<Renderer>();
        // At time 10 the expected offset is (1, 0), so it moves along x only.
        Time.time = 10;
        water.gameObject.SendMessage("Update");
        Assert.Equal("(1.00, 0.00)", water.rend.material.GetTextureOffset("_MainTex").ToString());
    }
}
