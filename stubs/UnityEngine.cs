// Stand-in for the Unity engine: only the members that src/ and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public class SerializeField : Attribute { }

public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, F }

public enum Space { Self }

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
}

public class MonoBehaviour : Component { }

public class Collider : Component { }

public record Collision(GameObject gameObject);

public class GameObject
{
    public string name;
    public string tag;
    public Transform transform = new Transform();
    List<Component> components = new List<Component>();

    public GameObject(string name) => this.name = name;

    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    /// <summary>
    /// A method missing on every component is skipped silently here; Unity's SendMessage logs an
    /// error by default.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, value == null ? null : new[] { value });
        }
    }
}

public class Transform
{
    public Vector3 position;
    public Quaternion localRotation = Quaternion.Euler(0, 0, 0);
    public Vector3 forward => localRotation * new Vector3(0, 0, 1);

    public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
    public void Translate(float x, float y, float z, Space relativeTo) => position += localRotation * new Vector3(x, y, z);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
}

public record struct Quaternion(N.Quaternion q)
{
    const float Deg = MathF.PI / 180f;

    public static Quaternion Euler(float x, float y, float z) => new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Deg, x * Deg, z * Deg));
    public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0f, 1f)));
    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);

    public static Vector3 operator *(Quaternion rotation, Vector3 point)
    {
        N.Vector3 turned = N.Vector3.Transform(new N.Vector3(point.x, point.y, point.z), rotation.q);
        return new Vector3(turned.X, turned.Y, turned.Z);
    }
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

/// <summary>
/// deltaTime is a settable field fixed at 0.02 unless changed; in Unity it is read-only and set by
/// the engine each frame.
/// </summary>
public static class Time { public static float deltaTime = 0.02f; }

public static class Random
{
    static System.Random random = new System.Random();

    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Input
{
    static KeyCode[] held = { }, heldLastFrame = { };

    /// <summary>
    /// Held keys change only on SetKeys, and GetKeyDown and GetKeyUp compare with the previous
    /// call, where Unity compares frames.
    /// </summary>
    public static void SetKeys(params KeyCode[] keys) => (heldLastFrame, held) = (held, keys);

    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyUp(KeyCode key) => heldLastFrame.Contains(key) && !GetKey(key);

    public static bool GetKeyDown(string name) => Enum.Parse<KeyCode>(name, true) is KeyCode key && GetKey(key) && !heldLastFrame.Contains(key);

    /// <summary>
    /// Only the arrow keys drive the axes here; Unity reads them from the Input Manager.
    /// </summary>
    public static float GetAxisRaw(string axisName) => axisName == "Horizontal" ? Axis(KeyCode.RightArrow, KeyCode.LeftArrow) : Axis(KeyCode.UpArrow, KeyCode.DownArrow);

    static float Axis(KeyCode positive, KeyCode negative) => (GetKey(positive) ? 1 : 0) - (GetKey(negative) ? 1 : 0);
}
