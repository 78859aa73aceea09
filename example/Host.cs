/*
 * Drives the game from text lines: Main checks the arguments, sets the culture and calls Start,
 * which resets the engine, sets the save file and score server and loads level 1. Each input line
 * then goes to Command until input ends or a frame sets Engine.quit. Command turns words into
 * pointer, key, text and axis input, runs frames, sends trigger messages or calls Show, which
 * prints the live objects. Pointer and axis words only set state; the next click, key, type or
 * wait frame is what uses it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's part: starts at level 1, runs 50 frames to a simulated second and takes one
/// typed command a line until the input ends or the game quits.
/// </summary>
public static class Host
{
    public static int Main(string[] args)
    {
        // Without a server URL there is nothing to build level 1 against, so it prints the usage
        // and exits with 2.
        if (args.Length == 0)
        {
            Console.Error.WriteLine("usage: Example SERVER-URL [PLAYERPREFS-FILE]");
            return 2;
        }
        // With the invariant culture, Show writes numbers such as 0.75 with a dot on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Start(args[0], args.Length > 1 ? args[1] : "playerprefs.txt");
        string line;
        // Quit is tested before reading, so the loop stops right after the frame that quits.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            // A bad command, such as an unknown object name or key, is reported and the loop goes
            // on.
            try
            {
                Command(line, Console.Out);
            }
            catch (Exception e)
            {
                Console.WriteLine("cannot do \"" + line + "\": " + e.Message);
            }
        }
        return 0;
    }

    /// <summary>A fresh start of the game: the score server's base URL and the save file.</summary>
    public static void Start(string server, string playerPrefsFile)
    {
        Engine.Reset();
        PlayerPrefs.path = playerPrefsFile;
        Levels.server = server.TrimEnd('/') + "/";
        Engine.levelBuilder = Levels.Build;
        Engine.Load(1);
    }

    public static void Command(string line, TextWriter output)
    {
        // Runs of spaces give no empty words; a blank line gives none, so the switch sees null.
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (word.FirstOrDefault())
        {
            case null:
                break;
            case "point":
                Physics.underPointer = word.Length > 1 ? Named(word[1]).collider : null;
                break;
            case "click":
                // Frame clears pressed keys and typed text at its end, so each press lasts one
                // frame.
                Input.pressed.Add(KeyCode.Mouse0);
                Engine.Frame();
                break;
            case "key":
                // Enum.Parse is case-sensitive here, so "escape" throws.
                Input.pressed.Add(Enum.Parse<KeyCode>(word[1]));
                Engine.Frame();
                break;
            case "type":
                // "\b" in the text stands for a backspace.
                Input.inputString = line.Trim().Substring(4).TrimStart().Replace("\\b", "\b");
                Engine.Frame();
                break;
            case "axis":
                // Axis values persist across frames until set again or reset.
                Input.axes[word[1]] = float.Parse(word[2], CultureInfo.InvariantCulture);
                break;
            case "wait":
                // Seconds become frames at 50 a second, rounded to even: "wait 2" runs 100, while
                // "wait 0.01" gives 0.5 and runs none.
                for (int frames = (int) Math.Round(double.Parse(word[1], CultureInfo.InvariantCulture) * 50); frames > 0 && !Engine.quit; frames--)
                {
                    Engine.Frame();
                }
                break;
            case "enter":
            case "exit":
                Collider other = Named(word[2]).collider;
                // Every component of the first object gets the message with the other collider;
                // Send skips those that are not scripts.
                Named(word[1]).components.ToList().ForEach(c => Engine.Send(c, word[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other));
                break;
            case "show":
                Show(output);
                break;
            default:
                output.WriteLine("commands: point [NAME], click, key KEYCODE, type TEXT, axis NAME VALUE, wait SECONDS, enter OBJECT OTHER, exit OBJECT OTHER, show");
                break;
        }
    }

    static GameObject Named(string name)
    {
        return GameObject.Find(name) ?? throw new ArgumentException("no live object is named " + name);
    }

    static void Show(TextWriter output)
    {
        output.WriteLine("level " + Application.loadedLevel + (Screen.fullScreen ? ", full screen" : ", windowed"));
        foreach (GameObject shown in Engine.objects)
        {
            var parts = new List<string> { PathOf(shown.transform) + " at " + shown.transform.position };
            parts.AddRange(shown.components.OfType<MonoBehaviour>().Select(script => script.GetType().Name));
            if (shown.GetComponent<TextMesh>() is TextMesh text)
            {
                parts.Add("text \"" + text.text.Replace("\n", "\\n") + "\"");
            }
            if (shown.renderer is Renderer renderer)
            {
                Color color = renderer.material.color;
                parts.Add($"renderer {(renderer.enabled ? "on" : "off")} color {color.r:0.##} {color.g:0.##} {color.b:0.##} alpha {color.a:0.###}");
            }
            if (shown.audio is AudioSource audio)
            {
                parts.Add($"audio {audio.clip?.name ?? "none"} volume {audio.volume:0.###} {(audio.isPlaying ? "playing" : "stopped")}");
            }
            if (shown.rigidbody is Rigidbody body)
            {
                parts.Add($"rigidbody {(body.isKinematic ? "kinematic" : "free")}{(body.useGravity ? " gravity" : "")} velocity {body.velocity} spin {body.angularVelocity}");
            }
            if (shown.collider?.isTrigger == true)
            {
                parts.Add("trigger");
            }
            if (shown.animation is Animation animation)
            {
                parts.Add("animation " + (animation.playing ?? "still"));
            }
            output.WriteLine("  " + string.Join("; ", parts));
        }
        // These are the labels from the last frame's OnGUI, since Frame clears them just before
        // it.
        output.WriteLine("gui: " + string.Join(" | ", GUI.labels));
        output.WriteLine("prefs: " + string.Join(", ", PlayerPrefs.values.Select(p => p.Key + "=" + p.Value)));
    }

    static string PathOf(Transform transform)
    {
        // Builds a slash path from the root down, e.g. "p_start/Text".
        return transform.parent == null ? transform.name : PathOf(transform.parent) + "/" + transform.name;
    }
}
