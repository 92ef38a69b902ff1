/*
 * Checks how the player moves, read from its Rigidbody's velocity: taps push it away after a start
 * delay, walls push it back, and enemies swim and bump it. AddForce adds force × deltaTime with
 * mass 1, and deltaTime keeps the last frame's 1/60 between frames, so a force F added by a
 * command shows as F/60.
 */
using System;
using System.Globalization;
using UnityEngine;
using Xunit;

public class MovementTests : HostTest
{
    private static Vector3 Velocity() => Get<Rigidbody>("Player").velocity;

    //taps the screen pixel that shows the world point the player's position plus dir
    private static string TapAt(float dirX, float dirY)
    {
        Vector3 player = Position("Player"), camera = Position("Main Camera");
        // inverts ScreenToWorldPoint for the default orthographicSize 5 on a 1080 × 1920 screen:
        // half height 5, half width 5 × 1080 / 1920 = 2.8125; a point level with the camera lands
        // on pixel row 960
        float x = ((player.x + dirX) / 2.8125f + 1) / 2 * 1080, y = ((player.y + dirY - camera.y) / 5 + 1) / 2 * 1920;
        return Run(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", x, y));
    }//end tapat

    [Fact]
    public void TapAfterThreeSecondsPushesThePlayerAwayAndShowsTheWaveForAMoment()
    {
        // Play's frame plus 148 make 149 frames, about 2.5 s, and a tap then is ignored
        Assert.DoesNotContain("[sound] tap", Play("frames 148", "tap 700 1100"));
        Assert.Equal(0, Velocity().x);

        Run("frames 200");
        Assert.Contains("[sound] tap", TapAt(0.5f, -0.8f));
        Assert.True(Find("ClickedWave").activeSelf);
        Assert.Equal(0.5f, Position("ClickedWave").x - Position("Player").x, 1);
        // the push runs against the tap's direction: (0.5, -0.8) gives velocity (-0.5, 0.8) ×
        // 325/60
        Assert.Equal(-0.5f * 325 / 60, Velocity().x, 3);
        Assert.Equal(0.8f * 325 / 60, Velocity().y, 3);

        // an immediate second tap prints nothing
        Assert.Equal("", TapAt(0.5f, -0.8f));
        Run("frames 18");
        Assert.False(Find("ClickedWave").activeSelf);
    }

    [Fact]
    public void TapPushesHarderFromUpRightNotFromAfarNorThroughTheUI()
    {
        Play("frames 200");
        TapAt(1.5f, 1.5f);
        Assert.Equal(-0.5f * 325 / 60, Velocity().x, 3);
        Assert.Equal(-0.5f * 325 / 60, Velocity().y, 3);

        Vector3 velocity = Velocity();
        // a tap 4.2 away still sounds but must leave the velocity as it was
        Assert.Contains("[sound] tap", Run("frames 20") + TapAt(0, 4.2f));
        Assert.Equal(velocity, Velocity());

        Assert.DoesNotContain("[sound] tap", Run("frames 20", "press Pause", "press Resume"));
    }

    [Fact]
    public void WallsPushThePlayerBackIn()
    {
        Play();
        Assert.Equal("kemal", Run("touch Bottom Player").Trim());
        Vector3 bottom = Velocity();
        Assert.Equal(500f / 60, bottom.y, 3);
        // the sideways part times 60 must fall between -2 and 1
        Assert.InRange(bottom.x * 60, -2.01f, 1.01f);

        Run("touch Left Player");
        Assert.Equal(bottom.x + 100f / 60, Velocity().x, 3);
        Run("touch Right Player");
        Assert.Equal(bottom.x, Velocity().x, 3);
        Run("touch Top Player");
        Assert.Equal(bottom.y - 100f / 60, Velocity().y, 3);
    }

    [Fact]
    public void EnemiesSwimSideToSideFlippingAtTheEdgesAndBumpThePlayerUp()
    {
        Play("touch Collector Activator1");
        SpriteRenderer sprite = Get<SpriteRenderer>("Deadly1");
        bool left = false, right = false;
        for (int i = 0; i < 400; i++)
        {
            Run("frames 1");
            float x = Position("Deadly1").x, sin = Mathf.Sin(Time.time);
            if (Math.Abs(sin) > 0.1f)
            {
                // x = sin(time) × a / 1.7 with a between 5 and 8; samples near a zero of sin are
                // skipped because the ratio blows up there
                Assert.InRange(Math.Abs(x * 1.7f / sin), 4.99f, 8.01f);
            }
            left |= x <= -2.3125f && sprite.flipX;
            right |= x >= 2.3125f && !sprite.flipX;
            Assert.False(x <= -2.3125f && !sprite.flipX || x >= 2.3125f && sprite.flipX);
        }
        Assert.True(left && right);

        float up = Velocity().y;
        Run("touch Player Deadly2");
        Assert.Equal(up + 150f / 60, Velocity().y, 3);
    }
}//end class
