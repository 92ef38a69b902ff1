/*
 * Starts from the main menu and checks each menu button by the panels it shows and the click,
 * music and scene lines it prints, along with the saved Music and Highscore values and the quit
 * flag.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : HostTest
{
    [Fact]
    public void StartGameClicksLoadsGameplayAndScoreCountsAFrame()
    {
        string output = Run("press StartGame", "frames 30");

        // the click, the music start and the scene load must print in this order
        Assert.Contains("[sound] click\n[music] play music\n[scene] Gameplay", output.Replace("\r", ""));
        // the score counts one a frame, so thirty frames read 30
        Assert.Equal("30", Get<Text>("Score").text);
        Assert.True(Position("Main Camera").y < 0);
    }

    [Fact]
    public void InstructionsShowsItsPanelAndBackHidesBothPanels()
    {
        Assert.Contains("[sound] click", Run("press InstructionsButton"));
        Assert.True(Find("IntroductionPanel").activeSelf);

        Run("press Highscore");
        Assert.Contains("[sound] click", Run("press BackButton"));
        Assert.False(Find("IntroductionPanel").activeSelf);
        Assert.False(Find("HighscorePanel").activeSelf);
    }

    [Fact]
    public void HighscoreIsZeroBeforeAnyGameThenTheBestScoreBackInTheMenu()
    {
        Run("press Highscore");
        Assert.True(Find("HighscorePanel").activeSelf);
        // HostTest's constructor clears PlayerPrefs and GetFloat gives 0 for a missing key, so
        // nothing has been saved yet
        Assert.Equal("0", Get<Text>("HighscoreText").text);

        Play("frames 40");
        Run(FourBites);
        string score = Get<Text>("Score").text;
        // the score at game over is the best so far, so the menu's panel must show the same text
        Assert.Contains("[scene] MainMenu", Run("press MainMenu", "press Highscore"));
        Assert.Equal(score, Get<Text>("HighscoreText").text);
    }

    [Fact]
    public void SoundOnOffStopsAndPlaysTheMusicAndSwapsTheSprite()
    {
        // the first press turns music off, saving Music 0 and swapping the button sprite; a second
        // press turns both back
        Assert.Contains("[music] stop music", Run("press SoundOnOff"));
        Assert.Equal(0, PlayerPrefs.GetInt("Music"));
        Assert.Equal("off", Get<Button>("MusicButton").image.sprite.name);
        Assert.False(Get<AudioSource>("Music").isPlaying);

        Assert.Contains("[music] play music", Run("press SoundOnOff"));
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        Assert.Equal("on", Get<Button>("MusicButton").image.sprite.name);
        Assert.True(Get<AudioSource>("Music").isPlaying);
    }

    [Fact]
    public void NoButtonPlaysASoundWhileMusicIsOff()
    {
        // walks every button, a pause, a tap and a restart with music off; the quit must still
        // happen
        string output = Run("press SoundOnOff", "press InstructionsButton", "press BackButton", "press Highscore", "press StartGame",
            "frames 1", "press Pause", "press Resume", "frames 200", "tap 700 1100", "press Restart", "frames 1", "press Quit");

        Assert.DoesNotContain("[sound]", output);
        Assert.Contains("[quit]", output);
    }

    [Fact]
    public void QuitGameClicksAndQuits()
    {
        // Equal, not Contains: the click and the quit line must be the only output
        Assert.Equal("[sound] click\n[quit]\n", Run("press QuitGame").Replace("\r", ""));
        Assert.True(Application.quit);
    }
}//end class
