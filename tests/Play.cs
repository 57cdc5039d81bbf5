using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example host does, on a fresh preferences file and with the statics a new
/// process has, and drives it with the host's typed commands.
/// </summary>
public abstract class Play : IDisposable
{
    readonly string prefs = Path.GetTempFileName();
    protected string scene;
    protected int loads;
    protected readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected Play()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
        title.demo = 0;
        title.stage = 0;
        title.svol = 0;
        title.sound_on = 0;
        manual.page = 0;
        title.flag = new int[28];
        Input.SetAxis("Left Stick Horizontal", 0);
        Input.SetAxis("Left Stick Vertical", 0);
        Console.SetOut(output);
        Scenes.Register();
        Engine.SceneStarted += Started;
    }

    public void Dispose()
    {
        Engine.SceneStarted -= Started;
        Console.SetOut(console);
        File.Delete(prefs);
    }

    void Started(string name)
    {
        scene = name;
        loads++;
    }

    /// <summary>
    /// Saves these preferences, as an earlier run would have, and starts at the title, which reads
    /// them on its first frame.
    /// </summary>
    protected void Start(params string[] saved)
    {
        File.WriteAllLines(prefs, saved);
        PlayerPrefs.Load();
        Engine.Load("title");
        Engine.Frame();
    }

    /// <summary>
    /// Loads the scene and runs its first frame.
    /// </summary>
    protected static void Load(string name)
    {
        Engine.Load(name);
        Engine.Frame();
    }

    /// <summary>
    /// From the title through the stage menu into the stage, past its briefing.
    /// </summary>
    protected void EnterStage(int stage, params string[] saved)
    {
        Start(saved);
        Run("wait 8.5", "press Circle", "wait 1.1");
        for (int row = 1; row < stage; row++)
        {
            Run("press Ddown");
        }
        Run("press Circle", "wait 1.1", "press Circle", "wait 1.1");
        Assert.Equal(1, Find("lmenu").GetComponent<lbutton>().bsw);
    }

    protected void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Assert.Null(Host.Run(command));
        }
    }

    protected static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    protected static Rect Inset(string name)
    {
        return Find(name).guiTexture.pixelInset;
    }

    protected static Vector3 Position(string name)
    {
        return Find(name).transform.position;
    }

    /// <summary>
    /// The verdict screen's texture: dasu for a found bug, denai for a miss, null before either.
    /// </summary>
    protected static string Verdict()
    {
        Texture texture = Find("bugd").guiTexture.texture;
        return texture == null ? null : texture.name;
    }

    protected static int Saved(int flag)
    {
        PlayerPrefs.Load();
        return PlayerPrefs.GetInt("flag" + flag);
    }
}
