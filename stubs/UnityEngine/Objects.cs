// A stand-in for the Unity engine, not Unity: game objects, their components and the ray cast.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    // A copy "Name(Clone)" in the scene: fields kept, not started, at rest.
    public static void Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        // Returns nothing and ignores the rotation, unlike Unity, which returns the copy and sets
        // its rotation.
        var from = original as GameObject ?? ((Component)original).gameObject;
        var copy = new GameObject(from.name + "(Clone)");
        copy.transform.position = position;
        copy.transform.localScale = from.transform.localScale;
        foreach (var c in from.components.Skip(1).Select(c => (Component)c.MemberwiseClone()))
        {
            c.gameObject = copy;
            copy.components.Add(c);
        }
        copy.GetComponent<Rigidbody>()?.velocity = Vector3.zero;
    }

    // The object leaves the scene at the end of the frame.
    public static void Destroy(GameObject obj)
    {
        obj.destroyed = true;
    }
}

public class GameObject : Object
{
    public string name;
    public Transform transform;
    internal List<Component> components = new List<Component>();
    internal bool destroyed;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject Find(string name) => Engine.scene.Find(o => o.name == name);

    internal void Message(string method, params object[] args)
    {
        foreach (var b in components.OfType<MonoBehaviour>().ToArray())
        {
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position, eulerAngles, localScale = Vector3.one;

    public void Rotate(Vector3 axis, float angle)
    {
        // Adds to the Euler angles, where Unity composes a rotation about the axis.
        eulerAngles += axis * angle;
    }
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class TrailRenderer : Behaviour
{
}

public class Rigidbody : Component
{
    public Vector3 velocity;

    // One fixed step of 0.02 s on a mass of 1.
    public void AddForce(Vector3 force)
    {
        velocity += force * 0.02f;
    }
}

// An axis-aligned box around its transform's position: size times localScale.
public class Collider : Behaviour
{
    public Vector3 size = Vector3.one;

    float Half(int i) => size[i] * transform.localScale[i] / 2;

    internal bool Touches(Collider other) => Enumerable.Range(0, 3).All(i => Math.Abs(transform.position[i] - other.transform.position[i]) <= Half(i) + other.Half(i));

    // How far along the ray it enters the box, or infinity.
    internal float Distance(Ray ray)
    {
        // near starts at 0, so a box around the ray's origin is hit at distance 0, unlike Unity's
        // Raycast, which misses colliders the ray starts inside.
        float near = 0, far = float.MaxValue;
        for (int i = 0; i < 3; i++)
        {
            float a = (transform.position[i] - Half(i) - ray.origin[i]) / ray.direction[i];
            float b = (transform.position[i] + Half(i) - ray.origin[i]) / ray.direction[i];
            near = Math.Max(near, Math.Min(a, b));
            far = Math.Min(far, Math.Max(a, b));
        }
        return near <= far ? near : float.PositiveInfinity;
    }
}

// Orthographic: one screen unit a world unit, (0, 0) at the centre of the view.
public class Camera : Behaviour
{
    public Vector3 right = Vector3.right, up = Vector3.up, forward = Vector3.forward;

    /// <summary>
    /// The first Camera in the scene, unlike Unity, which picks the camera tagged MainCamera.
    /// </summary>
    public static Camera main => Engine.scene.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

    public Ray ScreenPointToRay(Vector3 pos) => new Ray(transform.position + right * pos.x + up * pos.y, forward);
}

public class MonoBehaviour : Behaviour
{
    public void InvokeRepeating(string methodName, float time, float repeatRate)
    {
        Engine.invokes.Add(new Engine.Invoke { behaviour = this, method = methodName, next = Time.timeSinceLevelLoad + time, rate = repeatRate });
    }

    public void CancelInvoke()
    {
        Engine.invokes.RemoveAll(i => i.behaviour == this);
    }
}

public static class Physics
{
    public static bool Raycast(Ray ray, out RaycastHit hitInfo)
    {
        var c = Engine.Colliders().OrderBy(c => c.Distance(ray)).FirstOrDefault(c => c.Distance(ray) < float.PositiveInfinity);
        hitInfo = new RaycastHit { collider = c, point = ray.GetPoint(c?.Distance(ray) ?? 0) };
        return c != null;
    }
}
