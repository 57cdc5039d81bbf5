/*
 * Covers the title screen: the intro, new game, continue, and the reset dialog, each on the base
 * class's fresh preferences and statics.
 */
using UnityEngine;
using Xunit;

public class TitleTests : Play
{
    [Fact]
    public void FirstLaunchPlaysTheIntroThenCircleStartsAGame()
    {
        Start();
        // Circle does not cut the intro short. The logo is still moving at 3 seconds and rests at
        // 0.75 by 8.
        Run("press Circle", "wait 3");
        Assert.NotEqual(0.75f, Position("title").y);
        Run("wait 5");
        Assert.Equal(0.75f, Position("title").y);
        Assert.Equal(0f, Find("title_black").guiTexture.color.a);
        // flag0 is saved at the Circle press, and the scene switches to menu between 0.9 and 1.1
        // seconds later.
        Run("press Ddown", "press Dup", "press Circle");
        Assert.Equal(1, Saved(0));
        Run("wait 0.9");
        Assert.Equal("title", scene);
        Run("wait 0.2");
        Assert.Equal("menu", scene);
    }

    [Fact]
    public void ContinueLoadsTheMenuOnlyWithAStartedGame()
    {
        Start("flag0=1");
        Run("wait 8.5");
        Assert.Equal(-50f, Inset("title_kasoru").y);
        Run("press Circle", "wait 1.1");
        Assert.Equal("menu", scene);

        // Start does not reset statics, so demo is cleared by hand before the second run.
        title.demo = 0;
        Start();
        Run("wait 8.5", "press Ddown");
        Assert.Equal(-50f, Inset("title_kasoru").y);
        Run("press Circle", "wait 1.1");
        Assert.Equal("title", scene);
        Assert.True(Find("title_gray").audio.isPlaying);
    }

    [Fact]
    public void ResetAsksFirstThenClearsEveryFlag()
    {
        Start("flag0=1", "flag3=1", "flag19=2", "flag27=1");
        Run("wait 8.5", "press Dup", "press Circle");
        Assert.Equal(3f, Position("menu_win").z);
        Assert.Equal(120f, Inset("menu_kasoru").x);
        Run("press Dup");
        Assert.Equal(0f, Inset("title_kasoru").y);
        Run("press Dleft");
        Assert.Equal(0f, Inset("menu_kasoru").x);
        // Holding the stick right for 0.1 seconds moves the choice like Dright.
        Run("axis Left Stick Horizontal 1", "wait 0.1", "axis Left Stick Horizontal 0", "wait 0.1");
        Assert.Equal(120f, Inset("menu_kasoru").x);
        Run("press Circle");
        Assert.Equal(0f, Position("menu_win").z);
        Run("press Circle", "press Cross");
        Assert.Equal(0f, Position("menu_kasoru").z);
        Assert.Equal(1, Saved(3));

        // Only the x 0 choice clears, resetting saved flags and title.flag but keeping flag0.
        Run("press Circle", "press Dright", "press Circle", "wait 1.1");
        Assert.Equal("menu", scene);
        Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { Saved(0), Saved(3), Saved(19), Saved(27) });
        Assert.Equal(0, title.flag[3]);
    }
}
