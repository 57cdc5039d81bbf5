/*
 * Plays the parts every stage shares through the base class. The base gives each test an empty
 * preferences file and fresh statics, so any flag read back with Saved comes only from that test's
 * commands or the lines it passes in. Each test moves through scenes with timed waits and presses,
 * then checks GUI insets, positions, textures and saved flags by object name.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// What every stage shares: the briefing, the pause menu with its hints, and the verdict screen.
/// </summary>
public class StageTests : Play
{
    [Fact]
    public void BriefingThenPauseMenuResumesRetriesAndReturns()
    {
        Start();
        // Start has no saved lines, so the 8.5 second wait lets the intro finish. Two Circle
        // presses, each followed by a 1.1 second transition, lead through the menu into Level_1.
        Run("wait 8.5", "press Circle", "wait 1.1", "press Circle", "wait 1.1");
        Assert.Equal("Level_1", scene);
        Run("press Left Shoulder", "wait 0.6");
        Assert.Equal(0.189f, Position("rspec").x);
        Assert.Equal(1000f, Inset("kasoru").y);
        Run("press Circle", "wait 1.1");
        Assert.Equal(1f, Position("rspec").x);
        Assert.True(Find("rupe").audio.isPlaying);

        // The Ddown pressed before the 0.5 second wait is expected to leave the cursor on the top
        // row at 0. After the wait, three Ddown reach the fourth row at -217.5, 72.5 per row. The
        // next Ddown wraps back to 0, and Dup from the top wraps to the bottom.
        Run("press Left Shoulder", "press Ddown");
        Assert.Equal(0f, Inset("kasoru").y);
        Run("wait 0.5", "press Ddown", "press Ddown", "press Ddown");
        Assert.Equal(-217.5f, Inset("kasoru").y);
        Run("press Ddown");
        Assert.Equal(0f, Inset("kasoru").y);
        Run("press Dup");
        Assert.Equal(-217.5f, Inset("kasoru").y);
        // The axis goes back to 0 before the Dup presses so the held stick stops moving the
        // cursor.
        Run("axis Left Stick Vertical -1", "wait 0.2", "axis Left Stick Vertical 0", "press Dup", "press Dup");
        Assert.Equal(0f, Inset("kasoru").y);
        Run("press Circle", "wait 0.6");
        Assert.Equal(-1f, Position("lmenu").x);
        Assert.Equal(1000f, Inset("kasoru").y);
        Assert.Equal(0, Find("lmenu").GetComponent<lbutton>().sw);

        Run("press Left Shoulder", "wait 0.6", "press Cross", "wait 0.6");
        Assert.Equal(0, Find("lmenu").GetComponent<lbutton>().sw);
        // loads counts SceneStarted events, so exactly one more shows that retry reloads Level_1
        // once without passing through another scene.
        int before = loads;
        Run("press Left Shoulder", "wait 0.6", "press Ddown", "press Circle", "wait 1.1");
        Assert.Equal(before + 1, loads);
        Assert.Equal("Level_1", scene);
        Run("press Circle", "wait 1.1", "press Left Shoulder", "wait 0.6", "press Dup", "press Circle", "wait 1.1");
        Assert.Equal("menu", scene);
    }

    [Fact]
    public void HintsAreRevealedSavedAndCappedAtThree()
    {
        // One Ddown on the stage menu puts this test in stage 2, whose hint count is saved as
        // flag10.
        EnterStage(2);
        Run("press Left Shoulder", "wait 0.6", "press Ddown", "press Ddown", "press Circle");
        Assert.Equal(0.2f, Position("hint_win").x);
        Assert.Equal(175f, Inset("kasoru").x);
        Run("press Circle");
        Assert.Equal(2f, Position("hint_win").x);
        Assert.Equal("ヒント[１]を表示する", Find("hint").guiText.text);
        Run("press Circle", "press Cross");
        Assert.Equal(2f, Position("hint_win").x);
        Assert.Equal(-145f, Inset("kasoru").y);

        // Dleft moves off the x 175 choice, and Circle there reveals a hint. Plain Circle or Cross
        // on x 175 only closes the window.
        Run("press Circle", "press Dleft", "press Circle");
        Assert.Equal(1, Saved(10));
        Assert.Equal("ヒント[２]を表示する", Find("hint").guiText.text);
        Assert.DoesNotContain("■１：？？？", Find("rspec").guiText.text);
        Assert.Contains("■２：？？？", Find("rspec").guiText.text);
        // Both confirms here reveal a hint, so flag10 goes from 1 to 3.
        Run("press Circle", "press Dright", "press Circle", "press Circle", "press Dleft", "press Circle");
        Assert.Equal(3, Saved(10));
        Assert.Equal("全ヒント表示済み", Find("hint").guiText.text);
        Assert.Equal(Color.gray, Find("hint").guiText.color);
        Run("press Circle");
        Assert.Equal(2f, Position("hint_win").x);
        Assert.True(Find("start").audio.isPlaying);

        // Leaving and re-entering the stage shows the count is read back from the saved flag, with
        // no placeholders left in rspec.
        Run("press Ddown", "press Circle", "wait 1.1");
        Assert.Equal("menu", scene);
        Run("press Circle", "wait 1.1", "wait 0.1");
        Assert.Equal(3, Find("lmenu").GetComponent<lbutton>().hint);
        Assert.DoesNotContain("？？？", Find("rspec").guiText.text);
    }

    [Fact]
    public void ClearSavesProgressOnceAndTheVerdictMenuLeadsOn()
    {
        EnterStage(1, "flag0=1", "flag9=2", "flag2=1", "flag3=1", "flag4=1", "flag5=1", "flag6=1", "flag7=1", "flag8=1");
        // bugdasu is sent straight to bugd to bring up the found verdict without playing the
        // stage.
        Find("bugd").SendMessage("bugdasu");
        Assert.Equal("dasu", Find("bugd").guiTexture.texture.name);
        Assert.Equal(new[] { 1, 2, 3, 1 }, new[] { Saved(1), Saved(17), Saved(9), Saved(26) });
        // Before the 2.1 second wait, Dup leaves the cursor at -44. After it, Dup reaches 0, and
        // with two rows, two Ddown come back to 0.
        Run("press Dup");
        Assert.Equal(-44f, Inset("bugd_kasoru").y);
        Run("wait 2.1", "press Dup");
        Assert.Equal(0f, Inset("bugd_kasoru").y);
        Run("press Ddown", "press Ddown");
        Assert.Equal(0f, Inset("bugd_kasoru").y);
        Run("press Circle", "wait 1.1");
        Assert.Equal("Level_1", scene);

        Run("press Circle", "wait 1.1");
        // A second clear leaves flag17 at 2, so progress is saved once.
        Find("bugd").SendMessage("bugdasu");
        Assert.Equal(2, Saved(17));
        Run("wait 2.1", "press Circle", "wait 1.1");
        Assert.Equal("menu", scene);
        Assert.Equal(2f, Position("check1").z);
        Assert.Equal("medal_b", Find("medal1").guiTexture.texture.name);
    }

    [Fact]
    public void FailureSavesNothingAndRetryIsFirst()
    {
        EnterStage(1);
        // Circle in the stage without bugdasu gives the miss verdict.
        Run("press Circle");
        Assert.Equal("denai", Find("bugd").guiTexture.texture.name);
        Assert.Equal(0, Saved(1));
        // After a miss the cursor starts on retry, so one Ddown reaches the menu row.
        Run("wait 2.1", "press Ddown", "press Circle", "wait 1.1");
        Assert.Equal("menu", scene);
        Assert.Equal(0f, Position("check1").z);
    }
}
