// A plain stand-in for the Unity engine: only the members the scripts call, and what a host
// needs to drive them and read their results.
using System.Reflection;

namespace UnityEngine;

public class SerializeFieldAttribute : Attribute { }

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public override string ToString() => $"({x:F2}, {y:F2})";
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    public float x, y, z, w;

    // The shortest rotation from a to b; half a turn when they are opposite.
    public static Quaternion FromToRotation(Vector3 a, Vector3 b)
    {
        float w = MathF.Sqrt(Dot(a, a) * Dot(b, b)) + Dot(a, b);
        Vector3 c = w > 1e-6f ? new(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x)
            : a.y != 0 || a.z != 0 ? new(0, a.z, -a.y) : new(0, 0, 1);
        float n = MathF.Sqrt(Dot(c, c) + w * w);
        return new Quaternion { x = c.x / n, y = c.y / n, z = c.z / n, w = w / n };
    }

    static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2}, {w:F2})";
}

public static class Mathf
{
    public const float Deg2Rad = MathF.PI / 180f;
    public static float Sin(float f) => MathF.Sin(f);
    public static float Cos(float f) => MathF.Cos(f);
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Time
{
    /// <summary>
    /// This is a settable field, unlike Unity's read-only Time.time, so a host can choose the time.
    /// </summary>
    public static float time;
}

public class Object
{
    // For the host to find what was spawned.
    public static readonly List<GameObject> Instantiated = new();

    /// <summary>
    /// This ignores original and returns a new empty GameObject, while Unity returns a copy of
    /// original.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Transform parent = null)
    {
        var spawned = new GameObject();
        spawned.transform.parent = parent;
        Instantiated.Add(spawned);
        return spawned;
    }
}

public class GameObject : Object
{
    readonly List<Component> components = new();
    public Transform transform;
    public GameObject() { transform = AddComponent<Transform>(); }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// A component without the method is skipped silently. Unity logs an error by default when
    /// nothing receives the message.
    /// </summary>
    public void SendMessage(string methodName)
    {
        foreach (var component in components)
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public static void print(object message) => Console.WriteLine(message);
}

public class Transform : Component
{
    /// <summary>
    /// These are plain fields. Unlike Unity, setting one position or parent never updates the other
    /// fields.
    /// </summary>
    public Vector3 position, localPosition;
    public Quaternion rotation, localRotation;
    public Transform parent;
}

public struct Bounds { public Vector3 size; }
public class Mesh { public Bounds bounds; }
public class MeshFilter : Component { public Mesh mesh = new(); }
public class Renderer : Component { public Material material = new(); }

public class Material
{
    readonly Dictionary<string, Vector2> offsets = new();
    public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
    public Vector2 GetTextureOffset(string name) => offsets[name];
}
