// Stand-in for the iTween tweening plug-in: MoveTo, FadeTo and ScaleTo, linear over "time" seconds
// of game time. The last step sets the exact target, then "oncomplete" is sent to
// "oncompletetarget" (by default the tweened object). A new tween of the same kind on the same
// object replaces the running one.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
    readonly GameObject target;
    readonly string kind;
    readonly Vector3 from;
    readonly Vector3 to;
    readonly Action<Vector3> apply;
    readonly float time;
    readonly string oncomplete;
    readonly GameObject oncompletetarget;
    float elapsed;

    iTween(GameObject target, string kind, Vector3 from, Vector3 to, Action<Vector3> apply, Hashtable args)
    {
        this.target = target;
        this.kind = kind;
        this.from = from;
        this.to = to;
        this.apply = apply;
        time = Get(args, "time", 1);
        oncomplete = args["oncomplete"] as string;
        oncompletetarget = args["oncompletetarget"] as GameObject ?? target;
    }

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3 from = target.transform.position;
        Run(new iTween(target, "move", from, Axes(from, args), v => target.transform.position = v, args));
    }

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        MoveTo(target, Hash("x", position.x, "y", position.y, "z", position.z, "time", time));
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Vector3 from = target.transform.localScale;
        Run(new iTween(target, "scale", from, Axes(from, args), v => target.transform.localScale = v, args));
    }

    /// <summary>
    /// Fades the alpha of the object's GUITexture color, or else of its GUIText color.
    /// </summary>
    public static void FadeTo(GameObject target, Hashtable args)
    {
        GUITexture texture = target.guiTexture;
        GUIText text = target.guiText;
        float alpha = texture != null ? texture.color.a : text.color.a;
        Run(new iTween(target, "fade", new Vector3(alpha, 0, 0), new Vector3(Get(args, "alpha", alpha), 0, 0), v =>
        {
            if (texture != null)
            {
                texture.color = new Color(texture.color.r, texture.color.g, texture.color.b, v.x);
            }
            else
            {
                text.color = new Color(text.color.r, text.color.g, text.color.b, v.x);
            }
        }, args));
    }

    static Vector3 Axes(Vector3 from, Hashtable args)
    {
        return new Vector3(Get(args, "x", from.x), Get(args, "y", from.y), Get(args, "z", from.z));
    }

    static float Get(Hashtable args, string key, float value)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : value;
    }

    static void Run(iTween tween)
    {
        Engine.tweens.RemoveAll(t => t.target == tween.target && t.kind == tween.kind);
        Engine.tweens.Add(tween);
    }

    /// <summary>
    /// Advances one frame; true once the target is reached and oncomplete has been sent.
    /// </summary>
    internal bool Step()
    {
        elapsed += Time.deltaTime;
        if (elapsed < time)
        {
            apply(from + (to - from) * (elapsed / time));
            return false;
        }
        apply(to);
        if (oncomplete != null)
        {
            oncompletetarget.SendMessage(oncomplete);
        }
        return true;
    }
}
