// A plain stand-in for the Unity engine, not Unity: what the scripts call and what a host needs to drive
// them. Nothing is drawn, simulated or played.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class Object
{
    public virtual string name { get; set; }

    /// <summary>
    /// Removes the GameObject and all its descendants at once, unlike Unity, which destroys after
    /// the current Update loop and also accepts components; a component fails this cast.
    /// </summary>
    public static void Destroy(Object obj) =>
        GameObject.live.RemoveAll(g => g.transform.IsChildOf(((GameObject)obj).transform));

    /// <summary>
    /// Copies only the root's components, shallowly, and no children, whereas Unity clones the
    /// whole hierarchy.
    /// </summary>
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        var o = (GameObject)(Object)original;
        var copy = new GameObject(o.name + "(Clone)") { tag = o.tag };
        copy.transform.localPosition = position;
        foreach (var c in o.components) copy.Add((Component)c.MemberwiseClone());
        return (T)(Object)copy;
    }

    public static T[] FindObjectsOfType<T>() where T : Object =>
        GameObject.live.Concat<Object>(GameObject.live.SelectMany(g => g.components)).OfType<T>().ToArray();

    // Stand-in only: sets serialized fields, name then value, as loading a scene does.
    public static void SetSerialized(Object o, params object[] namesAndValues)
    {
        for (int i = 0; i < namesAndValues.Length; i += 2)
            o.GetType().GetField((string)namesAndValues[i], Instance | NonPublic).SetValue(o, namesAndValues[i + 1]);
    }
}

public class GameObject : Object
{
    internal static List<GameObject> live = new();
    internal List<Component> components = new();
    public string tag = "Untagged";
    public Transform transform { get; }

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        live.Add(this);
    }

    // Stand-in only: a prefab, an asset kept out of the scene.
    public static GameObject Prefab(string name)
    {
        var g = new GameObject(name);
        live.Remove(g);
        return g;
    }

    public static GameObject Find(string name) => live.Find(g => g.name == name);

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

    internal Component Add(Component c)
    {
        c.gameObject = this;
        components.Add(c);
        Call(c, "Awake", null);
        return c;
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in components.ToArray()) Call(c, methodName, value);
    }

    static void Call(Component c, string methodName, object value)
    {
        var m = c.GetType().GetMethod(methodName, Instance | Public | NonPublic);
        m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public override string name { get => gameObject.name; set => gameObject.name = value; }

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public T GetComponentInParent<T>()
    {
        for (var t = transform; t != null; t = t.parent)
            if (t.GetComponent<T>() is T c) return c;
        return default;
    }
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Transform parent;
    public Vector3 localPosition;
    /// <summary>
    /// Adds local offsets only, while Unity's position also applies parent rotation and scale.
    /// </summary>
    public Vector3 position => (parent == null ? default : parent.position) + localPosition;

    public Transform Find(string n) => GameObject.live.Find(g => g.transform.parent == this && g.name == n)?.transform;

    public bool IsChildOf(Transform p) => this == p || parent != null && parent.IsChildOf(p);
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

/// <summary>
/// Gives all-zero components, while Unity's identity has w equal to 1.
/// </summary>
public struct Quaternion { public static Quaternion identity => default; }

public static class Mathf
{
    public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0f, 1f);
}

// deltaTime and keyDown: set by the host.
public static class Time { public static float deltaTime; }

public static class Input
{
    public static KeyCode keyDown;
    public static bool GetKeyDown(KeyCode key) => key == keyDown;
}

public enum KeyCode { None, P }

public class SerializeField : System.Attribute { }

public class Collider2D : Component { }

public class LineRenderer : Component
{
    Vector3[] positions = new Vector3[2];
    public void SetPosition(int index, Vector3 position) => positions[index] = position;
    public Vector3 GetPosition(int index) => positions[index];
}

public class ParticleSystem : Component
{
    float rate;
    public EmissionModule emission => new EmissionModule { system = this };

    public struct EmissionModule
    {
        internal ParticleSystem system;
        public float rateOverTime { get => system.rate; set => system.rate = value; }
    }
}

public class Animator : Component
{
    HashSet<string> triggers = new();
    public void SetTrigger(string name) => triggers.Add(name);
    public bool GetBool(string name) => triggers.Contains(name);
}

public class AudioClip : Object { }

public class AudioSource : Component
{
    public List<AudioClip> played = new(); // stand-in only: read back by a host
    public void PlayOneShot(AudioClip clip) => played.Add(clip);
}
