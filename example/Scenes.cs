// The host's scenes: the engine's scene files are not part of the scripts, so each scene is laid
// out here in code, with the objects, components and start values that the scripts test for.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Registers the scenes in build order: title 0, menu 1, manual 2, Level_1..Level_8 3..10.
    /// </summary>
    public static void Register()
    {
        Engine.AddLevel("title", Title);
        Engine.AddLevel("menu", Menu);
        Engine.AddLevel("manual", Manual);
        Engine.AddLevel("Level_1", Level1);
        Engine.AddLevel("Level_2", Level2);
        Engine.AddLevel("Level_3", Level3);
        Engine.AddLevel("Level_4", Level4);
        Engine.AddLevel("Level_5", Level5);
        Engine.AddLevel("Level_6", Level6);
        Engine.AddLevel("Level_7", Level7);
        Engine.AddLevel("Level_8", Level8);
    }

    static void Title()
    {
        Camera();
        Add("title", 0.5f, 1.5f, 5, typeof(title));
        Gui("title_kasoru", 0.5f, 0.3f, 6);
        Gui("title_gray", 0.5f, 0.3f, 2);
        Gui("menu_win", 0.5f, 0.5f, 0);
        Gui("menu_kasoru", 0.5f, 0.5f, 0);
        Alpha(Gui("title_black", 0.5f, 0.5f, 2), 1);
        Wire();
    }

    static void Menu()
    {
        Camera();
        Add("menu", 0, 0, 0, typeof(menu));
        Gui("mondai_kasoru", 0.1f, 0.2f, 2);
        Gui("button_kasoru", 0.8f, 0.2f, 0);
        Gui("result_win", 0.26f, -0.5f, 5);
        Gui("mes", 0.75f, 0.1f, 3);
        Gui("fuji", 0.5f, 0.5f, 1);
        Gui("result_button", 0.8f, 0.6f, 0);
        Alpha(Gui("menu_black", 0.5f, 0.5f, 4), 0);
        for (int i = 1; i <= 8; i++)
        {
            Gui("check" + i, 0.3f, 0.9f - i * 0.1f, 0);
            Gui("medal" + i, 0.35f, 0.9f - i * 0.1f, 3);
        }
        Text("tokuten", 0.26f, 0.5f, 6).guiText.pixelOffset = new Vector2(0, -500);
        Text("shogo", 0.26f, 0.5f, 6).guiText.pixelOffset = new Vector2(0, -500);
        Wire();
    }

    static void Manual()
    {
        Camera();
        Gui("aq", 0.5f, 0.5f, 1);
        Add("manual", 0, 0, 0, typeof(manual));
        Wire("cam", "camera");
    }

    /// <summary>
    /// What every stage shares: the camera, the pause menu (lbutton) with its briefing and hint
    /// label, and the verdict screen (bugdenai_js).
    /// </summary>
    static void Stage()
    {
        Camera();
        Add("lmenu", -1, 0, 2, typeof(GUITexture), typeof(lbutton));
        Add("rspec", 0.189f, 0, 2, typeof(GUIText), typeof(hint_spec));
        Add("hint", 0, 0, 3, typeof(GUIText), typeof(hint_menu));
        Gui("start", 0.5f, 0.5f, 6);
        Alpha(Gui("black", 0.5f, 0.5f, 5), 0.5f);
        Inset(Gui("kasoru", 0, 0, 4), 0, 1000);
        Gui("hint_win", 2, 0.5f, 5);
        Alpha(Gui("odai", 0.5f, 0.5f, 7), 1);
        Add("min", 0, 0, 0);
        Add("mout", 0, 0, 0);
        Add("bugd", 0.5f, 2, 8, typeof(GUITexture), typeof(bugdenai_js));
        Gui("bugd_menu", 0.5f, -2, 9);
        Gui("bugd_kasoru", 0.5f, 0.5f, 10);
    }

    static void Level1()
    {
        Stage();
        Add("rupe", 0.5f, 0.5f, 1, typeof(GUITexture), typeof(bug1_rupe));
        Wire(Shared);
    }

    static void Level2()
    {
        Stage();
        Add("tikyu", 0, 0, 0, typeof(bug2_tikyu));
        Gui("bug2_menu", 2, 0.5f, 1);
        Gui("bug2_yubi", 2, 0.5f, 2);
        Text("bug2_start", 0.5f, 0.3f, 1);
        Gui("bug2_no", 2, 0.5f, 3);
        Gui("hosi", 0.5f, 0.5f, 0);
        Wire(Shared);
    }

    /// <summary>
    /// A field seen from above (x and z): a row of mountains with the monster in the town's
    /// entrance and one mountain, at x 1, that has no collider; the town behind them. Edges close
    /// the player's side of the field, so the town is reached through that mountain alone.
    /// </summary>
    static void Level3()
    {
        Stage();
        Body("player", 0, 0, -1.5f, 0.2f, typeof(bug3_player)).GetComponent<Rigidbody>().useGravity = false;
        Solid("enemy", 0, 0, 0, 0.5f, 0.5f, 0.5f, typeof(Renderer)).tag = "Player";
        for (int i = -3; i <= 3; i++)
        {
            if (i == 2)
            {
                Add("mountain" + i, i * 0.5f, 0, 0);
            }
            else if (i != 0)
            {
                Solid("mountain" + i, i * 0.5f, 0, 0, 0.5f, 0.5f, 0.5f);
            }
        }
        Solid("town", 0, 0, 1, 4, 0.5f, 0.5f).tag = "Finish";
        Solid("edge_left", -2, 0, -1.5f, 0.5f, 0.5f, 3.5f);
        Solid("edge_right", 2, 0, -1.5f, 0.5f, 0.5f, 3.5f);
        Solid("edge_back", 0, 0, -3, 4.5f, 0.5f, 0.5f);
        Gui("mes", 0.5f, 2, 9);
        Wire(Shared);
    }

    static void Level4()
    {
        Stage();
        Add("player", 0, 0, 0, typeof(Renderer), typeof(bug4_player));
        MenuAndMap();
        Add("can", 0, 0, 0);
        Add("boo", 0, 0, 0);
        Wire(Shared);
    }

    static void Level5()
    {
        Stage();
        Add("text", 0, 1, 3, typeof(GUIText), typeof(bug5_text));
        Text("textb", 0, 1, 2);
        Text("textw_temp", 0, 1, 2);
        Text("textb_temp", 0, 1, 2);
        Portraits();
        Gui("bug5_back", 0.5f, 0.5f, 0);
        Wire(Shared);
    }

    /// <summary>
    /// A field seen from above: a wall with a gap that the gatekeeper fills, whose aside spot is
    /// next to the gap; the castle behind the wall.
    /// </summary>
    static void Level6()
    {
        Stage();
        Body("player", 0, 1, -1.5f, 0.2f, typeof(bug6_player)).GetComponent<Rigidbody>().useGravity = false;
        Solid("monban", 0, 1, -0.5363665f, 0.3f, 0.3f, 0.2f, typeof(Renderer)).tag = "Player";
        Solid("wall_left", -1.075f, 1, -0.5363665f, 1.85f, 0.3f, 0.2f);
        Solid("wall_right", 1.075f, 1, -0.5363665f, 1.85f, 0.3f, 0.2f);
        Solid("castle", 0, 1, 0.5f, 4, 0.3f, 0.5f).tag = "Finish";
        MenuAndMap();
        Gui("mes", 2, 0.2f, 5);
        Gui("monmes", 2, 0.3f, 5);
        Gui("item", 2, 0.5f, 4);
        Wire(Shared);
    }

    /// <summary>
    /// Two floors: the player stands on the upper one over the passable zone's corner; the goal sits
    /// in a corner of the lower one. Edges round the upper floor leave the zone the only way down.
    /// </summary>
    static void Level7()
    {
        Stage();
        Body("player", 0, 0.35f, 0, 0.4f, typeof(bug7_player));
        Solid("upper_floor", 0, 0, 0, 4, 0.2f, 4);
        Solid("lower_floor", 0, -1.7f, 0, 4, 0.2f, 4);
        Solid("edge_left", -2.1f, 0.4f, 0, 0.2f, 0.6f, 4.4f);
        Solid("edge_right", 2.1f, 0.4f, 0, 0.2f, 0.6f, 4.4f);
        Solid("edge_front", 0, 0.4f, -2.1f, 4.4f, 0.6f, 0.2f);
        Solid("edge_back", 0, 0.4f, 2.1f, 4.4f, 0.6f, 0.2f);
        Solid("goal", -1.75f, -1.35f, -1.75f, 0.3f, 0.3f, 0.3f).tag = "Finish";
        Wire(Shared);
    }

    static void Level8()
    {
        Stage();
        Add("text", 0, 1, 3, typeof(GUIText), typeof(bug8_text));
        GameObject hira = Gui("hira", 0, 0, 5);
        hira.guiTexture.pixelInset = new Rect(0, 0, 42, 42);
        foreach (string text in new[] { "hantexw", "hantexb", "textb", "textfinal_text" })
        {
            Text(text, 0.5f, 0.5f, 6);
        }
        Gui("hanname", 2, 0.5f, 4);
        Portraits();
        Alpha(Gui("bo", 0.5f, 0.5f, 8), 0);
        Gui("textfinal", 2, 0.5f, 7);
        Gui("textfinal_kasoru", 0.5f, 0.5f, 7);
        for (int i = 1; i <= 8; i++)
        {
            Gui("textvar" + i, 1, 0.5f, 5);
        }
        Gui("bug8_back", 0.5f, 0.5f, 0);
        Wire(Shared);
    }

    /// <summary>
    /// The field stages' mock menu with its cursor and their map, hidden.
    /// </summary>
    static void MenuAndMap()
    {
        Alpha(Gui("menu", 0.5f, 0.5f, 3), 0);
        Alpha(Gui("map", 0.5f, 0.5f, 3), 0);
        Alpha(Gui("yubi", 0.5f, 0.5f, 4), 0);
    }

    /// <summary>
    /// The story stages' portraits and their line and page marks, off screen at x 1.
    /// </summary>
    static void Portraits()
    {
        foreach (string name in new[] { "haya", "hana", "ona", "ju", "kaigyo", "page" })
        {
            Gui(name, 1, 0, 1);
        }
    }

    /// <summary>
    /// Field names of the stage scripts that stand for objects under another name.
    /// </summary>
    static readonly string[] Shared = { "lb", "lmenu", "mc", "camera" };

    static void Camera()
    {
        Add("camera", 0, 0, 0, typeof(Camera), typeof(Fade)).tag = "MainCamera";
    }

    /// <summary>
    /// An object at that position with an AudioSource and the given components.
    /// </summary>
    static GameObject Add(string name, float x, float y, float z, params Type[] components)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        o.AddComponent<AudioSource>();
        foreach (Type component in components)
        {
            o.AddComponent(component);
        }
        return o;
    }

    static GameObject Gui(string name, float x, float y, float z)
    {
        return Add(name, x, y, z, typeof(GUITexture));
    }

    static GameObject Text(string name, float x, float y, float z)
    {
        return Add(name, x, y, z, typeof(GUIText));
    }

    /// <summary>
    /// A solid box of that size.
    /// </summary>
    static GameObject Solid(string name, float x, float y, float z, float width, float height, float depth, params Type[] components)
    {
        GameObject o = Add(name, x, y, z, components);
        o.transform.localScale = new Vector3(width, height, depth);
        o.AddComponent<Collider>();
        return o;
    }

    /// <summary>
    /// A player: a cube of that size with a Rigidbody, a Renderer and its script.
    /// </summary>
    static GameObject Body(string name, float x, float y, float z, float size, Type script)
    {
        return Solid(name, x, y, z, size, size, size, typeof(Rigidbody), typeof(Renderer), script);
    }

    static GameObject Alpha(GameObject o, float alpha)
    {
        Color color = o.guiTexture.color;
        color.a = alpha;
        o.guiTexture.color = color;
        return o;
    }

    static GameObject Inset(GameObject o, float x, float y)
    {
        Rect inset = o.guiTexture.pixelInset;
        inset.x = x;
        inset.y = y;
        o.guiTexture.pixelInset = inset;
        return o;
    }

    /// <summary>
    /// Wires every script's public GameObject fields to the scene's object of the same name, or of
    /// the name that follows the field's in aliases; Texture fields get blank placeholders named
    /// after the field, frame arrays four placeholders each.
    /// </summary>
    static void Wire(params string[] aliases)
    {
        foreach (GameObject o in Engine.Objects)
        {
            foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour>())
            {
                foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    string name = field.Name;
                    int alias = Array.IndexOf(aliases, name);
                    if (alias >= 0 && alias % 2 == 0)
                    {
                        name = aliases[alias + 1];
                    }
                    if (field.FieldType == typeof(GameObject))
                    {
                        field.SetValue(script, GameObject.Find(name));
                    }
                    else if (typeof(Texture).IsAssignableFrom(field.FieldType))
                    {
                        Texture texture = (Texture)Activator.CreateInstance(field.FieldType);
                        texture.name = name;
                        field.SetValue(script, texture);
                    }
                    else if (field.FieldType == typeof(Texture2D[]))
                    {
                        Texture2D[] frames = new Texture2D[4];
                        for (int i = 0; i < frames.Length; i++)
                        {
                            frames[i] = new Texture2D { name = name + i };
                        }
                        field.SetValue(script, frames);
                    }
                }
            }
        }
    }
}
