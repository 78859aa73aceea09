using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

// The engine's state is static: one game at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh start of the example with its own save file and score server, driven by the typed
/// commands the player would give.
/// </summary>
public class Game
{
    public readonly string server;

    /// <summary>Starts at level 1 on a save holding these values.</summary>
    public Game(params (string key, int value)[] save)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint) probe.LocalEndpoint).Port;
        probe.Stop();
        new ScoreServer(port);
        server = "http://127.0.0.1:" + port + "/";
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        foreach ((string key, int value) in save)
        {
            PlayerPrefs.SetInt(key, value);
        }
        Host.Start(server, PlayerPrefs.path);
    }

    /// <summary>Continues a run into this play level with 3 lives and 150 points.</summary>
    public static Game InLevel(int level)
    {
        var game = new Game(("Level Accessed", level), ("Lives", 3), ("Score", 150));
        game.Do("point p_start", "click", "wait 2.5", "point");
        Assert.Equal(level, Application.loadedLevel);
        return game;
    }

    public void Do(params string[] commands)
    {
        Array.ForEach(commands, command => Host.Command(command, Console.Out));
    }

    /// <summary>The page's answer from this game's score server.</summary>
    public string Ask(string page)
    {
        return new WWW(server + page).data;
    }

    public static GameObject Find(string name) => GameObject.Find(name);

    public static int Count(string name) => Engine.objects.Count(o => o.name == name);

    public static int Pref(string key) => PlayerPrefs.GetInt(key);

    public static float LabelAlpha(string button) => Find(button).transform.Find("Text").renderer.material.color.a;

    public static string LabelText(string button) => Find(button).transform.Find("Text").GetComponent<TextMesh>().text;

    public static string Text(string name) => Find(name).GetComponent<TextMesh>().text;
}
