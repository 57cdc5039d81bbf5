using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Mock title menu scene. jt holds the screen: 0 is the title with a blinking prompt, 1 the menu
/// with a pointer, 2 the screen opened from the lower item.
/// </summary>
[Serializable]
public class bug2_tikyu : MonoBehaviour
{
    public GameObject bugd;

    public GameObject lb;

    public GameObject bug2_menu;

    public GameObject bug2_yubi;

    public GameObject bug2_start;

    public GameObject bug2_no;

    public GameObject hosi;

    private int jt;

    private bool st = false;

    private float nexttime = 0;

    /// <summary>
    /// Seconds between blink toggles of the start prompt; a full on-off cycle is 1.5 s.
    /// </summary>
    private float interval = 0.75f;

    // Use this for initialization
    public virtual void Start()
    {
        nexttime = Time.time;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        bool gp = true;
        if (title.sound_on == 1)
        {
            audio.Play();
            title.sound_on = 0;
        }
        if (title.svol == 1
            && !(audio.volume <= 0))
        {
            audio.volume = audio.volume - 0.01f;
        }
        int bsw = ((lbutton) lb.GetComponent(typeof(lbutton))).bsw;
        int sw = ((lbutton) lb.GetComponent(typeof(lbutton))).sw;
        int ko = ((bugdenai_js) bugd.GetComponent(typeof(bugdenai_js))).ko;
        if ((bsw == 1 && ko == 0
            && sw == 0))
        {
            // Rotations are fixed steps per frame, so their speed follows the frame rate.
            transform.Rotate(0, 0.1f, 0);
            hosi.transform.Rotate(0, 0, -0.05f);
            if (jt == 0)
            {
                // Elements are hidden by setting x to 2, outside the 0 to 1 viewport range, and
                // shown at 0.5, or 0.38 for the pointer.
                int dxs = 2;
                Vector3 rock;
                rock = bug2_menu.transform.position;
                rock.x = dxs;
                Vector3 roc = bug2_menu.transform.position = rock;
                int dxs1 = 2;
                Vector3 rock1;
                rock1 = bug2_no.transform.position;
                rock1.x = dxs1;
                Vector3 roc1 = bug2_no.transform.position = rock1;
                float dxs2 = 0.5f;
                Vector3 rock2;
                rock2 = bug2_start.transform.position;
                rock2.x = dxs2;
                Vector3 roc2 = bug2_start.transform.position = rock2;
                int dxs3 = 2;
                Vector3 rock3;
                rock3 = bug2_yubi.transform.position;
                rock3.x = dxs3;
                Vector3 roc3 = bug2_yubi.transform.position = rock3;
                // nexttime advances by the interval rather than restarting from Time.time, so the
                // blink keeps a steady rhythm; after a long stall it toggles once per frame until
                // it catches up.
                if (!(Time.time <= nexttime))
                {
                    st = !st;
                    nexttime += interval;
                }
                if (st == gp)
                {
                    bug2_start.guiText.text = "= PUSH START button =";
                }
                else
                {
                    bug2_start.guiText.text = System.String.Empty;
                }
                // If Start and Square arrive in the same frame, Start wins.
                if (Input.GetButtonDown("Start"))
                {
                    bug2_menu.audio.Play();
                    jt = 1;
                }
                else
                {
                    if (Input.GetButtonDown("Square"))
                    {
                        audio.Stop();
                        // StartCoroutine runs end up to its first yield at once, so ko is already
                        // 1 at the next frame's input check.
                        StartCoroutine(end());
                    }
                }
            }
            else
            {
                if (jt == 1)
                {
                    int dxs4 = 2;
                    Vector3 rock4;
                    rock4 = bug2_start.transform.position;
                    rock4.x = dxs4;
                    Vector3 roc4 = bug2_start.transform.position = rock4;
                    float dxs5 = 0.5f;
                    Vector3 rock5;
                    rock5 = bug2_menu.transform.position;
                    rock5.x = dxs5;
                    Vector3 roc5 = bug2_menu.transform.position = rock5;
                    int dxs6 = 2;
                    Vector3 rock6;
                    rock6 = bug2_no.transform.position;
                    rock6.x = dxs6;
                    Vector3 roc6 = bug2_no.transform.position = rock6;
                    float dxs7 = 0.38f;
                    Vector3 rock7;
                    rock7 = bug2_yubi.transform.position;
                    rock7.x = dxs7;
                    Vector3 roc7 = bug2_yubi.transform.position = rock7;
                    if (Input.GetButtonDown("Cross"))
                    {
                        bug2_no.audio.Play();
                        jt = 0;
                    }
                    // The pointer has two rows, pixelInset y 0 and -42. A held stick past 0.9
                    // counts every frame, so the y check plays the sound only on a real move.
                    if (Input.GetButtonDown("Dup")
                        || !(Input.GetAxis("Left Stick Vertical") >= -0.9f))
                    {
                        if (bug2_yubi.guiTexture.pixelInset.y != 0)
                        {
                            bug2_yubi.audio.Play();
                            int dx = 0;
                            Rect rok;
                            rok = bug2_yubi.guiTexture.pixelInset;
                            int rokd;
                            rok.y = rokd = dx;
                            Rect roke;
                            bug2_yubi.guiTexture.pixelInset = roke = rok;
                        }
                    }
                    if (Input.GetButtonDown("Ddown")
                        || !(Input.GetAxis("Left Stick Vertical") <= 0.9f))
                    {
                        if (bug2_yubi.guiTexture.pixelInset.y != -42)
                        {
                            bug2_yubi.audio.Play();
                            int dx1 = -42;
                            Rect rok1;
                            rok1 = bug2_yubi.guiTexture.pixelInset;
                            int rok1d;
                            rok1.y = rok1d = dx1;
                            Rect roke1;
                            bug2_yubi.guiTexture.pixelInset = roke1 = rok1;
                        }
                    }
                    if (Input.GetButtonDown("Circle"))
                    {
                        // Circle on the top row reports failure; on the lower row it opens screen
                        // 2.
                        if (bug2_yubi.guiTexture.pixelInset.y == 0)
                        {
                            bugd.SendMessage("bugdenai");
                        }
                        else
                        {
                            if (bug2_yubi.guiTexture.pixelInset.y == -42)
                            {
                                bug2_menu.audio.Play();
                                jt = 2;
                            }
                        }
                    }
                }
                else
                {
                    if (jt == 2)
                    {
                        int dxs8 = 2;
                        Vector3 rok2;
                        rok2 = bug2_start.transform.position;
                        rok2.x = dxs8;
                        Vector3 roc8 = bug2_start.transform.position = rok2;
                        float dxs9 = 0.5f;
                        Vector3 rok3;
                        rok3 = bug2_menu.transform.position;
                        rok3.x = dxs9;
                        Vector3 roc9 = bug2_menu.transform.position = rok3;
                        float dxs10 = 0.5f;
                        Vector3 rok4;
                        rok4 = bug2_no.transform.position;
                        rok4.x = dxs10;
                        Vector3 roc10 = bug2_no.transform.position = rok4;
                        float dxs11 = 0.38f;
                        Vector3 rok5;
                        rok5 = bug2_yubi.transform.position;
                        rok5.x = dxs11;
                        Vector3 roc11 = bug2_yubi.transform.position = rok5;
                        // Either button goes back to the menu, and the pointer keeps its row.
                        if (Input.GetButtonDown("Cross")
                            || Input.GetButtonDown("Circle"))
                        {
                            bug2_no.audio.Play();
                            jt = 1;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reports success five seconds after quitting, with ko set to 1 first.
    /// </summary>
    public virtual IEnumerator end()
    {
        ((bugdenai_js) bugd.GetComponent(typeof(bugdenai_js))).ko = 1;
        yield return new WaitForSeconds(5);
        bugd.SendMessage("bugdasu");
    }
}
