// A stand-in for the Unity engine, not the engine: the members this project calls, and Engine.Frame to run a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public record struct Quaternion(N.Quaternion q)
{
    public static Quaternion Euler(float x, float y, float z) =>
        new(N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180));

    public static Vector3 operator *(Quaternion r, Vector3 v)
    {
        var t = N.Vector3.Transform(new(v.x, v.y, v.z), r.q);
        return new(t.X, t.Y, t.Z);
    }
}

public record struct Color(float r, float g, float b)
{
    public static Color operator *(Color c, float d) => new(c.r * d, c.g * d, c.b * d);
}

public static class Random
{
    public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle();
}

public static class Mathf
{
    public static float Cos(float f) => MathF.Cos(f);
    public static float Sin(float f) => MathF.Sin(f);
}

public static class Debug { public static void LogError(object message) => Console.Error.WriteLine(message); }

public enum KeyCode { Escape }

public static class Input
{
    internal static KeyCode[] down;
    public static bool GetKeyDown(KeyCode key) => Array.IndexOf(down, key) >= 0;
}

public static class Time { public static float time, deltaTime; }

public static class AudioSettings { public static double dspTime; }

public static class Application
{
    public static bool isPlaying = true;
    public static void Quit() => isPlaying = false;
}

public static class Engine
{
    internal static readonly List<MonoBehaviour> behaviours = new();

    public static void Frame(float deltaTime, params KeyCode[] keysDown)
    {
        Time.time += Time.deltaTime = deltaTime;
        AudioSettings.dspTime += deltaTime;
        Input.down = keysDown;
        foreach (var b in behaviours.FindAll(b => !b.started)) { b.started = true; Call(b, "Start"); }
        behaviours.ForEach(b => Call(b, "Update"));
    }

    static void Call(MonoBehaviour b, string name) =>
        b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
}

public class GameObject
{
    public string name;
    readonly List<Component> components = new();
    public Transform transform { get; }
    public bool activeSelf = true;

    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
    /// <summary>
    /// In this stub SetActive only stores the flag, and Engine.Frame still starts and updates
    /// behaviours on an inactive object, which Unity skips.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() where T : class => components.Find(c => c is T) as T;

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        if (c is MonoBehaviour b) Engine.behaviours.Add(b);
        return c;
    }
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { internal bool started; }

public class Transform : Component, IEnumerable
{
    readonly List<Transform> children = new();
    public Vector3 position;
    /// <summary>
    /// Setting parent here only adds this transform to the new parent's children, so it stays in
    /// the old parent's list and a null parent throws, whereas Unity detaches it.
    /// </summary>
    public Transform parent { get; set { field = value; value.children.Add(this); } }

    public IEnumerator GetEnumerator() => children.GetEnumerator();
}

/// <summary>
/// material is a plain field here, so objects given one Material share it, whereas Unity's
/// Renderer.material getter returns an instance for each renderer.
/// </summary>
public class Renderer : Component { public Material material; }

public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh; }

public class MeshFilter : Component { public Mesh mesh; }

public class Mesh
{
    public Vector3[] vertices;
    public Vector2[] uv;
    public int vertexCount => vertices.Length;
}

public class Material
{
    public string name;
    readonly Dictionary<string, Color> colors = new();
    public void SetColor(string name, Color value) => colors[name] = value;
    public Color GetColor(string name) => colors[name];
}

public class AudioClip { public string name; }

public class AudioSource : Component
{
    double scheduled = double.PositiveInfinity;
    public AudioClip clip;
    public bool isPlaying => clip != null && AudioSettings.dspTime >= scheduled;
    public void PlayScheduled(double time) => scheduled = time;
}
