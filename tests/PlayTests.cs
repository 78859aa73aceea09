/*
 * Each test enters a play level through Game.InLevel, which comes from the menu on a save with 3
 * lives and 150 points. It then drives the level with wait, key and axis commands, and with enter
 * and exit commands that name a trigger and the object crossing it. Results are read from scene
 * objects, saved preferences, GUI labels and audio sources, and waits on either side of a change
 * fix its timing.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>The play levels, 5 and up: jobs 13 to 21, and the rules they rest on.</summary>
public class PlayTests
{
    [Fact]
    public void The_level_title_shows_and_the_cube_and_ball_are_held_for_three_seconds()
    {
        // Level 6 is titled Level 2. The title is gone by 1.2 s, and cube and ball are still held
        // at 2.4 s but released by 2.6 s.
        var game = InLevel(6);
        Assert.Equal("Level 2", Text("LevelTitle"));
        game.Do("wait 1.2");
        Assert.Null(Find("LevelTitle"));
        game.Do("wait 1.2");
        Assert.True(Find("Cube").rigidbody.isKinematic);
        Assert.False(Find("Ball").rigidbody.useGravity);
        game.Do("wait 0.2");
        Assert.False(Find("Cube").rigidbody.isKinematic);
        Assert.True(Find("Ball").rigidbody.useGravity);
    }

    [Fact]
    public void Escape_removes_the_level_title_at_once()
    {
        var game = InLevel(5);
        // No wait follows the key, so the title must go within the same command.
        game.Do("key Escape");
        Assert.Null(Find("LevelTitle"));
    }

    [Fact]
    public void The_hud_shows_lives_score_clock_bonus_and_track_and_F_toggles_full_screen()
    {
        var game = InLevel(5);
        // After 32.5 s the first four labels give lives in two digits, score in seven, the clock
        // and the bonus. The last label names the track.
        game.Do("wait 32.5");
        Assert.Equal(new[] { "03", "0000150", "00:30.0", "Bonus: +300" }, GUI.labels.Take(4));
        Assert.StartsWith("Track ", GUI.labels.Last());
        game.Do("key F");
        Assert.True(Screen.fullScreen);
        game.Do("key F");
        Assert.False(Screen.fullScreen);
    }

    /// <summary>
    /// Each row pairs an axis at +1 with the sign of the spin it gives: Horizontal spins about
    /// negative z, Vertical about positive x, Rotation about negative y. The spin is zero at 2 s
    /// while the cube is held and present by 3.5 s.
    /// </summary>
    [Theory]
    [InlineData("Horizontal", 0f, 0f, -1f)]
    [InlineData("Vertical", 1f, 0f, 0f)]
    [InlineData("Rotation", 0f, -1f, 0f)]
    public void Each_axis_tilts_the_cube_once_it_is_free(string axis, float x, float y, float z)
    {
        var game = InLevel(5);
        Find("Cube").transform.position = new Vector3(3, 1, 2);
        game.Do("axis " + axis + " 1", "wait 2");
        Assert.Equal(0f, Find("Cube").rigidbody.angularVelocity.magnitude);
        game.Do("wait 1.5");
        Vector3 spin = Find("Cube").rigidbody.angularVelocity;
        Assert.Equal((x, y, z), (Sign(spin.x), Sign(spin.y), Sign(spin.z)));
    }

    static float Sign(float value) => System.MathF.Sign(value);

    [Fact]
    public void The_ball_collects_a_pickup_for_fifty_points_and_nothing_else_does()
    {
        var game = InLevel(5);
        // The Cube entering leaves the score at 150, and only the Ball adds 50, making 200. The
        // pickup lingers past 0.3 s and is gone by 0.4 s.
        game.Do("enter Pickup Cube");
        Assert.Equal(150, Pref("Score"));
        Assert.True(Find("Pickup").renderer.enabled);
        game.Do("enter Pickup Ball");
        Assert.Equal(200, Pref("Score"));
        Assert.True(Find("Pickup").audio.isPlaying);
        Assert.False(Find("Pickup").renderer.enabled);
        game.Do("wait 0.3");
        Assert.NotNull(Find("Pickup"));
        game.Do("wait 0.1");
        Assert.Null(Find("Pickup"));
    }

    [Fact]
    public void A_pad_lights_and_sounds_on_entry_and_fades_after_exit_and_a_trap_blinks()
    {
        var game = InLevel(5);
        game.Do("enter Pad Ball", "wait 0.1");
        Assert.True(Find("Pad").renderer.enabled);
        Assert.Equal(1f, Find("Pad").renderer.material.color.a);
        Assert.True(Find("Pad").audio.isPlaying);
        game.Do("exit Pad Ball", "wait 0.5");
        Assert.True(Find("Pad").renderer.material.color.a < 1f);
        game.Do("wait 0.5");
        Assert.False(Find("Pad").renderer.enabled);
        // 200 steps of 0.02 s sample the trap over 4 s. It must be seen off and then on again
        // after that first off, which a trap that only switched off would fail.
        var seen = Enumerable.Range(0, 200).Select(frame => { game.Do("wait 0.02"); return Find("Trap").renderer.enabled; }).ToList();
        Assert.Contains(false, seen);
        Assert.Contains(true, seen.Skip(seen.IndexOf(false)));
    }

    [Fact]
    public void Losing_a_ball_takes_a_life_and_replays_the_level()
    {
        var game = InLevel(6);
        // Only the Ball costs a life, 3 to 2. It sits at x 1000 until the reload within 2.1 s puts
        // it back at x 0.
        game.Do("enter KillZone Cube");
        Assert.Equal(3, Pref("Lives"));
        game.Do("enter KillZone Ball");
        Assert.Equal(2, Pref("Lives"));
        Assert.True(Find("KillZone").audio.isPlaying);
        Assert.Equal(1000f, Find("Ball").transform.position.x);
        game.Do("wait 2.1");
        Assert.Equal(6, Application.loadedLevel);
        Assert.Equal(0f, Find("Ball").transform.position.x);
    }

    [Fact]
    public void Escape_in_a_play_level_returns_to_the_menu_with_the_music_going_quiet()
    {
        var game = InLevel(5);
        game.Do("wait 1");
        Assert.Equal(0.3f, Find("Music(Clone)").audio.volume);
        // The music clone outlives the return: level 1 loads within 2.1 s of Escape, the program
        // keeps running, and the volume fades from 0.3 to 0.
        game.Do("key Escape", "wait 1");
        Assert.True(Find("Music(Clone)").audio.volume < 0.3f);
        game.Do("wait 1.1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.False(Engine.quit);
        Assert.Equal(0f, Find("Music(Clone)").audio.volume);
    }

    [Fact]
    public void The_chase_view_shows_once_the_cube_has_been_still_for_three_seconds_or_after_ten()
    {
        var game = InLevel(5);
        // The chase view appears between 2.4 s and 2.6 s and hides within 0.1 s of rotation input.
        // It is back within 5 s with no further command.
        game.Do("wait 2.4");
        Assert.False(Find("ChaseView").renderer.enabled);
        game.Do("wait 0.2");
        Assert.True(Find("ChaseView").renderer.enabled);
        game.Do("axis Rotation 1", "wait 0.1");
        Assert.False(Find("ChaseView").renderer.enabled);
        game.Do("wait 5");
        Assert.True(Find("ChaseView").renderer.enabled);
    }

    [Fact]
    public void C_switches_the_saved_camera_view_which_the_next_level_applies()
    {
        var game = InLevel(5);
        // Each C steps the saved Position and plays its animation: 1 for side, 2 for above. After
        // the reload nothing plays at first, and within 1 s the view saved as 2 plays.
        game.Do("key C");
        Assert.Equal((1, "Camera Adjust Side"), (Pref("Position"), Find("Main Camera").animation.playing));
        game.Do("key C");
        Assert.Equal((2, "Camera Adjust Above"), (Pref("Position"), Find("Main Camera").animation.playing));
        game.Do("enter KillZone Ball", "wait 2.1");
        Assert.Null(Find("Main Camera").animation.playing);
        game.Do("wait 1");
        Assert.Equal("Camera Adjust Above", Find("Main Camera").animation.playing);
    }

    [Fact]
    public void The_level_music_plays_the_next_track_when_one_ends_and_M_turns_it_down_and_up()
    {
        var game = InLevel(5);
        AudioSource music = Find("Music(Clone)").audio;
        string first = music.clip.name;
        Assert.Contains(first, new[] { "Track 1", "Track 2" });
        // Waiting the clip's length plus 0.1 s runs it past its end, so the other track of the
        // pair must be playing. M sets volume 0 and PlayMusic 0, and a second M restores 0.3 and
        // 1.
        game.Do("wait " + (music.clip.length + 0.1f));
        Assert.Equal(first == "Track 1" ? "Track 2" : "Track 1", music.clip.name);
        game.Do("key M", "wait 1");
        Assert.Equal((0f, 0), (music.volume, Pref("PlayMusic")));
        game.Do("key M", "wait 1");
        Assert.Equal((0.3f, 1), (music.volume, Pref("PlayMusic")));
    }

    /// <summary>
    /// One level per band, 8, 13, 18, 23 and 24, is paired with the two tracks it may draw. InLevel
    /// has already checked the level loaded.
    /// </summary>
    [Theory]
    [InlineData(8, "Track 1", "Track 2")]
    [InlineData(13, "Track 3", "Track 4")]
    [InlineData(18, "Track 5", "Track 6")]
    [InlineData(23, "Track 7", "Track 8")]
    [InlineData(24, "Track 9", "Track 10")]
    public void Each_band_of_levels_has_its_own_two_tracks(int level, string one, string other)
    {
        InLevel(level);
        Assert.Contains(Find("Music(Clone)").audio.clip.name, new[] { one, other });
    }

    [Fact]
    public void Left_control_jumps_to_level_29()
    {
        var game = InLevel(5);
        // No wait follows the key: level 29 is loaded and saved as Level Accessed by the time the
        // command returns.
        game.Do("key LeftControl");
        Assert.Equal((29, 29), (Application.loadedLevel, Pref("Level Accessed")));
    }
}
