/*
 * Runs a three-state menu held in jt while spinning this object and hosi every frame. State 0
 * shows only bug2_start with a blinking prompt; from there Start opens state 1 and Square runs the
 * end coroutine. State 1 shows bug2_menu with bug2_yubi as a two-position cursor, and state 2 also
 * shows bug2_no. As with the other scripts sharing bugd and lb, it plays its audio once on
 * title.sound_on and fades it on title.svol. It handles input only while bsw is 1 and sw and ko
 * are 0.
 */
using System;
using System.Collections;
using UnityEngine;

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

    /// <summary>
    /// Menu state: 0 is the start prompt, 1 the menu with cursor, 2 the menu with bug2_no shown. It
    /// starts at the default 0.
    /// </summary>
    private int jt;

    private bool st = false;

    /// <summary>
    /// Time of the next blink toggle. It is advanced by interval rather than reset, so after a
    /// pause it falls behind and catches up one toggle per frame.
    /// </summary>
    private float nexttime = 0;

    private float interval = 0.75f;

    // Use this for initialization
    public virtual void Start()
    {
        // Seeding from the current time makes the first toggle happen 0 to 1 frame after start
        // instead of a burst of catch-up toggles.
        nexttime = Time.time;
    }

    // Update is called once per frame
    public virtual void Update()
    {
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
            // Rotation is applied per frame and is not scaled by Time.deltaTime, so the spin speed
            // follows the frame rate.
            transform.Rotate(0, 0.1f, 0);
            hosi.transform.Rotate(0, 0, -0.05f);
            if (jt == 0)
            {
                // Unused objects are parked at viewport x 2, outside the visible 0 to 1 range.
                // Each state rewrites all four x positions every frame.
                Vector3 menuPos = bug2_menu.transform.position;
                menuPos.x = 2;
                bug2_menu.transform.position = menuPos;
                Vector3 noPos = bug2_no.transform.position;
                noPos.x = 2;
                bug2_no.transform.position = noPos;
                Vector3 startPos = bug2_start.transform.position;
                startPos.x = 0.5f;
                bug2_start.transform.position = startPos;
                Vector3 yubiPos = bug2_yubi.transform.position;
                yubiPos.x = 2;
                bug2_yubi.transform.position = yubiPos;
                // Once Time.time passes nexttime, st flips, so the prompt shows and hides in 0.75
                // second turns.
                if (!(Time.time <= nexttime))
                {
                    st = !st;
                    nexttime += interval;
                }
                if (st)
                {
                    bug2_start.guiText.text = "= PUSH START button =";
                }
                else
                {
                    bug2_start.guiText.text = System.String.Empty;
                }
                if (Input.GetButtonDown("Start"))
                {
                    bug2_menu.audio.Play();
                    jt = 1;
                }
                else
                {
                    // Square is checked only when Start was not pressed in the same frame.
                    if (Input.GetButtonDown("Square"))
                    {
                        audio.Stop();
                        StartCoroutine(end());
                    }
                }
            }
            else
            {
                if (jt == 1)
                {
                    Vector3 startPos = bug2_start.transform.position;
                    startPos.x = 2;
                    bug2_start.transform.position = startPos;
                    Vector3 menuPos = bug2_menu.transform.position;
                    menuPos.x = 0.5f;
                    bug2_menu.transform.position = menuPos;
                    Vector3 noPos = bug2_no.transform.position;
                    noPos.x = 2;
                    bug2_no.transform.position = noPos;
                    Vector3 yubiPos = bug2_yubi.transform.position;
                    yubiPos.x = 0.38f;
                    bug2_yubi.transform.position = yubiPos;
                    if (Input.GetButtonDown("Cross"))
                    {
                        bug2_no.audio.Play();
                        jt = 0;
                    }
                    // The stick counts beyond 0.9 either way and is read every frame, not as a
                    // press. The check against the current inset keeps the sound from repeating
                    // while the stick is held.
                    if (Input.GetButtonDown("Dup")
                        || !(Input.GetAxis("Left Stick Vertical") >= -0.9f))
                    {
                        if (bug2_yubi.guiTexture.pixelInset.y != 0)
                        {
                            bug2_yubi.audio.Play();
                            Rect yubiInset = bug2_yubi.guiTexture.pixelInset;
                            yubiInset.y = 0;
                            bug2_yubi.guiTexture.pixelInset = yubiInset;
                        }
                    }
                    if (Input.GetButtonDown("Ddown")
                        || !(Input.GetAxis("Left Stick Vertical") <= 0.9f))
                    {
                        if (bug2_yubi.guiTexture.pixelInset.y != -42)
                        {
                            bug2_yubi.audio.Play();
                            Rect yubiInset = bug2_yubi.guiTexture.pixelInset;
                            yubiInset.y = -42;
                            bug2_yubi.guiTexture.pixelInset = yubiInset;
                        }
                    }
                    // An inset y of 0 marks the upper entry, which sends "bugdenai". An inset y of
                    // -42 marks the lower entry, which opens state 2.
                    if (Input.GetButtonDown("Circle"))
                    {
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
                        Vector3 startPos = bug2_start.transform.position;
                        startPos.x = 2;
                        bug2_start.transform.position = startPos;
                        Vector3 menuPos = bug2_menu.transform.position;
                        menuPos.x = 0.5f;
                        bug2_menu.transform.position = menuPos;
                        Vector3 noPos = bug2_no.transform.position;
                        noPos.x = 0.5f;
                        bug2_no.transform.position = noPos;
                        Vector3 yubiPos = bug2_yubi.transform.position;
                        yubiPos.x = 0.38f;
                        bug2_yubi.transform.position = yubiPos;
                        // Either Cross or Circle hides bug2_no and returns to state 1.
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
    /// Sets ko to 1 at once, which halts input in every Update gated on ko, so Square cannot start
    /// this coroutine again. After 5 seconds it sends "bugdasu" to bugd.
    /// </summary>
    public virtual IEnumerator end()
    {
        ((bugdenai_js) bugd.GetComponent(typeof(bugdenai_js))).ko = 1;
        yield return new WaitForSeconds(5);
        bugd.SendMessage("bugdasu");
    }
}
