/*
 * Drives a Game through scripted steps (pointing, clicking, waiting, typing, entering triggers),
 * then checks the loaded level, shown texts, player prefs and replies from the score server pages.
 * Each test starts from a fresh Game, or from level 5 with prefs set by hand.
 */
using UnityEngine;
using Xunit;
using static Game;

/// <summary>The about, high-score and name screens: jobs 6, 7, 11, 12 and the end of a game (18).</summary>
public class ScreenTests
{
    [Fact]
    public void Help_shows_the_about_screen_where_back_hovers_and_returns_to_the_menu()
    {
        var game = new Game();
        game.Do("point p_help", "click", "wait 2.1");
        Assert.Equal(2, Application.loadedLevel);
        game.Do("point p_aboutback", "wait 0.1");
        // Hovering alone, with only 0.1 s of waiting, must bring the label to full alpha 1.
        Assert.Equal(1f, LabelAlpha("p_aboutback"));
        game.Do("click", "wait 2.1");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void High_scores_lists_the_servers_best_and_back_returns_to_the_menu()
    {
        var game = new Game();
        game.Ask("addscore.php?name=Bo&score=300");
        game.Ask("addscore.php?name=Ann&score=900");
        game.Do("point p_hiscore", "click", "wait 2.1");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal("Ann 900\nBo 300", Text("ScoreNames"));
        game.Do("point p_hiscoreback", "click", "wait 2.1");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void A_typed_name_starts_the_game_and_counts_an_attempt()
    {
        var game = new Game();
        // "\\b" is a literal backslash then b, so the step text is "type \b"; it must remove the
        // trailing x, leaving "Ann".
        game.Do("point p_start", "click", "wait 2.1", "type Annx", "type \\b", "point p_play", "click");
        Assert.Equal("Ann", Text("Name"));
        // The counter is already 1 at the click, before any waiting.
        Assert.Equal("1", game.Ask("attemptcounter.php"));
        game.Do("wait 1");
        // One second in, the menu music is below 0.75 volume, so it fades before the level loads.
        Assert.True(Find("MMMusic(Clone)").audio.volume < 0.75f);
        game.Do("wait 1.1");
        Assert.Equal(5, Application.loadedLevel);
        Assert.Equal("Ann", PlayerPrefs.GetString("Name"));
        Assert.Equal((0, 1), (Count("MMMusic(Clone)"), Count("Music(Clone)")));
    }

    [Fact]
    public void Play_with_no_name_does_nothing()
    {
        var game = new Game();
        // Without a name, even 3 s later the screen stays at level 4 and no attempt is counted.
        game.Do("point p_start", "click", "wait 2.1", "point p_play", "click", "wait 3");
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal("0", game.Ask("attemptcounter.php"));
    }

    [Fact]
    public void Back_on_the_name_screen_returns_to_the_menu()
    {
        var game = new Game();
        game.Do("point p_start", "click", "wait 2.1", "point p_nameback", "click", "wait 1.9");
        // At 1.9 s the switch hasn't happened; by 2.1 s it has.
        Assert.Equal(4, Application.loadedLevel);
        game.Do("wait 0.2");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Theory]
    [InlineData(0, "Ann 150")]
    [InlineData(1, "Ann* 150")]
    public void Losing_the_last_ball_ends_the_game_and_posts_the_score(int win, string listed)
    {
        var game = InLevel(5);
        PlayerPrefs.SetInt("Lives", 0);
        PlayerPrefs.SetInt("Win", win);
        PlayerPrefs.SetString("Name", "Ann");
        game.Do("enter KillZone Ball", "wait 2.1");
        // Lives goes from 0 to -1, since this ball was the last.
        Assert.Equal((3, -1, 5), (Application.loadedLevel, Pref("Lives"), Pref("Level Accessed")));
        Assert.Equal("Score: 150", Text("YourScore"));
        Assert.Equal(listed, Text("ScoreNames"));
        // Leaving and reopening the high scores still shows the posted score.
        game.Do("point p_hiscoreback", "click", "wait 2.1", "point p_hiscore", "click", "wait 2.1");
        Assert.Equal(listed, Text("ScoreNames"));
    }
}
