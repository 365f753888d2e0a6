// Stand-in for the Unity engine (Unity can't be had here): the frame loop that the host steps,
// time, input, the camera and the plain components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> objects = new List<GameObject>();
    public static Action<int> build;
    internal static List<(Object obj, float time)> destroys = new List<(Object, float)>();
    static List<(MonoBehaviour owner, IEnumerator routine, float wake, int frame)> coroutines = new List<(MonoBehaviour, IEnumerator, float, int)>();
    static int frame;

    public static void Reset()
    {
        objects.Clear();
        destroys.Clear();
        coroutines.Clear();
        Physics.ignored.Clear();
        Physics.touching.Clear();
        Time.time = 0;
        SceneManagement.SceneManager.active = 0;
        Input.mouseHeld = Input.lastHeld = false;
        Input.touches = new Touch[0];
    }

    // Keeps an object out of the scene, as an asset that Instantiate copies.
    public static GameObject Prefab(GameObject go)
    {
        objects.Remove(go);
        go.transform.children.ForEach(child => Prefab(child.gameObject));
        return go;
    }

    public static List<T> Live<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

    // One frame: Start of new behaviours, physics, Update, coroutines, due destroys.
    public static void Step(float deltaTime = 0.02f)
    {
        frame++;
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        foreach (MonoBehaviour m in Live<MonoBehaviour>())
            if (m.enabled && !m.started)
            {
                m.started = true;
                m.Call("Start");
            }
        Physics.Step();
        foreach (MonoBehaviour m in Live<MonoBehaviour>())
            if (m.enabled && m.gameObject.activeInHierarchy && !m.destroyed)
                m.Call("Update");
        foreach (var c in coroutines.ToList())
            if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)
                coroutines.Remove(c);
            else if (c.frame < frame && Time.time >= c.wake)
            {
                coroutines.Remove(c);
                Run(c.owner, c.routine);
            }
        foreach (var d in destroys.Where(d => d.time <= Time.time).ToList())
        {
            destroys.Remove(d);
            Kill(d.obj);
        }
        Input.lastHeld = Input.mouseHeld;
    }

    // Runs a coroutine to its next yield: WaitForSeconds, or anything else for one frame.
    internal static void Run(MonoBehaviour owner, IEnumerator routine)
    {
        if (routine.MoveNext())
            coroutines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), frame));
    }

    internal static void Kill(Object obj)
    {
        obj.destroyed = true;
        if (obj is Component c)
            c.gameObject.components.Remove(c);
        if (obj is GameObject go)
        {
            objects.Remove(go);
            go.transform.parent?.children.Remove(go.transform);
            foreach (Transform child in go.transform.children.ToList())
                Kill(child.gameObject);
            go.components.ForEach(component => component.destroyed = true);
        }
    }
}

public class WaitForSeconds
{
    public float seconds;

    public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public static class Time
{
    public static float time, deltaTime;
}

public struct Touch
{
    public Vector2 position;
}

// The host sets the mouse position, whether the button is held, and the touches.
public static class Input
{
    public static Vector3 mousePosition;
    public static bool mouseHeld;
    public static Touch[] touches = new Touch[0];
    internal static bool lastHeld;

    public static bool GetMouseButton(int button) => mouseHeld;
    public static bool GetMouseButtonDown(int button) => mouseHeld && !lastHeld;
    public static bool GetMouseButtonUp(int button) => !mouseHeld && lastHeld;
    public static int touchCount => touches.Length;
    public static Touch GetTouch(int index) => touches[index];
}

// Orthographic, 800x600 pixels, size 5: 60 pixels a unit, pixel 0,0 at the bottom left.
public class Camera : Behaviour
{
    const float pixelsPerUnit = 60;

    public static Camera main => Engine.Live<Camera>().FirstOrDefault();

    public Vector3 ScreenToWorldPoint(Vector3 position) =>
        transform.position + new Vector3((position.x - 400) / pixelsPerUnit, (position.y - 300) / pixelsPerUnit, position.z);

    public Vector3 WorldToScreenPoint(Vector3 position)
    {
        Vector3 d = position - transform.position;
        return new Vector3(d.x * pixelsPerUnit + 400, d.y * pixelsPerUnit + 300, d.z);
    }

    public Ray ScreenPointToRay(Vector3 position) => new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), Vector3.forward);
}

public class TextMesh : Component
{
    public string text;
    public Color color = new Color(1, 1, 1, 1);
}

public class Sprite : Object { }

public class SpriteRenderer : Component
{
    public Sprite sprite;
}

public class AudioSource : Behaviour
{
    public void Play() => MonoBehaviour.print("sound: " + gameObject.name);
}

public class ParticleSystem : Component
{
    public bool isPlaying = true;

    public void Stop() => isPlaying = false;
}
