// Stand-in for the Unity engine, with no renderer and no physics: only what the scripts and the host call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Removes the object from the scene list immediately; Unity delays destruction until after the
    /// current Update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.Scene.Remove(obj);

    /// <summary>
    /// Copies only the name and tag, giving a fresh object with just a Transform at the origin;
    /// Unity clones the object's components and their values.
    /// </summary>
    public static GameObject Instantiate(GameObject original) => new GameObject(original.name) { tag = original.tag };
}

public class GameObject : Object
{
    public static List<GameObject> Scene = [];
    public string name;
    public string tag;
    public bool activeSelf = true;
    public Transform transform;
    List<Component> components = [];

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Scene.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, object value) => components.ForEach(c => c.Call(methodName, value));

    public static GameObject Find(string name) => Scene.Find(g => g.activeSelf && g.name == name);

    public static GameObject FindGameObjectWithTag(string tag) => Scene.Find(g => g.activeSelf && g.tag == tag);

    public static void Frame()
    {
        MonoBehaviour[] scripts = Scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => m.enabled).ToArray();
        foreach (MonoBehaviour script in scripts.Where(m => !m.started))
        {
            script.started = true;
            script.Call("Start");
        }
        foreach (MonoBehaviour script in scripts)
            script.Call("Update");
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;

    internal void Call(string methodName, params object[] args) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class MonoBehaviour : Component
{
    public bool enabled = true;
    internal bool started;
}

public class Collider : Component { }

public class Collision
{
    public Collider collider;
}

public class Transform : Component
{
    public Vector3 position;
    public Transform parent;

    public void Translate(Vector3 translation) => position = position + translation;

    public void SetParent(Transform parent) => this.parent = parent;
}

public class RectTransform : Transform
{
    public Rect rect;

    /// <summary>
    /// Uses the rect's coordinates as-is and ignores the transform's position and parents, unlike
    /// Unity.
    /// </summary>
    public void GetWorldCorners(Vector3[] corners)
    {
        float right = rect.x + rect.width, top = rect.y + rect.height;
        corners[0] = new Vector3(rect.x, rect.y, 0);
        corners[1] = new Vector3(rect.x, top, 0);
        corners[2] = new Vector3(right, top, 0);
        corners[3] = new Vector3(right, rect.y, 0);
    }
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 forward => new Vector3(0, 0, 1);
    public static Vector3 right => new Vector3(1, 0, 0);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
    public static Vector3 operator -(Vector3 a) => a * -1;
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

    public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
    {
        float lengthA = a.magnitude, lengthB = b.magnitude;
        Vector3 from = a * (1 / lengthA), to = b * (1 / lengthB);
        float angle = MathF.Acos(Math.Clamp(from.x * to.x + from.y * to.y + from.z * to.z, -1, 1));
        Vector3 direction = angle == 0 ? from : (from * MathF.Sin((1 - t) * angle) + to * MathF.Sin(t * angle)) * (1 / MathF.Sin(angle));
        return direction * (lengthA + (lengthB - lengthA) * t);
    }

    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Vector2
{
    public float x, y;
}

public struct Rect
{
    public float x, y, width, height;

    public Rect(float x, float y, float width, float height) => (this.x, this.y, this.width, this.height) = (x, y, width, height);

    public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
}

public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

public struct Touch
{
    public Vector2 position;
    public TouchPhase phase;
}

public static class Input
{
    public static Touch[] touches = [];
    public static int touchCount => touches.Length;
}

public static class Time
{
    /// <summary>
    /// Fixed at one sixtieth of a second; in Unity it varies with the measured frame times.
    /// </summary>
    public static float smoothDeltaTime = 1f / 60;
}

public static class Random
{
    static System.Random random = new();

    public static int Range(int min, int max) => random.Next(min, max);
}

public class RangeAttribute : Attribute
{
    public RangeAttribute(float min, float max) { }
}

public static class PlayerPrefs
{
    const string FileName = "playerprefs.txt";
    static Dictionary<string, int> prefs = File.Exists(FileName) ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();

    public static int GetInt(string key) => prefs.GetValueOrDefault(key);

    public static void SetInt(string key, int value)
    {
        prefs[key] = value;
        File.WriteAllLines(FileName, prefs.Select(p => p.Key + "=" + p.Value));
    }
}

public static class Application
{
    public static event Action quitting;

    public static void Quit() => quitting();
}
