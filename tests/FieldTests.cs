/*
 * Plays three stages in which a player moves through the scene, and checks positions, textures,
 * collider state, menus and the outcome Verdict reports. The stage 3 tests walk up to the enemy,
 * talk, and move through or against the field. The stage 6 test drops the player through a zone
 * where its collider is a trigger. The stage 7 tests talk to monban and use an item from the menu.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The stages that rest on the physics: 3 (Level_3), 6 (Level_7) and 7 (Level_6).
/// </summary>
public class FieldTests : Play
{
    [Fact]
    public void Stage3TalkToTheMonsterThenWalkThroughTheOpenMountain()
    {
        EnterStage(3);
        Run("press Circle");
        // Circle away from the enemy leaves mes at y 2. Later checks tell the two states of mes
        // apart as y 0.75 and y 2.
        Assert.Equal(2f, Position("mes").y);
        Run("down Dup", "wait 1", "up Dup");
        // A second of Dup stops the player between z -0.4 and -0.35, showing a framesb texture.
        Assert.InRange(Position("player").z, -0.4f, -0.35f);
        Assert.StartsWith("framesb", Find("player").renderer.material.mainTexture.name);
        Texture monster = Find("enemy").renderer.material.mainTexture;
        Run("wait 0.1");
        // NotSame compares Texture objects, so it passes when the enemy shows a different instance
        // 0.1 s later.
        Assert.NotSame(monster, Find("enemy").renderer.material.mainTexture);
        // With mes at y 0.75, the Dright press must leave the player at x 0.
        Run("press Circle", "down Dright", "up Dright");
        Assert.Equal(0.75f, Position("mes").y);
        Assert.Equal(0f, Position("player").x);
        Run("press Circle");
        Assert.Equal(2f, Position("mes").y);

        // After 0.55 s of stick right, about 33 frames, a second of Dup gives "dasu".
        Run("axis Left Stick Horizontal 1", "wait 0.55", "axis Left Stick Horizontal 0", "down Dup", "wait 1", "up Dup");
        Assert.Equal("dasu", Verdict());
    }

    [Fact]
    public void Stage3MountainsBlockAndLeavingTheMonsterEndsTheTalk()
    {
        EnterStage(3);
        // A 0.3 s step left and a second of Dup stop in the same z band as the first test.
        Run("down Dleft", "wait 0.3", "up Dleft", "down Dup", "wait 1", "up Dup");
        Assert.InRange(Position("player").z, -0.4f, -0.35f);
        Run("press Circle");
        Assert.Equal(2f, Position("mes").y);
        // 0.25 s right and then Circle bring mes to y 0.75. After closing it and 0.2 s of Ddown,
        // Circle leaves mes at y 2 and the player shows framesf.
        Run("axis Left Stick Horizontal 1", "wait 0.25", "axis Left Stick Horizontal 0", "press Circle");
        Assert.Equal(0.75f, Position("mes").y);
        Run("press Circle", "down Ddown", "wait 0.2", "up Ddown", "press Circle");
        Assert.Equal(2f, Position("mes").y);
        Assert.StartsWith("framesf", Find("player").renderer.material.mainTexture.name);
        // 1.1 s right and 1.5 s up must end with x between 1.6 and 1.7 and no outcome yet.
        Run("down Dright", "wait 1.1", "up Dright", "down Dup", "wait 1.5", "up Dup");
        Assert.InRange(Position("player").x, 1.6f, 1.7f);
        Assert.Null(Verdict());
    }

    [Fact]
    public void Stage6FallingThroughThePassableZoneReachesTheGoal()
    {
        EnterStage(6);
        // floor is the starting height, which tells a fall apart from standing.
        float floor = Position("player").y;
        Run("down Dright", "wait 0.8", "up Dright");
        Assert.InRange(Position("player").x, 1.7f, 1.85f);
        Run("down Dleft", "wait 0.6", "up Dleft");
        Assert.Equal(floor, Position("player").y);
        Assert.False(Find("player").collider.isTrigger);
        // Dleft and Ddown held together for 0.333 s, about 20 frames, make the collider a trigger,
        // and 0.1 s later the player is below floor.
        Run("down Dleft+Ddown", "wait 0.333", "up Dleft+Ddown");
        Assert.True(Find("player").collider.isTrigger);
        Run("wait 0.1");
        Assert.True(Position("player").y < floor);
        // After 1.5 s more the collider is solid again, y lies between -1.6 and -1, and y is
        // unchanged 0.5 s later.
        Run("wait 1.5");
        Assert.False(Find("player").collider.isTrigger);
        float lower = Position("player").y;
        Assert.InRange(lower, -1.6f, -1);
        Run("wait 0.5");
        Assert.Equal(lower, Position("player").y);
        Assert.Null(Verdict());
        // The stick held at -1 horizontal and 1 vertical for 0.4 s gives "dasu".
        Run("axis Left Stick Horizontal -1", "axis Left Stick Vertical 1", "wait 0.4");
        Assert.Equal("dasu", Verdict());
    }

    [Fact]
    public void Stage7TheGatekeeperStepsAsideAndTheCastleFails()
    {
        EnterStage(7);
        // Square opens the map at alpha 0.5, and Cross closes it before the player walks up for a
        // second.
        Run("press Square", "wait 1.1");
        Assert.Equal(0.5f, Find("map").guiTexture.color.a);
        Run("press Cross", "wait 1.1", "down Dup", "wait 1", "up Dup");
        Run("press Circle");
        Assert.Equal("mes1", Find("mes").guiTexture.texture.name);
        // Dleft and Circle bring monmes to x 0.5 with texture monmes1.
        Run("down Dleft", "up Dleft", "press Circle");
        Assert.Equal(0.5f, Position("monmes").x);
        Assert.Equal("monmes1", Find("monmes").guiTexture.texture.name);
        Run("press Circle", "press Circle", "wait 2.6");
        // Equal compares each field exactly, so monban must be at exactly this point 2.6 s after
        // the two Circles.
        Assert.Equal(new Vector3(-0.3970055f, 1, -0.5363665f), Position("monban"));
        Assert.StartsWith("frames_md", Find("monban").renderer.material.mainTexture.name);
        Run("down Dup", "wait 1", "up Dup");
        Assert.Equal("denai", Verdict());
    }

    [Fact]
    public void Stage7UsingTheKeyItemLeavesTheGameStuckAndRetryFindsTheBug()
    {
        EnterStage(7);
        // Triangle opens the menu, and Ddown, Circle, Dup and Circle show item at x 0.5 with item2
        // and its sound.
        Run("press Triangle", "wait 1.1", "press Ddown", "press Circle", "press Dup", "press Circle");
        Assert.True(Find("item").audio.isPlaying);
        Assert.Equal(0.5f, Position("item").x);
        Assert.Equal("item2", Find("item").guiTexture.texture.name);
        Run("press Circle", "press Circle", "press Ddown", "press Circle");
        Assert.Equal("item1", Find("item").guiTexture.texture.name);
        // Circle and two Cross presses send item to x 2 and take the menu to alpha 0.
        Run("press Circle", "press Cross", "press Cross", "wait 1.1");
        Assert.Equal(2f, Position("item").x);
        Assert.Equal(0f, Find("menu").guiTexture.color.a);

        // Talking to monban after the item gives monmes2, and Circle and Cross send monmes to x 2.
        Run("down Dup", "wait 1", "up Dup", "press Circle", "press Circle");
        Assert.Equal("monmes2", Find("monmes").guiTexture.texture.name);
        Run("press Circle", "press Cross");
        Assert.Equal(2f, Position("monmes").x);
        // Left Shoulder, a 0.6 s wait, Ddown and Circle then give "dasu".
        Run("press Left Shoulder", "wait 0.6", "press Ddown", "press Circle");
        Assert.Equal("dasu", Verdict());
    }
}
