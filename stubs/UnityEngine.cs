// A plain stand-in for the Unity engine, which does not run here: only the members that the
// scripts, the example and the tests call.
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { Space, C }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 zero => new(0, 0, 0);
    public static Vector3 forward => new(0, 0, 1);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : zero;
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
}

// The scripts only turn about the vertical axis, so this holds that turn alone, in degrees.
public struct Quaternion
{
    public float yaw;
    public static Quaternion Euler(float x, float y, float z) => new() { yaw = y };
    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
        double a = q.yaw * Math.PI / 180, sin = Math.Sin(a), cos = Math.Cos(a);
        return new((float)(v.x * cos + v.z * sin), v.y, (float)(v.z * cos - v.x * sin));
    }
}

public static class Mathf
{
    public const float Rad2Deg = 180 / MathF.PI;
    public static float Atan2(float y, float x) => MathF.Atan2(y, x);

    public static float SmoothDampAngle(float current, float target, ref float velocity, float smoothTime)
    {
        // Unity eases toward the target with a damped spring. This stub moves linearly: velocity
        // is the shortest signed angle gap divided by smoothTime.
        velocity = (((target - current) % 360 + 540) % 360 - 180) / smoothTime;
        return current + velocity * Time.deltaTime;
    }
}

public static class Time
{
    /// <summary>
    /// This is fixed here, whereas Unity measures each frame's real duration.
    /// </summary>
    public static float deltaTime = 0.02f;
}

public static class Input
{
    public static Dictionary<string, float> Axes = new();
    public static HashSet<KeyCode> Keys = new();
    public static float GetAxis(string name) => Axes.GetValueOrDefault(name);
    public static bool GetKey(KeyCode key) => Keys.Contains(key);
}

public class GameObject
{
    public Transform transform = new();
    readonly List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName)
    {
        foreach (var component in components)
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 eulerAngles => new(0, (rotation.yaw % 360 + 360) % 360, 0);
}

public class CharacterController : Component
{
    public bool isGrounded;

    public void Move(Vector3 motion)
    {
        var p = transform.position;
        // Unity collides with scene geometry. This stub only floors y at zero and counts as
        // grounded only at exactly zero.
        transform.position = new(p.x + motion.x, MathF.Max(0, p.y + motion.y), p.z + motion.z);
        isGrounded = transform.position.y == 0;
    }
}

public class Animator : Component
{
    readonly Dictionary<string, bool> bools = new();
    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}
