using UnityEngine;
using Xunit;

public class TitleTests : Play
{
    [Fact]
    public void FirstLaunchPlaysTheIntroThenCircleStartsAGame()
    {
        Start();
        Run("press Circle", "wait 3");
        Assert.NotEqual(0.75f, Position("title").y);
        Run("wait 5");
        Assert.Equal(0.75f, Position("title").y);
        Assert.Equal(0f, Find("title_black").guiTexture.color.a);
        Run("press Ddown", "press Dup", "press Circle");
        Assert.Equal(1, Saved(0));
        Run("wait 0.9");
        Assert.Equal("title", scene);
        Run("wait 0.2");
        Assert.Equal("menu", scene);
    }
}
