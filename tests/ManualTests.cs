/*
 * Checks page turning and leaving in the manual, and the screen fade driven through GUI.color.
 */
using UnityEngine;
using Xunit;

public class ManualTests : Play
{
    [Fact]
    public void PagesWrapAroundAndCrossReturnsToTheMenu()
    {
        Start();
        Load("manual");
        Run("wait 0.1");
        // Opening the manual must store 1 under Saved(25), and Dleft from m1 wraps to m8.
        Assert.Equal(1, Saved(25));
        Assert.Equal("m1", Find("aq").guiTexture.texture.name);
        Run("press Dleft", "wait 0.1");
        Assert.Equal("m8", Find("aq").guiTexture.texture.name);
        // Dright and a 0.5 s stick push together end on m2, two pages on from m8.
        Run("press Dright", "axis Left Stick Horizontal 1", "wait 0.5", "axis Left Stick Horizontal 0", "wait 0.1");
        Assert.Equal("m2", Find("aq").guiTexture.texture.name);
        Run("axis Left Stick Horizontal -1", "wait 0.1", "axis Left Stick Horizontal 0", "wait 0.1");
        Assert.Equal("m1", Find("aq").guiTexture.texture.name);
        // After Cross, Dright turns no page, the volume is below 1 at 0.5 s, and the menu is
        // loaded by 1.1 s.
        Run("press Cross", "press Dright", "wait 0.5");
        Assert.Equal("m1", Find("aq").guiTexture.texture.name);
        Assert.True(Find("camera").audio.volume < 1);
        Run("wait 0.6");
        Assert.Equal("menu", scene);
    }

    [Fact]
    public void EveryCameraFadesInAndOutOnFadeOut()
    {
        Start();
        Run("wait 0.5");
        // An alpha near 0.5 at 0.5 s and 0 at 1.1 s fit a fade of about a second; fadeOut runs it
        // back up to 1.
        Assert.InRange(GUI.color.a, 0.45f, 0.55f);
        Run("wait 0.6");
        Assert.Equal(0f, GUI.color.a);
        Camera.main.SendMessage("fadeOut");
        Run("wait 0.5");
        Assert.InRange(GUI.color.a, 0.45f, 0.55f);
        Run("wait 0.6");
        Assert.Equal(1f, GUI.color.a);
    }
}
