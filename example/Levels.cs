/*
 * Builds each level's objects when the engine calls Build with a level number: the menu, the
 * about, high-score and name screens, or the play level. Every level gets a fresh CameraFocus and
 * a Main Camera whose SmoothLookAt targets it; the focus is handed to the buttons and scripts that
 * move it before another level loads. The two music prefabs are made on the first Build and kept
 * off the live objects list. Score-server page URLs are built from server, which Host sets before
 * the first load.
 */
using System;
using UnityEngine;

/// <summary>
/// The host's part of each level: makes the objects that the scripts find by name or that carry a
/// script, with their fields set as the level sets them, and the two music prefabs.
/// </summary>
public static class Levels
{
    /// <summary>The score server's base URL, ending in "/".</summary>
    public static string server;
    /// <summary>
    /// Static, so they outlive level loads and Engine.Reset; the prefabs are made once per process.
    /// </summary>
    static Transform menuMusic;
    static Transform levelMusic;

    public static void Build(int level)
    {
        // MakePrefabs sets both fields, so testing one suffices.
        if (menuMusic == null)
        {
            MakePrefabs();
        }
        Transform focus = new GameObject("CameraFocus").transform;
        GameObject camera = Make("Main Camera", typeof(Camera), typeof(Animation), typeof(SmoothLookAt));
        camera.transform.position = new Vector3(0, 2, -10);
        camera.GetComponent<SmoothLookAt>().target = focus;
        // Level 1 is the menu, 2 to 4 and anything below 1 are screens, and 5 and above are the
        // play level.
        if (level == 1)
        {
            Menu(focus);
        }
        else if (level < 5)
        {
            Make("SpawnMusic", typeof(SpawnMusic)).GetComponent<SpawnMusic>().music = menuMusic;
            Screens(level, focus);
        }
        else
        {
            Play(focus);
        }
    }

    static void Menu(Transform focus)
    {
        Make("Start", typeof(Start)).GetComponent<Start>().music = menuMusic;
        Make("RaycastMouse", typeof(RaycastMouseMain));
        StartButton start = Button<StartButton>("p_start", "Start");
        start.music = levelMusic;
        start.camerafocus = focus;
        RestartButton restart = Button<RestartButton>("p_restart", "Reset");
        // The reset and music buttons also get a Renderer; the reset label gets Restarttext.
        restart.gameObject.AddComponent<Renderer>();
        restart.transform.Find("Text").gameObject.AddComponent<Restarttext>();
        Button<HelpButton>("p_help", "Help").camerafocus = focus;
        Button<HiscoreButton>("p_hiscore", "High scores").camerafocus = focus;
        Button<ToggleMusic>("p_music", null).gameObject.AddComponent<Renderer>();
        Button<QuitButton>("p_quit", "Quit");
        Make("MCube", typeof(Rigidbody)).rigidbody.isKinematic = true;
        Make("Left", typeof(Collider)).collider.isTrigger = true;
        Make("MenuBall", typeof(Rigidbody), typeof(menuballbehavior));
        Make("Pad", typeof(Renderer), typeof(menulandingeffect)).renderer.enabled = false;
        Make("Title", typeof(Animation), typeof(titleeffect));
        attempt_counter counter = Make("Counter", typeof(TextMesh), typeof(attempt_counter)).GetComponent<attempt_counter>();
        counter.attemptsURL = server + "attemptcounter.php";
        counter.completionsURL = server + "completioncounter.php";
        counter.nameURL = server + "completionname.php";
        Make("Name", typeof(TextMesh));
    }

    /// <summary>The about, high-score and name screens.</summary>
    static void Screens(int level, Transform focus)
    {
        // Level 2 is the about screen, 3 the high-score screen, and any other value the name
        // screen.
        if (level == 2)
        {
            Make("RaycastMouse", typeof(RaycastMouseAbout));
            Button<AboutBackButton>("p_aboutback", "Back").camerafocus = focus;
        }
        else if (level == 3)
        {
            Make("RaycastMouse", typeof(RaycastMouseHiscore));
            Button<HiscoreBackButton>("p_hiscoreback", "Back").camerafocus = focus;
            // Its default URLs are replaced with pages on the configured server.
            Highscore table = Make("ScoreNames", typeof(TextMesh), typeof(Highscore)).GetComponent<Highscore>();
            table.addScoreURL = server + "addscore.php";
            table.highscoreURL = server + "display.php";
            Make("YourScore", typeof(TextMesh), typeof(YourScore));
        }
        else
        {
            Make("RaycastMouse", typeof(RaycastMouseName));
            PlayButton play = Button<PlayButton>("p_play", "Play");
            play.music = levelMusic;
            play.camerafocus = focus;
            play.submitattemptURL = server + "submitattempt.php";
            Button<NameBackButton>("p_nameback", "Back").camerafocus = focus;
            Make("Name", typeof(TextMesh), typeof(EnterName));
        }
    }

    static void Play(Transform focus)
    {
        GameObject cube = Make("Cube", typeof(Rigidbody), typeof(cuberotation));
        // The cube is kinematic, so AddForce leaves its velocity alone; the ball starts at height
        // 1 with gravity off.
        cube.rigidbody.isKinematic = true;
        GameObject ball = Make("Ball", typeof(Rigidbody), typeof(Collider));
        ball.transform.position = new Vector3(0, 1, 0);
        ball.rigidbody.useGravity = false;
        gui hud = Make("HUD", typeof(gui)).GetComponent<gui>();
        hud.cube = cube.transform;
        hud.ball = ball.transform;
        Make("LevelTitle", typeof(TextMesh), typeof(leveltitledestroy));
        // Sound gives these objects short clips that do not play on awake, so only their scripts
        // start them.
        Sound(Make("Pickup", typeof(Collider), typeof(Renderer), typeof(AudioSource), typeof(collectdisappear)), "Pickup", 0.3f);
        GameObject pad = Make("Pad", typeof(Collider), typeof(Renderer), typeof(AudioSource), typeof(landingeffect));
        pad.renderer.enabled = false;
        Sound(pad, "Landing", 0.5f);
        Make("Trap", typeof(Renderer), typeof(TrapEffect));
        GameObject killZone = Make("KillZone", typeof(Collider), typeof(AudioSource), typeof(restart));
        killZone.GetComponent<restart>().camerafocus = focus;
        Sound(killZone, "Fall", 1f);
        GameObject chase = Make("ChaseView", typeof(Renderer), typeof(Moveme));
        chase.renderer.enabled = false;
        chase.GetComponent<Moveme>().target = cube.transform;
    }

    static void MakePrefabs()
    {
        // The prefabs are made live and then taken off the objects list by Prefab, so no level
        // load awakens or destroys them.
        GameObject menu = Make("MMMusic", typeof(AudioSource));
        menu.audio.clip = new AudioClip { name = "Menu theme", length = 300f };
        menu.audio.volume = 0.75f;
        menuMusic = Engine.Prefab(menu).transform;
        GameObject music = Make("Music", typeof(AudioSource), typeof(Music));
        music.audio.volume = 0f;
        for (int track = 1; track <= 10; track++)
        {
            // Fills the Music fields clip1 to clip10 by reflection; track n lasts 20 + n seconds,
            // e.g. clip3 is "Track 3" at 23 seconds.
            typeof(Music).GetField("clip" + track).SetValue(music.GetComponent<Music>(), new AudioClip { name = "Track " + track, length = 20f + track });
        }
        levelMusic = Engine.Prefab(music).transform;
    }

    /// <summary>
    /// Components are added in the listed order, which is the order AwakenNew later sends them Main
    /// and Awake.
    /// </summary>
    static GameObject Make(string name, params Type[] components)
    {
        var made = new GameObject(name);
        Array.ForEach(components, type => made.AddComponent(type));
        return made;
    }

    /// <summary>A button: Target, a collider, its script and, but for p_music, a "Text" label.</summary>
    static T Button<T>(string name, string label) where T : Component
    {
        GameObject button = Make(name, typeof(Target), typeof(Collider));
        if (label != null)
        {
            GameObject text = Make("Text", typeof(Renderer), typeof(TextMesh));
            text.GetComponent<TextMesh>().text = label;
            // As a child, the label is removed with its button on a level load and prints as e.g.
            // p_start/Text.
            text.transform.parent = button.transform;
        }
        return button.AddComponent<T>();
    }

    static void Sound(GameObject owner, string clip, float length)
    {
        owner.audio.clip = new AudioClip { name = clip, length = length };
        // Without this, AwakenNew would play the clip as soon as the level is built.
        owner.audio.playOnAwake = false;
    }
}
