/*
 * Checks the OxygenBar's fillAmount against time, bites, bubbles and the shield, plus when the
 * intro animation ends, with sixty frames to a second.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : HostTest
{
    private static float Oxygen() => Get<Image>("OxygenBar").fillAmount;

    [Fact]
    public void OxygenFallsWithTimeUntilTheGameIsOver()
    {
        Play("frames 59");
        // after sixty frames the bar reads about 0.98, so it drains about 0.02 a second
        Assert.InRange(Oxygen(), 0.979f, 0.981f);

        Run("frames 3000");
        Assert.True(Find("GameOverPanel").activeSelf);
        Assert.Equal(Get<Text>("Score").text, PlayerPrefs.GetFloat("Highscore").ToString());
    }

    [Fact]
    public void BiteTakesAQuarterAndTheSameEnemyCannotBiteAgainWithinASecond()
    {
        Play("touch Collector Activator1");
        float before = Oxygen();
        Assert.Contains("[sound] bite", Run("touch Player Deadly1"));
        Assert.False(Get<Collider>("Deadly1").enabled);

        Assert.Equal("", Run("frames 30", "touch Player Deadly1", "frames 1"));
        // a quarter plus 31 frames of drain: 0.25 + 31/60 × 0.02 ≈ 0.2603, since the second touch
        // within 30 frames did nothing
        Assert.InRange(Oxygen(), before - 0.262f, before - 0.259f);
        Run("frames 31");
        Assert.True(Get<Collider>("Deadly1").enabled);
    }

    [Fact]
    public void OxygenBubbleBreathesAQuarterUpToFullAndHides()
    {
        Play("touch Collector Activator1", "touch Player Deadly1", "frames 1");
        float bitten = Oxygen();
        Assert.Contains("[sound] breathe", Run("touch Player Oxygen1", "frames 1"));
        Assert.False(Get<SpriteRenderer>("Oxygen1").enabled);
        // a quarter back, less one frame's drain of about 0.0003
        Assert.InRange(Oxygen(), bitten + 0.249f, bitten + 0.25f);

        Run("touch Player Oxygen1", "frames 1");
        // the bar stops at full
        Assert.InRange(Oxygen(), 0.999f, 1f);
    }

    [Fact]
    public void ShieldAddsFiftyAndKeepsOxygenForFiveSecondsEvenFromBites()
    {
        Assert.Contains("[sound] shield", Play("touch Collector Activator1", "touch Player ShieldBubble", "frames 1"));
        // two counted frames plus the shield's 50
        Assert.Equal("52", Get<Text>("Score").text);
        Assert.False(Get<SpriteRenderer>("ShieldBubble").enabled);
        float oxygen = Oxygen();

        Assert.Equal("", Run("touch Player Deadly1", "frames 280"));
        Assert.True(Find("PlayerShield").activeSelf);
        Assert.Equal(oxygen, Oxygen());

        // the oxygen held through 281 frames; after 301, past five seconds, the shield is gone and
        // the drain is back
        Run("frames 21");
        Assert.False(Find("PlayerShield").activeSelf);
        Assert.True(Oxygen() < oxygen);
    }

    [Fact]
    public void IntroAnimationEndsAfterFourAndAHalfSeconds()
    {
        // at 266 frames, about 4.43 s, the player still animates; at 276, 4.6 s, it no longer does
        Play("frames 265");
        Assert.True(Get<Animator>("Player").enabled);
        Run("frames 10");
        Assert.False(Get<Animator>("Player").enabled);
    }
}//end class
