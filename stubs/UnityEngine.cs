// A plain stand-in for the Unity engine: only what the scripts use. Drawing is printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public static Vector3 zero;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static float Distance(Vector3 a, Vector3 b) { Vector3 d = a - b; return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

// Holds only the direction that a Transform faces.
public struct Quaternion
{
    public Vector3 forward;
}

public struct Color
{
    public float r, g, b, a;
    public static Color white = new Color { r = 1, g = 1, b = 1, a = 1 };
    public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
}

public struct Rect
{
    float x, y, width, height;
    public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    public override string ToString() => $"(x:{x}, y:{y}, width:{width}, height:{height})";
}

public class Texture { }

public class Collision { public GameObject gameObject; }

public class GameObject
{
    static List<GameObject> made = new List<GameObject>();
    internal List<Component> components = new List<Component>();
    public string name, tag;
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        made.Insert(0, this);
        transform = AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public static GameObject Find(string name) => made.Find(g => g.name == name);
    public static GameObject FindGameObjectWithTag(string tag) => made.Find(g => g.tag == tag);

    /// <summary>
    /// Calls the method on every component that has it and does nothing when none does, unlike
    /// Unity, which by default logs an error for a message with no receiver.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(component, value == null ? null : new[] { value });
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

    public T[] GetComponentsInChildren<T>()
    {
        List<T> found = gameObject.components.OfType<T>().ToList();
        foreach (Transform child in transform.children)
            found.AddRange(child.GetComponentsInChildren<T>());
        return found.ToArray();
    }
}

public class MonoBehaviour : Component { }

public class Camera : Component { public float fieldOfView = 60; }

public class Transform : Component
{
    internal List<Transform> children = new List<Transform>();
    Transform parent;
    public Vector3 position;
    public Quaternion rotation = new Quaternion { forward = new Vector3(0, 0, 1) };
    public Transform root => parent == null ? this : parent.root;

    /// <summary>
    /// Here the transform is never removed from an earlier parent's children list, unlike Unity,
    /// where reparenting moves it.
    /// </summary>
    public void SetParent(Transform parent)
    {
        this.parent = parent;
        parent.children.Add(this);
    }

    public void LookAt(Vector3 worldPosition) => rotation.forward = worldPosition - position;

    // Along its own right axis: the scripts move along no other.
    public void Translate(float x, float y, float z)
    {
        Vector3 r = new Vector3(rotation.forward.z, 0, -rotation.forward.x);
        position = position + r * (x / Vector3.Distance(r, Vector3.zero));
    }
}

/// <summary>
/// deltaTime is a settable field that changes only when assigned, unlike Unity, where it is
/// read-only and set each frame.
/// </summary>
public static class Time { public static float deltaTime; }

public static class Screen { public static int width; }

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
    public static void Break() => Console.WriteLine("Debug.Break: the editor would pause");
}

public static class Gizmos
{
    public static Color color;
    public static void DrawLine(Vector3 from, Vector3 to) => Console.WriteLine("DrawLine " + from + " to " + to + " in " + color);
}

public static class GUI
{
    public static void DrawTexture(Rect position, Texture image) => Console.WriteLine("DrawTexture " + position);
}
