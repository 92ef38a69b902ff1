/*
 * Drives a started game through the Gameplay scene's buttons and checks pause, game over, restart
 * and quit. Each check looks at the objects shown or hidden, Time.timeScale, the printed sounds
 * and the saved Highscore, while State snapshots what must freeze.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : HostTest
{
    /// <summary>
    /// score text, camera y and the first and sixth layers' y, space-separated, so one string
    /// compare covers all four and Split can take them apart again
    /// </summary>
    private static string State()
    {
        return Get<Text>("Score").text + " " + Position("Main Camera").y + " " + Position("Background1").y + " " + Position("Background6").y;
    }//end state

    [Fact]
    public void StartOfPlayBloopsHidesPanelsAndShowsPauseButton()
    {
        string output = Run("press StartGame", "frames 1");

        // Replace drops carriage returns so the expected newlines match on any platform; bloop2
        // must print before bloop
        Assert.Contains("[sound] bloop2\n[sound] bloop\n", output.Replace("\r", ""));
        Assert.False(Find("PausePanel").activeSelf);
        Assert.False(Find("GameOverPanel").activeSelf);
        Assert.True(Find("PauseButton").activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void PauseStopsScoreLayersAndCameraAndResumeMovesThemAgain()
    {
        Play("frames 10");
        Assert.Contains("[sound] click", Run("press Pause"));
        Assert.True(Find("PausePanel").activeSelf);
        Assert.Equal(0, Time.timeScale);
        // timeScale 0 makes each frame's deltaTime 0 and skips FixedUpdate and the velocity step,
        // so ten more frames must leave this snapshot as it is
        string paused = State();
        Run("frames 10");
        Assert.Equal(paused, State());

        Run("press Resume", "frames 10");
        Assert.False(Find("PausePanel").activeSelf);
        string[] before = paused.Split(' '), after = State().Split(' ');
        for (int i = 0; i < before.Length; i++)
        {
            Assert.NotEqual(before[i], after[i]);
        }
    }

    [Fact]
    public void GameOverStopsPlayAndKeepsTheBestScore()
    {
        Play("frames 40");
        // FourBites wakes the enemies and takes four bites, a quarter of oxygen each, which must
        // end the game
        Run(FourBites);
        Assert.True(Find("GameOverPanel").activeSelf);
        Assert.False(Find("PauseButton").activeSelf);
        string over = State();
        float best = PlayerPrefs.GetFloat("Highscore");
        Assert.Equal(Get<Text>("Score").text, best.ToString());
        Run("frames 5");
        Assert.Equal(over, State());

        Run("press Restart", "frames 5");
        // the second game has run only a handful of frames, so its lower score must leave the
        // saved best untouched
        Run(FourBites);
        Assert.True(Find("GameOverPanel").activeSelf);
        Assert.Equal(best, PlayerPrefs.GetFloat("Highscore"));
    }

    [Fact]
    public void RestartReloadsGameplayWithAFreshScore()
    {
        Play("frames 40");
        Run(FourBites);

        Assert.Contains("[scene] Gameplay", Run("press Restart", "frames 3"));
        Assert.Equal("3", Get<Text>("Score").text);
        Assert.False(Find("GameOverPanel").activeSelf);
        Assert.False(Find("PausePanel").activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void QuitClicksAndQuits()
    {
        Assert.EndsWith("[sound] click\n[quit]\n", Play("press Quit").Replace("\r", ""));
    }
}//end class
