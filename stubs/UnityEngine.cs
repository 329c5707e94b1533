// Stand-in for Unity: what src/ calls, and the engine's own part (scene, messages, keys).
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Vector3Extensions { extension(Vector3) { public static Vector3 up => Vector3.UnitY; } }

public class GameObject
{
    public static List<GameObject> scene = [];
    public string tag = "Untagged";
    public Transform transform = new();
    List<Component> _components = [];

    public GameObject() => scene.Add(this);
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        _components.Add(component);
        return component;
    }
    public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();
    public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(o => o.tag == tag).ToArray();
    public static GameObject FindWithTag(string tag) => scene.FirstOrDefault(o => o.tag == tag);

    /// <summary>
    /// Invokes only non-public methods, whereas Unity also calls public Awake, Start and Update.
    /// </summary>
    public static void Send(string message)
    {
        foreach (var component in scene.ToArray().SelectMany(o => o._components))
        {
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    /// <summary>
    /// Searches only this object, unlike Unity, which also searches children.
    /// </summary>
    public T GetComponentInChildren<T>() => GetComponent<T>();
    /// <summary>
    /// Removes the object at once, whereas Unity destroys it at the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
}

public class MonoBehaviour : Component { }

public class Transform
{
    public Vector3 position, eulerAngles;
    public void Rotate(Vector3 axis, float angle) => eulerAngles += axis * angle;
    public void LookAt(Transform target)
    {
        var d = Vector3.Normalize(target.position - position);
        // Angles come out in -180..180, whereas Unity reports 0..360, so -45 there reads 315.
        eulerAngles = new Vector3(-MathF.Asin(d.Y), MathF.Atan2(d.X, d.Z), 0) * (180 / MathF.PI);
    }
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.Next(int.MaxValue) / (int.MaxValue - 1f);
}

public enum KeyCode { W }

public static class Input
{
    public static List<KeyCode> keysDown = [];
    public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
}

public class Camera : Component { public static Camera main => GameObject.FindWithTag("MainCamera").GetComponent<Camera>(); }

public record struct Color(float r, float g, float b, float a);
public class Material { public Color color; }
public class Renderer : Component { public Material material = new(); }
public class Sprite { }
public class AudioClip { }
public class CanvasGroup : Component { public float alpha; }

public class Animator : Component { public string trigger; public void SetTrigger(string name) => trigger = name; }

public class AudioSource : Component
{
    public bool isPlaying;
    public int plays;
    public void Play() { isPlaying = true; plays++; }
    public void PlayOneShot(AudioClip clip) => plays++;
}

public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
public class SerializeField : Attribute { }
