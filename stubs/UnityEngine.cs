// Stand-in for the Unity engine: what src/ and its host call. Engine plays the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static UnityEngine.Engine;

namespace UnityEngine;

/// <summary>
/// Record equality makes == exact here, whereas Unity's Vector3 == also treats nearly equal vectors
/// as equal.
/// </summary>
public record struct Vector3(float x, float y, float z)
{
    public static readonly Vector3 zero, forward = new(0, 0, 1);
    public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
    /// <summary>
    /// A zero vector gives NaN components here; Unity's Normalize returns zero for very small
    /// vectors.
    /// </summary>
    public static Vector3 Normalize(Vector3 v) => v * (1 / v.magnitude);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float k) => new(a.x * k, a.y * k, a.z * k);
    public static Vector3 MoveTowards(Vector3 a, Vector3 b, float step) => (b - a).magnitude <= step ? b : a + Normalize(b - a) * step;
}

/// <summary>
/// identity is the all-zero default here, unlike Unity's (0, 0, 0, 1).
/// </summary>
public struct Quaternion { public static Quaternion identity; }
public record struct Color(float r, float g, float b, float a);
public record WaitForSeconds(float seconds);
/// <summary>
/// deltaTime is fixed and time counts frames, unlike Unity, where frame length varies.
/// </summary>
public static class Time { public static int frameCount; public static float deltaTime = 0.02f; public static float time => frameCount * deltaTime; }

public class Object
{
    internal const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    public static T[] FindObjectsOfType<T>() => objects.Where(g => g.inPlay).SelectMany(g => g.components.OfType<T>()).ToArray();

    /// <summary>
    /// Destruction is immediate here, with OnDestroy sent at once; Unity defers it until after the
    /// current frame's update loop.
    /// </summary>
    public static void Destroy(GameObject obj, float t = 0)
    {
        if (t > 0) Run(null, After(t, () => Destroy(obj)));
        else foreach (GameObject g in obj.transform.tree) { objects.Remove(g); g.SendMessage("OnDestroy"); }
    }

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        Dictionary<object, object> copies = new();
        foreach (GameObject g in original.transform.tree)
        {
            var copy = (GameObject)(copies[g] = g.MemberwiseClone());
            copy.components = g.components.Select(c => (Component)(copies[c] = c.MemberwiseClone())).ToList();
            objects.Add(copy);
        }
        foreach (object o in copies.Values)
            for (Type t = o.GetType(); t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Declared).Where(f => f.GetValue(o) is Object v && copies.ContainsKey(v))) f.SetValue(o, copies[f.GetValue(o)]);
        var root = (GameObject)copies[original];
        root.prefab = false;
        root.transform.position = position;
        foreach (MonoBehaviour b in copies.Values.OfType<MonoBehaviour>()) b.Call("Awake");
        return root;
    }
}

public class GameObject : Object
{
    public string name, tag;
    public bool prefab; // keeps it and its children out of play
    public List<Component> components = new();
    public Transform transform;
    public GameObject(string name) { this.name = name; objects.Add(this); transform = AddComponent<Transform>(); }
    public bool inPlay => objects.Contains(this) && (transform.parent?.gameObject.inPlay ?? !prefab);
    public static GameObject Find(string name) => objects.FirstOrDefault(g => g.inPlay && g.name == name);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() => (T)(object)AddComponent(typeof(T));
    public void SendMessage(string method, object value = null) { foreach (var b in components.OfType<MonoBehaviour>().ToArray()) b.Call(method, value); }

    public Component AddComponent(Type type)
    {
        var c = (Component)Activator.CreateInstance(type);
        c.gameObject = this;
        components.Add(c);
        if (c is MonoBehaviour b && inPlay) b.Call("Awake");
        return c;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T[] GetComponentsInChildren<T>() => transform.tree.SelectMany(g => g.components.OfType<T>()).ToArray();
}

public class Transform : Component
{
    public Transform parent;
    Vector3 local; // a child's position follows its parent's
    /// <summary>
    /// Only the parent's position is added; Unity also applies the parent's rotation and scale.
    /// </summary>
    public Vector3 position { get => local + (parent?.position ?? default); set => local = value - (parent?.position ?? default); }
    public bool IsChildOf(Transform t) => this == t || parent != null && parent.IsChildOf(t);
    internal GameObject[] tree => objects.Where(g => g.transform.IsChildOf(this)).ToArray();
    public Transform FindChild(string name) => tree.FirstOrDefault(g => g.name == name)?.transform;
}

public class MonoBehaviour : Component
{
    internal bool started;
    public void Invoke(string method, float time) => Run(this, After(time, () => Call(method)));
    public void StartCoroutine(IEnumerator routine) => Run(this, routine);

    // Reaches private methods, also those of a base class.
    internal void Call(string method, object value = null)
    {
        for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            if (t.GetMethod(method, Declared) is MethodInfo m) { m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }); return; }
    }
}

public class ScriptableObject : Object { }
/// <summary>
/// There is no gravity here: a Rigidbody only moves by its velocity, while Unity's applies gravity
/// by default.
/// </summary>
public class Rigidbody : Component { public Vector3 velocity; public Vector3 position { get => transform.position; set => transform.position = value; } }
public class Collider : Component { public float radius = 0.5f; } // a trigger sphere
public class TextMesh : Component { public string text; public Color color; }

public static class Engine
{
    record Routine(MonoBehaviour owner, IEnumerator steps) { public float wake; }
    public static List<GameObject> objects = new();
    static List<Routine> routines = new();
    static HashSet<(Collider, Collider)> touching = new();

    public static void Reset() { objects.Clear(); routines.Clear(); touching.Clear(); Time.frameCount = 0; }
    public static IEnumerator After(float t, Action action) { yield return new WaitForSeconds(t); action(); }
    public static void Run(MonoBehaviour owner, IEnumerator steps) => Advance(new(owner, steps));

    static void Advance(Routine r)
    {
        routines.Remove(r);
        if (r.steps.MoveNext()) routines.Add(r);
        r.wake = Time.time + (r.steps.Current is WaitForSeconds w ? w.seconds : Time.deltaTime);
    }

    public static void Step()
    {
        Time.frameCount++;
        foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>()) body.position += body.velocity * Time.deltaTime;
        Collider[] all = Object.FindObjectsOfType<Collider>();
        foreach (Collider a in all)
            foreach (Collider b in all.Where(b => b != a && a.gameObject.inPlay && b.gameObject.inPlay))
            {
                bool touch = (a.transform.position - b.transform.position).magnitude < a.radius + b.radius;
                if (touch ? touching.Add((a, b)) : touching.Remove((a, b))) a.gameObject.SendMessage(touch ? "OnTriggerEnter" : "OnTriggerExit", b);
            }
        foreach (Routine r in routines.ToArray())
            if (r.owner?.gameObject.inPlay == false) routines.Remove(r);
            else if (r.wake <= Time.time + 1e-4f) Advance(r);
        foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.gameObject.inPlay))
        {
            if (!b.started) { b.started = true; b.Call("Start"); }
            b.Call("Update");
        }
    }
}
