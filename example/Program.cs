// Plays the engine's part: makes the objects, sets their inspector fields, sends Start and Update.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Every argument after the first goes through float.Parse. A value that is not a number throws
// FormatException, and the parse follows the current culture's decimal separator.
var v = args.Skip(1).Select(float.Parse).ToArray();
switch (args.FirstOrDefault())
{
    case "spawn":
        // For spawn and local, v must hold at least six values: X Y Z HEIGHT RADIUS GAP. Fewer
        // throw IndexOutOfRangeException inside Spawn.
        Engine.Spawn<SpawnAround1>(v);
        foreach (var h in Engine.Hurdles()) Console.WriteLine($"{h.position} {h.rotation}");
        break;
    case "local":
        Engine.Spawn<SpawnAroundLocalPos>(v);
        foreach (var h in Engine.Hurdles()) Console.WriteLine($"{h.localPosition} {h.localRotation}");
        break;
    case "water":
        var water = new GameObject().AddComponent<WaterTextureMove>();
        // Nothing fills inspector fields here, so rend is set by hand to a Renderer on the same
        // object.
        water.rend = water.gameObject.AddComponent<Renderer>();
        foreach (var t in v)
        {
            // The time is set before each Update, so each printed offset belongs to that time.
            Time.time = t;
            water.gameObject.SendMessage("Update");
            Console.WriteLine(water.rend.material.GetTextureOffset("_MainTex"));
        }
        break;
    default:
        Console.WriteLine("spawn|local X Y Z HEIGHT RADIUS GAP | water T...");
        break;
}

public static class Engine
{
    public static T Spawn<T>(params float[] v) where T : MonoBehaviour, new()
    {
        var spawner = new GameObject();
        // The stub keeps position and localPosition apart. The spawner has no parent, so both take
        // the same value.
        spawner.transform.position = spawner.transform.localPosition = new(v[0], v[1], v[2]);
        // Only the mesh's bounds height (y) is given, from v[3].
        spawner.AddComponent<MeshFilter>().mesh.bounds.size = new(0, v[3], 0);
        var script = spawner.AddComponent<T>();
        // This writes a private instance field by name. If T has no such field, GetField returns
        // null and SetValue throws.
        void Set(string field, object value) => typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
        Set("prefab", new GameObject());
        Set("radius", v[4]);
        Set("gap", v[5]);
        // The list is cleared so that Hurdles sees only what this Start spawns.
        UnityEngine.Object.Instantiated.Clear();
        // Start is sent only after all fields are set, because it reads them.
        spawner.SendMessage("Start");
        return script;
    }

    public static Transform[] Hurdles() => UnityEngine.Object.Instantiated.Select(h => h.transform).ToArray();
}
