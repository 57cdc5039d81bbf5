/*
 * Checks the stage menu: moving its cursors, loading the chosen stage, the medals, points and rank
 * drawn from saved values, and the result panel after every stage is cleared. ToMenu starts with
 * saved entries in the key=value form of the preferences file lines, then goes from the title to
 * the menu. Other tests set title.stage and load the menu directly.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    void ToMenu(params string[] saved)
    {
        Start(saved);
        // 8.5 s on the title, then Circle and 1.1 s, must reach the menu.
        Run("wait 8.5", "press Circle", "wait 1.1");
        Assert.Equal("menu", scene);
    }

    [Fact]
    public void CircleLoadsTheChosenStage()
    {
        ToMenu("flag0=1");
        // The insets fit 66 pixels per row. 462 is the first row, and Dup wraps to 0, which is 462
        // − 7 × 66. 330 is two rows down, stage 3.
        Assert.Equal(462f, Inset("mondai_kasoru").y);
        Run("press Dup");
        Assert.Equal(0f, Inset("mondai_kasoru").y);
        Run("press Ddown");
        Assert.Equal(462f, Inset("mondai_kasoru").y);
        Run("axis Left Stick Vertical 1", "wait 0.2", "axis Left Stick Vertical 0", "wait 0.1", "press Ddown");
        Assert.Equal(330f, Inset("mondai_kasoru").y);
        Run("press Circle", "wait 1.1");
        Assert.Equal("Level_3", scene);
        Assert.Equal(3, title.stage);
    }

    [Fact]
    public void EachRowLoadsItsLevel()
    {
        // The row order differs from the level names: rows 4 and 5 load Level_5 and Level_4, and
        // rows 6 and 7 load Level_7 and Level_6.
        string[] levels = { "Level_1", "Level_2", "Level_3", "Level_5", "Level_4", "Level_7", "Level_6", "Level_8" };
        for (int stage = 1; stage <= 8; stage++)
        {
            // Setting title.stage before each load makes the menu open on that row, so Circle
            // alone picks it.
            title.stage = stage;
            Load("menu");
            Run("press Circle", "wait 1.1");
            Assert.Equal(levels[stage - 1], scene);
        }
    }

    [Fact]
    public void InputStaysLockedWhileAStageLoads()
    {
        title.stage = 6;
        Load("menu");
        // The Ddown and second Circle that follow the first Circle must change neither title.stage
        // nor the level.
        Run("press Circle", "press Ddown", "press Circle", "wait 1.1");
        Assert.Equal(6, title.stage);
        Assert.Equal("Level_7", scene);
    }

    [Fact]
    public void ButtonsLeadToTheTitleAndToTheManualAndBack()
    {
        ToMenu();
        Run("press Dright");
        // Dright moves to the button column at z 2 and y 94, and Ddown switches between 94 and 0.
        Assert.Equal(2f, Position("button_kasoru").z);
        Assert.Equal(94f, Inset("button_kasoru").y);
        Run("press Ddown");
        Assert.Equal(0f, Inset("button_kasoru").y);
        Run("press Ddown");
        Assert.Equal(94f, Inset("button_kasoru").y);
        Run("press Circle", "wait 1.1");
        Assert.Equal("manual", scene);
        // Back from the manual, the button cursor is where it was. Dleft goes to the stage list at
        // y 66, and the button at y 0 leads to the title.
        Run("wait 0.1", "press Cross", "wait 1.1");
        Assert.Equal("menu", scene);
        Assert.Equal(2f, Position("button_kasoru").z);
        Assert.Equal(94f, Inset("button_kasoru").y);
        Run("press Dleft");
        Assert.Equal(66f, Inset("mondai_kasoru").y);
        Run("press Ddown", "press Dright");
        Assert.Equal(0f, Inset("button_kasoru").y);
        Run("press Circle", "wait 1.1");
        Assert.Equal("title", scene);
    }

    [Fact]
    public void ClearedStagesShowMedalsPointsAndRank()
    {
        ToMenu("flag0=1", "flag1=1", "flag2=1", "flag18=1", "flag8=1", "flag24=2");
        // The checks expect gold, silver and bronze on rows 1, 2 and 8, no texture on row 3, 20
        // points, and result_button at z 0.
        Assert.Equal(2f, Position("check2").z);
        Assert.Equal(0f, Position("check3").z);
        Assert.Equal("medal_g", Find("medal1").guiTexture.texture.name);
        Assert.Equal("medal_s", Find("medal2").guiTexture.texture.name);
        Assert.Equal("medal_b", Find("medal8").guiTexture.texture.name);
        Assert.Null(Find("medal3").guiTexture.texture);
        Assert.Equal("20点", Find("tokuten").guiText.text);
        Assert.Equal("低デバッガー", Find("shogo").guiText.text);
        Assert.Equal(0f, Position("result_button").z);
    }

    [Fact]
    public void RanksCoverEveryTotal()
    {
        string[] gold = { "flag1=1", "flag2=1", "flag3=1", "flag4=1", "flag5=1", "flag6=1", "flag7=1", "flag8=1" };
        // Three saved sets must give 100, 0 and 68 points with their ranks. Start is called with
        // each new set before Load.
        Start(gold);
        Load("menu");
        Assert.Equal("100点", Find("tokuten").guiText.text);
        Assert.Equal("神デバッガー", Find("shogo").guiText.text);
        Start("flag8=1", "flag24=3");
        Load("menu");
        Assert.Equal("0点", Find("tokuten").guiText.text);
        Assert.Equal("駄デバッガー", Find("shogo").guiText.text);
        Start("flag5=1", "flag6=1", "flag7=1", "flag8=1", "flag1=1", "flag17=1");
        Load("menu");
        Assert.Equal("68点", Find("tokuten").guiText.text);
        Assert.Equal("優デバッガー", Find("shogo").guiText.text);
    }

    [Fact]
    public void FirstAllClearOpensTheResultPanelAndBringsTheResultButton()
    {
        ToMenu("flag0=1", "flag1=1", "flag2=1", "flag3=1", "flag4=1", "flag5=1", "flag6=1", "flag7=1", "flag8=1",
            "flag17=3", "flag26=1");
        // With every stage cleared the menu shows mes_all, and Dright puts button_kasoru at z 0.
        Assert.Equal("mes_all", Find("mes").guiTexture.texture.name);
        Run("press Dright");
        Assert.Equal(0f, Position("button_kasoru").z);
        Run("press Circle", "wait 4.6");
        Assert.Equal(0.5f, Position("result_win").y);
        Assert.Equal("mes_a", Find("mes").guiTexture.texture.name);
        Assert.Equal(-7f, Find("tokuten").guiText.pixelOffset.y);

        Run("press Triangle");
        string url = "http://twitter.com/intent/tweet?text=" + System.Net.WebUtility.UrlEncode(
            "[バグダス - デバッガー検定 -] で95点を獲得した！称号は【秀デバッガー】 http://game.example/ #バグダス #PSM #PSVita");
        Assert.Contains("open URL: " + url, output.ToString());

        // Closing the panel stores 1 under Saved(27) and shows result_button at z 2 with the
        // cursor at y 188, where Circle opens the panel again.
        Run("press Circle", "wait 1.6");
        Assert.Equal(1, Saved(27));
        Assert.Equal(2f, Position("result_button").z);
        Assert.Equal(188f, Inset("button_kasoru").y);
        Run("press Circle", "wait 4.6");
        Assert.Equal(0.5f, Position("result_win").y);
    }
}
