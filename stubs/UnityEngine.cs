// A plain stand-in for the Unity engine: the members this project calls, the console as screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object { public string name; }

public class GameObject : Object
{
    List<Component> components = new();
    public Transform transform;
    public bool activeSelf = true;

    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value)
    {
        activeSelf = value;
        Debug.Log(name + (value ? " shown" : " hidden"));
    }

    /// <summary>
    /// A method that no component has is skipped silently here, while Unity's SendMessage logs an
    /// error by default.
    /// </summary>
    public void SendMessage(string method, object value = null)
    {
        foreach (var component in components) component.Call(method, value == null ? null : new[] { value });
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal void Call(string method, object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Transform : Component
{
    List<Transform> children = new();
    public Transform GetChild(int index) => children[index];
    /// <summary>
    /// The old parent keeps this transform here, while Unity's SetParent moves it.
    /// </summary>
    public void SetParent(Transform parent) => parent.children.Add(this);
}

public class MonoBehaviour : Component
{
    /// <summary>
    /// The call runs only when Time.Advance reaches its time, not on a frame clock as in Unity.
    /// </summary>
    public void Invoke(string method, float time) => Time.due.Add((Time.now + time, () => Call(method, null)));
}

public class Animator : Component
{
    Dictionary<string, bool> bools = new();
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
    public void SetBool(string name, bool value) => Debug.Log(gameObject.name + " " + name + " " + (bools[name] = value));
}

public class AudioSource : Component
{
    public AudioClip clip, played;
    public void Play() => Debug.Log("plays " + (played = clip).name);
}

public class Collider2D : Component { }
public class Sprite : Object { }
public class AudioClip : Object { }
public class AnimationClip { }

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class PlayerPrefs
{
    static Dictionary<string, int> ints = new();
    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => ints[key] = value;
}

// A clock that only Advance moves, running in turn each Invoke that falls due.
public static class Time
{
    internal static float now;
    internal static List<(float at, Action run)> due = new();

    public static void Advance(float seconds)
    {
        float end = now + seconds;
        while (due.Where(call => call.at <= end).OrderBy(call => call.at).FirstOrDefault() is { run: not null } next)
        {
            due.Remove(next);
            now = next.at;
            next.run();
        }
        now = end;
    }
}
