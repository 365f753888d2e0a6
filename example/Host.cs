// The host: plays Unity's part. It builds the kept managers object and each scene (Scenes.cs), runs
// frames at 50 a second and takes mouse and touch input as typed commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
    public static void Main()
    {
        Start();
        Console.WriteLine(Status());
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(Do(line));
    }

    // A new game: the managers object, scene 0 and its first frame.
    public static void Start()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.Reset();
        Engine.build = Scenes.Build;
        Scenes.BuildManagers();
        Scenes.Build(0);
        Engine.Step();
    }

    // Runs one command: wait S runs S seconds of frames, look none, the others one frame.
    public static string Do(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float[] n = words.Skip(1).Select(w => float.Parse(w)).ToArray();
        switch (words.FirstOrDefault())
        {
            case "scene": SceneManager.LoadScene((int)n[0]); break;
            case "down": Input.mouseHeld = true; Input.mousePosition = new Vector3(n[0], n[1], 0); break;
            case "move": Input.mousePosition = new Vector3(n[0], n[1], 0); break;
            case "up": Input.mouseHeld = false; break;
            case "touch": Input.touches = Enumerable.Range(0, n.Length / 2).Select(i => new Touch { position = new Vector2(n[2 * i], n[2 * i + 1]) }).ToArray(); break;
            case "wait": for (int i = 1; i < n[0] * 50; i++) Engine.Step(); break;
            case "look": return Look();
            default: return "commands: scene N, down X Y, move X Y, up, touch [X Y ...], wait S, look";
        }
        Engine.Step();
        return Status();
    }

    // Scene index, level manager, bar values, cursor sprite.
    static string Status()
    {
        LevelManager level = GameManager.Instances.levelManager;
        string bars = level?.barValues == null ? "-" : string.Join(" ", level.barValues.Select(v => v.ToString("0.00")));
        Sprite cursor = UIManager.Instances.cursor.GetComponent<SpriteRenderer>().sprite;
        return $"scene {SceneManager.GetActiveScene().buildIndex} {level?.GetType().Name} bars {bars} cursor {cursor.name}";
    }

    // Every live object: name, pixel position, and text and alpha for a TextMesh.
    static string Look() => string.Join("\n", Engine.objects.Where(o => o.activeInHierarchy).Select(o =>
    {
        Vector3 p = Camera.main.WorldToScreenPoint(o.transform.position);
        TextMesh text = o.GetComponent<TextMesh>();
        return $"{o.name} {p.x:0} {p.y:0}" + (text == null ? "" : $" \"{text.text}\" alpha {text.color.a:0.00}");
    }));
}
