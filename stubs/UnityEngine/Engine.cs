// A stand-in for the Unity engine, not Unity: the scene and one frame in Unity's order.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Engine
{
    internal class Invoke
    {
        public MonoBehaviour behaviour;
        public string method;
        public float next, rate;
    }

    public static List<GameObject> scene = new List<GameObject>();
    internal static List<Invoke> invokes = new List<Invoke>();
    internal static HashSet<GameObject> started = new HashSet<GameObject>();

    internal static Collider[] Colliders() => scene.Select(o => o.GetComponent<Collider>()).Where(c => c != null && c.enabled).ToArray();

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        var objects = scene.ToArray();
        foreach (var o in objects.Where(started.Add))
        {
            o.Message("Start");
        }
        foreach (var rb in objects.Select(o => o.GetComponent<Rigidbody>()).Where(rb => rb != null))
        {
            // Only velocity moves a body here: no gravity, unlike Unity, whose Rigidbody uses
            // gravity by default.
            rb.transform.position += rb.velocity * deltaTime;
        }
        var colliders = Colliders();
        foreach (var a in colliders)
        {
            if (colliders.Any(b => b != a && (a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null) && a.Touches(b)))
            {
                // Sent on every frame the boxes overlap, unlike Unity, which sends
                // OnCollisionEnter only when contact begins.
                a.gameObject.Message("OnCollisionEnter", new Collision());
            }
        }
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out RaycastHit hit))
        {
            hit.collider.gameObject.Message("OnMouseDown");
        }
        foreach (var o in objects)
        {
            o.Message("Update");
        }
        foreach (var i in invokes.ToArray().Where(i => i.next <= Time.timeSinceLevelLoad))
        {
            i.next += i.rate;
            i.behaviour.gameObject.Message(i.method);
        }
        scene.RemoveAll(o => o.destroyed);
        Input.last = (bool[])Input.buttons.Clone();
        Time.time += deltaTime;
    }
}
