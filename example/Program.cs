// Does the Unity engine's part for level 9, and no more: lays out scene "sahne09" in code, runs its
// frames, hands on input and trigger enters, runs due Invoke calls and loads the scene asked for.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Lays out level 9 in code and plays the engine's part for it, one frame per Frame call; all its
/// state is static, so each Load replaces the previous level.
/// </summary>
public static class Program
{
    public static string scene;
    public static main_9 level;
    static MonoBehaviour[] scripts;
    static GameObject hedef;
    /// <summary>
    /// Holds each (ball index, object) pair that overlaps now, so that OnTriggerEnter2D is sent
    /// once on entry; a pair is dropped when it separates, so a later re-entry fires again.
    /// </summary>
    static readonly HashSet<(int, GameObject)> touching = new();

    static GameObject Thing(string tag, float x, float y)
    {
        var thing = new GameObject { tag = tag };
        thing.transform.position = new Vector2(x, y);
        return thing;
    }

    /// <summary>
    /// Seven obstacles tagged "engel" at one x; for example, Column(-2.5f, -6f, 2f) gives y = -6,
    /// -4, …, 6.
    /// </summary>
    static GameObject[] Column(float x, float y, float step) =>
        Enumerable.Range(0, 7).Select(i => Thing("engel", x, y + step * i)).ToArray();

    public static void Load(string name)
    {
        scene = name;
        // Due calls and overlaps from the old scene are cleared so that none of them fires into
        // the new one.
        MonoBehaviour.invoked.Clear();
        touching.Clear();
        Camera.main = new Camera();
        level = null;
        // Any other scene leaves level null, which ends Main's frame loop and its output to the
        // scene name alone.
        if (name != "sahne09") return;
        level = new main_9
        {
            toplar = new[] { Thing("top", -5.5f, 0f), Thing("top", -6.05f, 0f), Thing("top", -6.6f, 0f) },
            sol_engeller = Column(-2.5f, -6f, 2f),
            sag_engeller = Column(2.5f, 6f, -2f),
        };
        // scripts[i] is the trigger script for toplar[i], so the two orders must match.
        scripts = new MonoBehaviour[] { new top_1(), new top_2(), new top_3() };
        hedef = Thing("hedef", 5f, 0f);
        // Start is sent only after the fields above are set, because it works on them.
        level.SendMessage("Start");
    }

    public static void Frame(bool click, bool escape)
    {
        Input.mouseHeld = click;
        Input.keyHeld = escape ? KeyCode.Escape : null;
        level.SendMessage("Update");
        for (int i = 0; i < 3; i++)
        {
            foreach (var other in level.sol_engeller.Concat(level.sag_engeller).Append(hedef))
            {
                Vector3 a = level.toplar[i].transform.position, b = other.transform.position;
                // Overlap means both axis gaps are under 0.5; for example, a ball at x 4.6 against
                // hedef at 5 gives 0.4 and enters.
                if (Math.Abs(a.x - b.x) >= 0.5f || Math.Abs(a.y - b.y) >= 0.5f)
                    touching.Remove((i, other));
                else if (touching.Add((i, other)))
                    scripts[i].SendMessage("OnTriggerEnter2D", new Collider2D { gameObject = other });
            }
        }
        // Time moves on before the due check, so Invoke(m, t) runs in the first frame whose
        // advanced time reaches the call time plus t.
        Time.time += Time.deltaTime;
        // The ToList snapshot lets calls be removed while looping; calls added by these methods
        // wait at least one frame.
        foreach (var call in MonoBehaviour.invoked.Where(c => c.due <= Time.time).ToList())
        {
            MonoBehaviour.invoked.Remove(call);
            call.target.SendMessage(call.method);
        }
        // A requested scene loads only after the whole frame has run in the current one.
        if (SceneManager.loading != null)
        {
            string name = SceneManager.loading;
            SceneManager.loading = null;
            Load(name);
        }
    }

    public static void Main()
    {
        Load("sahne09");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string command = words.FirstOrDefault();
            // The second word is the frame count (default 1), and any command but click or esc
            // runs frames with no input.
            int frames = words.Length > 1 ? int.Parse(words[1]) : 1;
            for (int i = 0; i < frames && level != null; i++)
                Frame(command == "click", command == "esc");
            // Prints scene, colour and ball x values to two decimals, e.g. "-5.5 -6.05 -6.6" at
            // the start.
            Console.WriteLine(level == null ? scene : $"{scene} {Camera.main.backgroundColor} "
                + string.Join(" ", level.toplar.Select(top => $"{top.transform.position.x:0.##}")));
        }
    }
}
