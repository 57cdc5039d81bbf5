// The example host: loads the saved preferences, starts scene "title" and runs the typed commands
// from standard input, or from the file named as the argument, one a line.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

Scenes.Register();
PlayerPrefs.Load();
Engine.SceneStarted += name => Console.WriteLine("scene " + name);
Engine.Load("title");
TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
string line;
while ((line = input.ReadLine()) != null)
{
    string answer = Host.Run(line);
    if (answer != null)
    {
        Console.WriteLine(answer);
    }
}

/// <summary>
/// The typed commands. Button and axis names are the game's; "+" joins buttons.
/// </summary>
public static class Host
{
    /// <summary>
    /// Runs one command: press, down, up, axis, wait or show. Returns what show prints, or a
    /// complaint about a line it cannot read; null otherwise.
    /// </summary>
    public static string Run(string line)
    {
        line = line.Trim();
        int space = line.IndexOf(' ');
        if (line.Length == 0 || line.StartsWith("#"))
        {
            return null;
        }
        string command = space < 0 ? line : line.Substring(0, space);
        string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
        string[] buttons = rest.Split('+');
        float number;
        switch (command)
        {
            case "press":
                Array.ForEach(buttons, Input.Press);
                Engine.Frame();
                Array.ForEach(buttons, Input.Release);
                Engine.Frame();
                return null;
            case "down":
                Array.ForEach(buttons, Input.Press);
                Engine.Frame();
                return null;
            case "up":
                Array.ForEach(buttons, Input.Release);
                Engine.Frame();
                return null;
            case "axis":
                int last = rest.LastIndexOf(' ');
                if (last < 0 || !float.TryParse(rest.Substring(last + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    return "usage: axis NAME VALUE";
                }
                Input.SetAxis(rest.Substring(0, last), number);
                return null;
            case "wait":
                if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    return "usage: wait SECONDS";
                }
                for (int i = (int)Math.Round(number / Time.deltaTime); i > 0; i--)
                {
                    Engine.Frame();
                }
                return null;
            case "show":
                return Show(rest);
            default:
                return "unknown command: " + command;
        }
    }

    /// <summary>
    /// What the named object of the current scene holds: position, inset, alpha, texture, text and
    /// its offset, volume, isTrigger and the alpha its Fade last drew, as far as it has them.
    /// </summary>
    public static string Show(string name)
    {
        GameObject o = GameObject.Find(name);
        if (o == null)
        {
            return "no object " + name;
        }
        Vector3 p = o.transform.position;
        string shown = name + ": position " + Format(p.x, p.y, p.z);
        if (o.guiTexture != null)
        {
            Rect inset = o.guiTexture.pixelInset;
            shown += ", inset " + Format(inset.x, inset.y) + ", alpha " + Format(o.guiTexture.color.a);
            shown += ", texture " + (o.guiTexture.texture == null ? "none" : o.guiTexture.texture.name);
        }
        if (o.guiText != null)
        {
            shown += ", alpha " + Format(o.guiText.color.a) + ", text \"" + o.guiText.text.Replace("\n", "\\n") + "\"";
            shown += ", offset " + Format(o.guiText.pixelOffset.x, o.guiText.pixelOffset.y);
        }
        if (o.renderer != null && o.renderer.material.mainTexture != null)
        {
            shown += ", texture " + o.renderer.material.mainTexture.name;
        }
        if (o.audio != null)
        {
            shown += ", volume " + Format(o.audio.volume) + (o.audio.isPlaying ? " playing" : "");
        }
        if (o.collider != null)
        {
            shown += ", isTrigger " + o.collider.isTrigger;
        }
        if (o.GetComponent<Fade>() != null)
        {
            // Fade is the only script that draws, so GUI.color holds the alpha it last drew.
            shown += ", fade " + Format(GUI.color.a);
        }
        return shown;
    }

    static string Format(params float[] values)
    {
        string[] texts = Array.ConvertAll(values, v => v.ToString("0.###", CultureInfo.InvariantCulture));
        return values.Length == 1 ? texts[0] : "(" + string.Join(", ", texts) + ")";
    }
}
