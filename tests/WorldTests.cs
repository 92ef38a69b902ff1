/*
 * Checks the scrolling world: each background layer's fall per frame and their scale to the view's
 * width. It also checks the camera's speeding fall and what the Collector and the Activators do to
 * backgrounds, enemies, particles, oxygen and the shield bubble.
 */
using UnityEngine;
using Xunit;

public class WorldTests : HostTest
{
    /// <summary>
    /// each layer's fall per frame, Background1 to Background6, at timeScale 1
    /// </summary>
    private static readonly float[] Speeds = { 0.01f, 0.02f, 0.03f, 0.05f, 0.06f, 0.08f };

    private static void AssertLayersMoveAFrame(bool moving)
    {
        float[] before = new float[6];
        for (int i = 0; i < 6; i++)
        {
            before[i] = Position("Background" + (i + 1)).y;
        }
        Run("frames 1");
        for (int i = 0; i < 6; i++)
        {
            // while paused or over the layers must not move at all; 4 is the decimal places
            // compared
            Assert.Equal(moving ? Speeds[i] : 0, before[i] - Position("Background" + (i + 1)).y, 4);
        }
    }//end assertlayersmoveaframe

    [Fact]
    public void LayersScrollAtTheirSpeedsAndStandStillWhilePausedOrOver()
    {
        Play();
        AssertLayersMoveAFrame(true);
        Run("press Pause");
        AssertLayersMoveAFrame(false);
        Run("press Resume");
        AssertLayersMoveAFrame(true);
        Run(FourBites);
        AssertLayersMoveAFrame(false);
        Run("press Restart", "frames 1");
        AssertLayersMoveAFrame(true);
    }

    [Fact]
    public void BackgroundsAreScaledToTheViewsWidth()
    {
        Play();
        for (int i = 1; i <= 6; i++)
        {
            // 5.625 is the view's full width, twice the half width 2.8125 of orthographicSize 5
            Assert.Equal(5.625f / 4, Find("Background" + i).transform.localScale.x, 4);
        }
    }

    [Fact]
    public void CameraFallsFasterEachSecondUpToItsTopSpeed()
    {
        Play("frames 299");
        float y = Position("Main Camera").y;
        Run("frames 1");
        // after 300 frames, five seconds, the camera falls about 1 a second; 1500 frames later
        // about 3.2, its top speed
        Assert.InRange((y - Position("Main Camera").y) * 60, 0.99f, 1.01f);

        Run("frames 1200");
        y = Position("Main Camera").y;
        Run("frames 1");
        Assert.InRange((y - Position("Main Camera").y) * 60, 3.19f, 3.21f);
    }

    [Fact]
    public void CollectorRecyclesByTagAndActivatorsWakeEnemiesAndOxygen()
    {
        Play("touch Collector Activator1", "touch Collector Activator2");
        // expected y of Deadly1 to Deadly6 once both Activators have fired
        float[] rows = { 58, 62, 66, 70, 58, 54 };
        for (int i = 1; i <= 6; i++)
        {
            Assert.True(Find("Deadly" + i).activeSelf);
            // each enemy starts at the view's right edge, half of 5.625
            Assert.Equal(5.625f / 2, Position("Deadly" + i).x, 3);
            Assert.Equal(rows[i - 1], Position("Deadly" + i).y, 3);
        }
        for (int i = 1; i <= 3; i++)
        {
            Assert.True(Find("Oxygen" + i).activeSelf);
            Assert.InRange(Position("Oxygen" + i).x, -1, 3);
            Assert.InRange(Position("Oxygen" + i).y, 27, 29);
        }

        // recycles by tag: a background, an enemy and a particle move to new places, and an oxygen
        // bubble and the shield bubble, hidden after being touched, are shown again
        Run("touch Collector Background1", "touch Collector Deadly1", "touch Collector Particle", "touch Player Oxygen1",
            "touch Player ShieldBubble", "touch Collector Oxygen1", "touch Collector ShieldBubble");
        Assert.Equal("0 24 0.5", $"{Position("Background1").x} {Position("Background1").y} {Position("Background1").z}");
        Assert.Equal(5.625f / 2, System.Math.Abs(Position("Deadly1").x), 3);
        Assert.Equal(58, Position("Deadly1").y, 3);
        Assert.Equal(3, System.Math.Abs(Position("Particle").x));
        Assert.Equal(24, Position("Particle").y);
        Assert.True(Get<SpriteRenderer>("Oxygen1").enabled);
        Assert.InRange(Position("Oxygen1").y, 27, 29);
        Assert.True(Get<SpriteRenderer>("ShieldBubble").enabled);
    }
}//end class
