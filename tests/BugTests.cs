/*
 * Drives five stages with scripted input and checks the outcome each one reports. Each test enters
 * a stage with EnterStage and passes steps such as down, up, press, wait and axis to Run. It then
 * reads positions, pixel insets, shown text, textures and sounds by object name. Verdict gives
 * null while there is no outcome yet, and the tests expect "dasu" or "denai". ReadStory and
 * ToNameEntry hold the longer input runs that pairs of stage 4 and stage 8 tests share.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The stages that need no physics: 1 (Level_1), 2 (Level_2), 4 (Level_5), 5 (Level_4), 8 (Level_8).
/// </summary>
public class BugTests : Play
{
    [Fact]
    public void Stage1CircleOnTheTargetFindsTheBug()
    {
        EnterStage(1);
        // Dleft is held for 0.583 s, about 35 frames of 1/60 s, and the stick then pushes for 0.5
        // s; together these put the magnifier at x 0.32, y 0.35 to three decimals.
        Run("down Dleft", "wait 0.583", "up Dleft", "axis Left Stick Vertical 1", "wait 0.5", "axis Left Stick Vertical 0");
        Assert.Equal(0.32f, Position("rupe").x, 3);
        Assert.Equal(0.35f, Position("rupe").y, 3);
        // A further 0.783 s of Ddown, about 47 frames, lowers it to y 0.11, where Circle gives
        // "dasu".
        Run("down Ddown", "wait 0.783", "up Ddown");
        Assert.Equal(0.11f, Position("rupe").y, 3);
        Run("press Circle");
        Assert.Equal("dasu", Verdict());
    }

    [Fact]
    public void Stage1MagnifierStaysInItsBox()
    {
        EnterStage(1);
        // After two seconds of pushing right and five of pushing down, x and y must sit in narrow
        // bands just under 0.8 and 0.08, so the magnifier stops there instead of running on;
        // Circle at that spot gives "denai".
        Run("axis Left Stick Horizontal 1", "down Dright", "wait 2", "up Dright", "axis Left Stick Horizontal 0");
        Assert.InRange(Position("rupe").x, 0.79f, 0.8f);
        Run("down Ddown", "wait 5", "up Ddown");
        Assert.InRange(Position("rupe").y, 0.075f, 0.08f);
        Run("press Circle");
        Assert.Equal("denai", Verdict());
    }

    [Fact]
    public void Stage2QuittingFromTheTitleFreezesIt()
    {
        EnterStage(2);
        // The title text is read before and after 0.75 s, and the test expects it to change with
        // no input.
        string shown = Find("bug2_start").guiText.text;
        Run("wait 0.75");
        Assert.NotEqual(shown, Find("bug2_start").guiText.text);
        Run("press Start");
        // Start brings bug2_menu to x 0.5; Ddown and Circle then bring bug2_no there, and Circle
        // and Cross bring back bug2_start.
        Assert.Equal(0.5f, Position("bug2_menu").x);
        Run("press Ddown", "press Circle");
        Assert.Equal(0.5f, Position("bug2_no").x);
        Run("press Circle", "press Cross");
        Assert.Equal(0.5f, Position("bug2_start").x);
        Run("press Square");
        // Square on the title stops the tikyu sound, and the two Verdict checks place the outcome
        // between 4.9 and 5.1 s after it.
        Assert.False(Find("tikyu").audio.isPlaying);
        Run("wait 4.9");
        Assert.Null(Verdict());
        Run("wait 0.2");
        Assert.Equal("dasu", Verdict());
    }

    [Fact]
    public void Stage2TopMenuRowFails()
    {
        EnterStage(2);
        // After Ddown, a 0.1 s stick push at -1 puts bug2_yubi at inset y 0, and Circle on that
        // row gives "denai".
        Run("press Start", "press Ddown", "axis Left Stick Vertical -1", "wait 0.1", "axis Left Stick Vertical 0");
        Assert.Equal(0f, Inset("bug2_yubi").y);
        Run("press Circle");
        Assert.Equal("denai", Verdict());
    }

    /// <summary>
    /// Reads the stage 4 story to its end: Circle once each line is typed, with Square held
    /// through the page turns or released before each one.
    /// </summary>
    void ReadStory(bool holdSquareAtPageTurns)
    {
        // 32 rounds, each with Circle after 1.5 s of Square. When holdSquareAtPageTurns is true,
        // Square is never released inside the loop, and only the closing up lets it go.
        for (int line = 0; line < 32; line++)
        {
            Run("down Square", "wait 1.5");
            if (!holdSquareAtPageTurns)
            {
                Run("up Square");
            }
            Run("press Circle");
        }
        Run("up Square");
    }

    [Fact]
    public void Stage4HoldingSquareAtAPageTurnFindsTheBug()
    {
        EnterStage(4);
        Run("wait 0.5", "press Circle");
        // Circle half a second in must catch the first sentence part-way: the text must be 5 to 8
        // characters, and with the arguments in this order it must be the start of that sentence.
        Assert.InRange(Find("text").guiText.text.Length, 5, 8);
        Assert.StartsWith(Find("text").guiText.text, "昼の三時を過ぎたばかりなのに、外が薄暗い。");
        // Three seconds on, Circle must have moved past the first sentence, so the text starts
        // with the whole sentence and a newline.
        Run("wait 3", "press Circle", "wait 0.1");
        Assert.StartsWith("昼の三時を過ぎたばかりなのに、外が薄暗い。\n", Find("text").guiText.text);
        ReadStory(true);
        Assert.Equal("dasu", Verdict());
    }

    [Fact]
    public void Stage4ReadingToTheEndFails()
    {
        EnterStage(4);
        // The same 32 rounds, with Square released before every Circle, end in "denai".
        ReadStory(false);
        Assert.Equal("denai", Verdict());
    }

    [Fact]
    public void Stage5MenuMapAndTheFreeze()
    {
        EnterStage(5);
        // Half a second of Dright puts the player at x 0.93 with a framesr texture. A stick push
        // at -1 then gives z 0.9 and a framesb texture.
        Run("down Dright", "wait 0.5", "up Dright");
        Assert.Equal(0.93f, Position("player").x, 3);
        Assert.StartsWith("framesr", Find("player").renderer.material.mainTexture.name);
        Run("axis Left Stick Vertical -1", "wait 0.5", "axis Left Stick Vertical 0");
        Assert.Equal(0.9f, Position("player").z, 3);
        Assert.StartsWith("framesb", Find("player").renderer.material.mainTexture.name);

        // After Triangle, Ddown and 1.1 s, the menu alpha must be 0.43 and yubi must sit at inset
        // y 0.
        Run("press Triangle", "press Ddown", "wait 1.1");
        Assert.Equal(0.43f, Find("menu").guiTexture.color.a);
        Assert.Equal(0f, Inset("yubi").y);
        // Ddown and Circle on the next row play boo. Two Dup and Circle then take the menu back to
        // alpha 0.
        Run("press Ddown", "press Circle");
        Assert.True(Find("boo").audio.isPlaying);
        Run("press Dup", "press Dup", "press Circle", "wait 1.1");
        Assert.Equal(0f, Find("menu").guiTexture.color.a);
        // Square shows the map at alpha 0.5, and Dleft while the map is open leaves x at 0.93.
        Run("press Square", "wait 1.1");
        Assert.Equal(0.5f, Find("map").guiTexture.color.a);
        Run("down Dleft", "up Dleft");
        Assert.Equal(0.93f, Position("player").x, 3);
        Run("press Cross", "wait 1.1");
        Assert.Equal(0f, Find("map").guiTexture.color.a);

        // Square and Triangle on the same frame dim the map to 0.2 and stop the player's sound.
        // Counting the 1.1 s wait, the outcome comes between 5.9 and 6.1 s after the press.
        Run("press Square+Triangle", "wait 1.1");
        Assert.Equal(0.2f, Find("map").guiTexture.color.a);
        Assert.False(Find("player").audio.isPlaying);
        Run("wait 4.8");
        Assert.Null(Verdict());
        Run("wait 0.2");
        Assert.Equal("dasu", Verdict());
    }

    /// <summary>
    /// Stage 8 up to the name entry: the six opening lines typed fast and the dimmed change of
    /// screen.
    /// </summary>
    void ToNameEntry()
    {
        // Square stays held through six rounds of 1.5 s and Circle. After its release and 2.1 s
        // more, a hira inset x of 0 shows the name entry has been reached.
        EnterStage(8);
        Run("down Square");
        for (int line = 0; line < 6; line++)
        {
            Run("wait 1.5", "press Circle");
        }
        Run("up Square", "wait 2.1");
        Assert.Equal(0f, Inset("hira").x);
    }

    [Fact]
    public void Stage8NamingSomeoneEndsBadly()
    {
        ToNameEntry();
        // Circle followed by two Cross presses must leave hantexw empty before the name is
        // spelled.
        Run("press Circle", "press Cross", "press Cross");
        Assert.Equal("", Find("hantexw").guiText.text);
        Run("press Ddown", "press Circle", "press Dup", "press Dright", "press Dright", "press Dright", "press Dright");
        Run("press Circle", "press Dright", "press Dright", "press Circle");
        // The two runs of moves and Circle before this check must have spelled かおり.
        Assert.Equal("かおり", Find("hantexw").guiText.text);
        Run("press Dup", "press Dright", "press Dright", "press Dright", "press Dright");
        // Dup and four Dright put the hira inset at x 440, y -259, 72 by 42 pixels, and Circle
        // there shows the name in corner brackets.
        Assert.Equal(new Rect(440, -259, 72, 42), Inset("hira"));
        Run("press Circle");
        Assert.Equal("「かおり」", Find("textfinal_text").guiText.text);
        Run("press Circle");
        // The next Circle moves textfinal to x 2.
        Assert.Equal(2f, Position("textfinal").x);
        // Three 2 s pages read with Square held must reach the given phrase. Four more then reach
        // the fixed end text while Verdict is still null.
        Run("press Circle", "press Dleft", "press Circle", "wait 2.1", "down Square");
        for (int page = 0; page < 3; page++)
        {
            Run("wait 2", "press Circle");
        }
        Run("wait 2");
        Assert.Contains("カオリさんが姿を見せる", Find("text").guiText.text);
        for (int page = 0; page < 4; page++)
        {
            Run("press Circle", "wait 2");
        }
        Assert.Contains("ＢＡＤ\u3000ＥＮＤ", Find("text").guiText.text);
        Assert.Null(Verdict());
        // Only the Circle after that end text, with Square released, gives "denai".
        Run("press Circle", "up Square");
        Assert.Equal("denai", Verdict());
    }

    [Fact]
    public void Stage8EmptiedNameLeadsToTheGarbledPage()
    {
        ToNameEntry();
        // Dup, Dleft and Circle move textfinal to x 2 right away and start the hantexb sound.
        Run("press Dup", "press Dleft", "press Circle");
        Assert.Equal(2f, Position("textfinal").x);
        Assert.True(Find("hantexb").audio.isPlaying);
        // Nine rounds of Dleft and Circle must leave these eight kana in hantexw.
        for (int kana = 0; kana < 9; kana++)
        {
            Run("press Dleft", "press Circle");
        }
        Assert.Equal("ぽぺぷぴぱんわよ", Find("hantexw").guiText.text);
        for (int kana = 0; kana < 7; kana++)
        {
            Run("press Cross");
        }
        // After seven Cross presses and two Dleft, Circle and Cross on one frame must empty the
        // name and bring textfinal to x 0.5 with empty brackets.
        Run("press Dleft", "press Dleft", "press Circle+Cross");
        Assert.Equal("", Find("hantexw").guiText.text);
        Assert.Equal(0.5f, Position("textfinal").x);
        Assert.Equal("「」", Find("textfinal_text").guiText.text);
        // Confirming the empty name and reading on with Square held must end on a page containing
        // the given string, with "dasu".
        Run("press Dright", "press Circle", "wait 2.1", "down Square", "wait 5", "press Circle", "up Square");
        Assert.Contains("へｈｖ；", Find("text").guiText.text);
        Assert.Equal("dasu", Verdict());
    }
}
