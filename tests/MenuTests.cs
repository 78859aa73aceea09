/*
 * Each test drives the menu through a fresh Game with its own save file and score server, using
 * point, click, wait and key commands. It then checks scene objects, saved preferences, console
 * output or Engine.quit. The save values given to Game choose the branch that runs: a fresh save,
 * level 5 with 5 lives, or a run in progress elsewhere. Waits placed just short of and just past a
 * change fix when it happens.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>The menu, level 1: jobs 1 to 5, 8, 9 and 10, and the save rules they rest on.</summary>
public class MenuTests
{
    [Fact]
    public void Menu_start_sets_up_the_save_music_ball_and_pad()
    {
        // With no save values the save ends at level 4 with 5 lives. The ball is still at 0.9 s
        // and moving right by 1.1 s, the Left trigger closes by 3.1 s, and the title animation
        // plays by 5.1 s.
        var game = new Game();
        Assert.Equal((4, 5), (Pref("Level Accessed"), Pref("Lives")));
        Assert.Equal(1, Count("MMMusic(Clone)"));
        Assert.True(Find("MMMusic(Clone)").audio.isPlaying);
        game.Do("wait 0.9");
        Assert.Equal(0f, Find("MenuBall").rigidbody.velocity.x);
        game.Do("wait 0.2");
        Assert.True(Find("MenuBall").rigidbody.velocity.x > 0);
        Assert.True(Find("Left").collider.isTrigger);
        game.Do("wait 2");
        Assert.False(Find("Left").collider.isTrigger);
        Assert.False(Find("MCube").rigidbody.isKinematic);
        game.Do("wait 2");
        Assert.Equal("default", Find("Title").animation.playing);
        game.Do("enter Pad MenuBall", "wait 0.1");
        Assert.True(Find("Pad").renderer.enabled);
        Assert.Equal(1f, Find("Pad").renderer.material.color.a);
        game.Do("exit Pad MenuBall", "wait 1");
        Assert.False(Find("Pad").renderer.enabled);
    }

    [Fact]
    public void A_save_with_no_lives_left_gets_five_and_keeps_its_level()
    {
        // Lives of -1 count as none left: the save comes back with 5 lives and keeps level 5.
        new Game(("Lives", -1), ("Level Accessed", 5));
        Assert.Equal((5, 5), (Pref("Level Accessed"), Pref("Lives")));
    }

    [Fact]
    public void Hover_lights_the_label_and_pointing_at_nothing_dims_them_all()
    {
        var game = new Game();
        game.Do("point p_start", "wait 0.1");
        Assert.Equal(1f, LabelAlpha("p_start"));
        Assert.Equal(0.25f, LabelAlpha("p_quit"));
        game.Do("point", "wait 0.1");
        Assert.Equal(0.25f, LabelAlpha("p_start"));
    }

    /// <summary>
    /// Level 5 with 5 lives reads as no run in progress, so the label stays at 0.025 whether
    /// targeted or not and the plate rests at 0.25. With 3 lives the label lights to 1, dims to
    /// 0.25 at rest, and the plate rests at 1.
    /// </summary>
    [Theory]
    [InlineData(5, 5, 0.025f, 0.25f, 0.025f)]
    [InlineData(5, 3, 1f, 1f, 0.25f)]
    public void The_restart_plate_and_label_follow_the_save(int level, int lives, float targettedLabel, float restingPlate, float restingLabel)
    {
        var game = new Game(("Level Accessed", level), ("Lives", lives));
        game.Do("point p_restart", "wait 0.1");
        Assert.Equal(targettedLabel, LabelAlpha("p_restart"));
        game.Do("point", "wait 0.1");
        Assert.Equal(restingPlate, Find("p_restart").renderer.material.color.a);
        Assert.Equal(restingLabel, LabelAlpha("p_restart"));
    }

    [Fact]
    public void Start_on_a_fresh_save_pans_and_loads_the_name_screen_with_a_new_run()
    {
        var game = new Game();
        // At 1 s the menu is still loaded but CameraFocus is already past z 10. By 2.1 s level 4
        // is up, and the save holds a new run: 5 lives, level 5 and no score.
        game.Do("point p_start", "click", "wait 1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(Find("CameraFocus").transform.position.z > 10);
        game.Do("wait 1.1");
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal((5, 5, 0), (Pref("Lives"), Pref("Level Accessed"), Pref("Score")));
    }

    [Fact]
    public void Start_with_a_run_in_progress_loads_its_level_and_swaps_the_music()
    {
        var game = new Game(("Level Accessed", 7), ("Lives", 2));
        game.Do("point p_start", "click", "wait 2.1");
        Assert.Equal(7, Application.loadedLevel);
        Assert.Equal(0, Count("MMMusic(Clone)"));
        Assert.Equal(1, Count("Music(Clone)"));
    }

    [Fact]
    public void Start_with_five_lives_at_level_five_begins_a_new_run()
    {
        // Five lives at level 5 count as a fresh save even with a score of 900: the score is
        // cleared, level 4 loads and no play music is made.
        var game = new Game(("Level Accessed", 5), ("Lives", 5), ("Score", 900));
        game.Do("point p_start", "click", "wait 2.1");
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(0, Pref("Score"));
        Assert.Equal(0, Count("Music(Clone)"));
    }

    [Theory]
    [InlineData(7, 5)]
    [InlineData(5, 2)]
    public void Reset_on_a_run_in_progress_starts_a_new_run(int level, int lives)
    {
        var game = new Game(("Level Accessed", level), ("Lives", lives), ("Score", 300));
        game.Do("wait 0.1");
        Assert.Equal("Reset", LabelText("p_restart"));
        // Each row differs from 5 lives at level 5, so it counts as a run in progress, and the
        // reset applies on the click itself with no wait.
        game.Do("point p_restart", "click");
        Assert.Equal((5, 5, 0), (Pref("Lives"), Pref("Level Accessed"), Pref("Score")));
    }

    [Fact]
    public void Reset_on_a_fresh_save_changes_nothing_and_shows_no_label()
    {
        var game = new Game(("Score", 40));
        // A fresh save keeps level 4 and its score of 40, where a reset would have set level 5 and
        // score 0.
        game.Do("point p_restart", "click");
        Assert.Equal((5, 4, 40), (Pref("Lives"), Pref("Level Accessed"), Pref("Score")));
        Assert.Equal(string.Empty, LabelText("p_restart"));
    }

    [Fact]
    public void The_music_button_turns_red_and_fades_the_menu_music_then_brings_it_back()
    {
        var game = new Game();
        // Four seconds lets the fade finish: the first click ends at red and volume 0, the second
        // at white and 0.75.
        game.Do("point p_music", "click", "wait 4");
        Assert.Equal(Color.red, Find("p_music").renderer.material.color);
        Assert.Equal(0f, Find("MMMusic(Clone)").audio.volume);
        game.Do("click", "wait 4");
        Assert.Equal(Color.white, Find("p_music").renderer.material.color);
        Assert.Equal(0.75f, Find("MMMusic(Clone)").audio.volume);
    }

    /// <summary>
    /// Each InlineData row becomes the params array of commands.
    /// </summary>
    [Theory]
    [InlineData("point p_quit", "click")]
    [InlineData("key Escape")]
    public void Quit_or_escape_ends_the_program(params string[] commands)
    {
        new Game().Do(commands);
        Assert.True(Engine.quit);
    }

    [Fact]
    public void Quit_in_a_web_player_opens_the_site_that_matches_the_page()
    {
        var game = new Game();
        // The platform is set after start-up, so only the quit clicks see a web player. Output is
        // captured while each of the first three URLs is set as the page, then restored with
        // AutoFlush so later output appears at once. Three distinct "open http" lines show each
        // page maps to its own site.
        Application.platform = RuntimePlatform.WindowsWebPlayer;
        var pages = Find("p_quit").GetComponent<QuitButton>().URLs;
        var opened = new StringWriter();
        Console.SetOut(opened);
        for (int page = 0; page < 3; page++)
        {
            Application.absoluteURL = (string) pages[page];
            game.Do("point p_quit", "click");
        }
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        Assert.False(Engine.quit);
        string[] sites = opened.ToString().Trim().Split('\n');
        Assert.Equal(3, sites.Distinct().Count());
        Assert.All(sites, line => Assert.StartsWith("open http", line));
    }

    [Fact]
    public void The_attempt_counter_shows_the_servers_counts_and_refreshes()
    {
        var game = new Game();
        game.Do("wait 0.1");
        Assert.Equal("0 attempts - 0 completions\n", Text("Counter"));
        // One attempt and one score are posted straight to the server; within 5 s the counter
        // shows both, and the name appears exactly as sent.
        game.Ask("submitattempt.php");
        game.Ask("addscore.php?name=Ann*&score=700");
        game.Do("wait 5");
        Assert.Equal("1 attempts - 1 completions\nFirst completion by", Text("Counter"));
        Assert.Equal("Ann*", Text("Name"));
    }
}
