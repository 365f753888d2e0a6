// Stand-in for the Unity engine (Unity can't be had here): overlap physics, no response.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Rigidbody : Component
{
    public Vector3 velocity;
    public float drag;
    public bool useGravity = true;

    // A force on a mass of 1 for one frame.
    public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
}

// A box of size around its object's position.
public class Collider : Behaviour
{
    public Vector3 size = Vector3.one;
    public bool isTrigger;

    internal bool Overlaps(Collider other)
    {
        Vector3 d = transform.position - other.transform.position, s = (size + other.size) * 0.5f;
        return System.Math.Abs(d.x) < s.x && System.Math.Abs(d.y) < s.y && System.Math.Abs(d.z) < s.z;
    }

    // Distance along the ray to where it enters the box.
    internal bool Hit(Ray ray, out float distance)
    {
        float near = 0, far = float.MaxValue;
        for (int i = 0; i < 3; i++)
        {
            float o = ray.origin[i], d = ray.direction[i], low = transform.position[i] - size[i] / 2, high = low + size[i];
            if (d == 0 && (o < low || o > high))
                near = float.MaxValue;
            if (d == 0)
                continue;
            float a = (low - o) / d, b = (high - o) / d;
            near = System.Math.Max(near, System.Math.Min(a, b));
            far = System.Math.Min(far, System.Math.Max(a, b));
        }
        distance = near;
        // A ray that starts inside the box hits it at distance 0 in this stub, whereas a Unity
        // raycast does not detect a collider its origin is inside.
        return near <= far && near < float.MaxValue;
    }
}

public class Collision
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public struct Ray
{
    public Vector3 origin, direction;

    public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
}

public struct RaycastHit
{
    public Collider collider;
}

public static class Physics
{
    internal static HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>(), touching = new HashSet<(Collider, Collider)>();

    public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore = true)
    {
        if (ignore)
            ignored.Add((collider1, collider2));
        else
            ignored.Remove((collider1, collider2));
    }

    // The nearest live collider on the ray.
    public static bool Raycast(Ray ray, out RaycastHit hitInfo)
    {
        hitInfo = new RaycastHit();
        float best = float.MaxValue;
        foreach (Collider c in Engine.Live<Collider>())
            if (c.enabled && c.Hit(ray, out float distance) && distance < best)
            {
                best = distance;
                hitInfo.collider = c;
            }
        return hitInfo.collider != null;
    }

    // Moves the rigidbodies, then tells both objects of each pair that starts or stops overlapping.
    internal static void Step()
    {
        foreach (Rigidbody body in Engine.Live<Rigidbody>())
        {
            if (body.useGravity)
                body.velocity += new Vector3(0, -9.81f, 0) * Time.deltaTime;
            body.velocity = body.velocity * System.Math.Max(0, 1 - body.drag * Time.deltaTime);
            body.transform.position += body.velocity * Time.deltaTime;
        }
        List<Collider> colliders = Engine.Live<Collider>().Where(c => c.enabled).ToList();
        var now = new HashSet<(Collider, Collider)>();
        for (int i = 0; i < colliders.Count; i++)
            for (int j = i + 1; j < colliders.Count; j++)
            {
                Collider a = colliders[i], b = colliders[j];
                if ((a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null)
                    && !ignored.Contains((a, b)) && !ignored.Contains((b, a)) && a.Overlaps(b))
                    now.Add((a, b));
            }
        foreach (var pair in now.Except(touching).ToList())
            Contact(pair.Item1, pair.Item2, true);
        foreach (var pair in touching.Except(now).ToList())
            Contact(pair.Item1, pair.Item2, false);
        touching = now;
    }

    static void Contact(Collider a, Collider b, bool enter)
    {
        bool trigger = a.isTrigger || b.isTrigger;
        // Solid contacts send only OnCollisionEnter in this stub; Unity also sends
        // OnCollisionStay, OnCollisionExit and OnTriggerStay, which are never called here.
        if (!trigger && !enter)
            return;
        string message = !trigger ? "OnCollisionEnter" : enter ? "OnTriggerEnter" : "OnTriggerExit";
        foreach ((Collider to, Collider other) in new[] { (a, b), (b, a) })
            foreach (MonoBehaviour m in to.gameObject.components.OfType<MonoBehaviour>().ToList())
                m.Call(message, trigger ? other : new Collision { gameObject = other.gameObject });
    }
}
