/*
 * Runs the title screen: Start loads 28 saved progress flags from PlayerPrefs, then either plays
 * an intro animation or jumps straight to the ready state. Update accepts input only once this
 * object sits at y 0.75, which the intro reaches through OnCompleteCallback's tween and a repeat
 * visit reaches at once. Selection state is kept in scene objects rather than fields:
 * title_kasoru's inset y (0 or -50) marks the title entry, menu_kasoru's inset x (0 or 120) marks
 * the window choice, and menu_win/menu_kasoru z values mark whether the confirmation window is
 * open. Confirming starts end(), which fades the music, blocks input and loads the "menu" scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class title : MonoBehaviour
{
    // Static Variables
    [System.NonSerialized]
    public static int stage;
    [System.NonSerialized]
    public static int demo;
    [System.NonSerialized]
    public static int sound_on;
    [System.NonSerialized]
    public static int svol;

    // GameObject Variables
    public GameObject title_kasoru;
    /// <summary>
    /// Start sets its z to -1 when flag[0] is 1 and to 2 when it is 0. Its audio plays when the
    /// bottom entry is confirmed with no save.
    /// </summary>
    public GameObject title_gray;
    /// <summary>
    /// The window counts as open only when menu_win z is 3 and menu_kasoru z is 4, and closed when
    /// both are 0. Under any other pair of values, every input branch is ignored.
    /// </summary>
    public GameObject menu_win;
    public GameObject menu_kasoru;
    public GameObject title_black;

    // Variables
    [System.NonSerialized]
    public static int[] flag = new int[28];
    /// <summary>
    /// Stick latches: set to 1 after a stick push moves a cursor, so a held stick moves it once
    /// rather than every frame.
    /// </summary>
    int lsu;
    int lsd;
    int lsl;
    int lsr;
    /// <summary>
    /// Set to 1 by end(); from then on Update fades the music and reads no input.
    /// </summary>
    int vol;

    /// <summary>
    /// transform.position returns a Vector3 struct copy, so the changed copy must be written back
    /// for the move to take effect.
    /// </summary>
    static void SetPositionX(GameObject target, float value)
    {
        Vector3 position = target.transform.position;
        position.x = value;
        target.transform.position = position;
    }

    static void SetPositionY(GameObject target, float value)
    {
        Vector3 position = target.transform.position;
        position.y = value;
        target.transform.position = position;
    }

    static void SetPositionZ(GameObject target, float value)
    {
        Vector3 position = target.transform.position;
        position.z = value;
        target.transform.position = position;
    }

    /// <summary>
    /// pixelInset is a Rect struct, so it follows the same copy-and-write-back pattern as the
    /// position helpers.
    /// </summary>
    static void SetInsetX(GameObject target, float value)
    {
        Rect inset = target.guiTexture.pixelInset;
        inset.x = value;
        target.guiTexture.pixelInset = inset;
    }

    static void SetInsetY(GameObject target, float value)
    {
        Rect inset = target.guiTexture.pixelInset;
        inset.y = value;
        target.guiTexture.pixelInset = inset;
    }

    // Use this for initialization
    public void Start()
    {
        // Read Stage State
        for (int i = 0; i < flag.Length; i++)
        {
            // GetInt returns 0 for a missing key, so a first run reads all 28 flags as 0.
            flag[i] = PlayerPrefs.GetInt("flag" + i);
        }

        if (demo == 0)
        {
            // Slides title_black over 3 seconds; when the tween finishes, iTween calls
            // OnCompleteCallback on this object to continue the intro.
            iTween.MoveTo(title_black, iTween.Hash("x", 0.5f, "y", 0.5f, "z", 4, "time", 3f,
											"oncomplete", "OnCompleteCallback",
											"oncompleteparams", "Complete",
											"oncompletetarget", this.gameObject));
        }
        else if (demo == 1)
        {
            // Skips the intro: starts the music and puts this object at y 0.75 at once, which
            // opens the input gate in Update immediately.
            this.audio.Play();
            SetPositionY(this.gameObject, 0.75f);
            SetPositionX(title_black, 2);
        }

        stage = 1;
        // With saved progress the cursor starts on the bottom entry (-50); without it, the cursor
        // starts on the top entry (0).
        if (flag[0] == 1)
        {
            SetPositionZ(title_gray, -1);
            SetInsetY(title_kasoru, -50);
        }
        else if (flag[0] == 0)
        {
            SetPositionZ(title_gray, 2);
            SetInsetY(title_kasoru, 0);
        }

        // Set only after the branch above, so this run plays the intro once and later loads of the
        // scene skip it.
        demo = 1;
    }

    // Update is called once per frame
    public void Update()
    {
        // Exact float match: it holds only once this object has arrived at 0.75, so input is dead
        // while the intro tween is still moving.
        if (this.transform.position.y == 0.75f)
        {
            // Lowers volume by 0.01 per frame, so a volume of 1 reaches silence in about 100
            // frames. After that neither branch runs, and input stays blocked until the scene
            // changes.
            if (vol == 1 && this.audio.volume > 0)
            {
                this.audio.volume -= 0.01f;
            }
            else if (vol != 1)
            {
                // With only two entries, up and down both toggle: a first press moves the cursor
                // from 0 to -50, and a second press moves it back.
                if (Input.GetButtonDown("Dup"))
                {
                    if (menu_win.transform.position.z == 0 && menu_kasoru.transform.position.z == 0)
                    {
                        if (title_kasoru.guiTexture.pixelInset.y == 0)
                        {
                            SetInsetY(title_kasoru, -50);
                            title_kasoru.audio.Play();
                        }
                        else
                        {
                            SetInsetY(title_kasoru, 0);
                            title_kasoru.audio.Play();
                        }
                    }
                }

                if (Input.GetButtonDown("Ddown"))
                {
                    if (menu_win.transform.position.z == 0 && menu_kasoru.transform.position.z == 0)
                    {
                        if (title_kasoru.guiTexture.pixelInset.y == -50)
                        {
                            SetInsetY(title_kasoru, 0);
                            title_kasoru.audio.Play();
                        }
                        else
                        {
                            SetInsetY(title_kasoru, -50);
                            title_kasoru.audio.Play();
                        }
                    }
                }
                // A push past 0.9 acts like a D-pad press but is gated by lsu, so holding the
                // stick toggles the cursor only once.
                if (Input.GetAxis("Left Stick Vertical") < -0.9f)
                {
                    if (lsu == 0)
                    {
                        if (menu_win.transform.position.z == 0 && menu_kasoru.transform.position.z == 0)
                        {
                            if (title_kasoru.guiTexture.pixelInset.y == 0)
                            {
                                SetInsetY(title_kasoru, -50);
                                title_kasoru.audio.Play();
                                lsu = 1;
                            }
                            else
                            {
                                SetInsetY(title_kasoru, 0);
                                title_kasoru.audio.Play();
                                lsu = 1;
                            }
                        }
                    }
                }

                if (Input.GetAxis("Left Stick Vertical") > 0.9f)
                {
                    if (lsd == 0)
                    {
                        if (menu_win.transform.position.z == 0 && menu_kasoru.transform.position.z == 0)
                        {
                            if (title_kasoru.guiTexture.pixelInset.y == -50)
                            {
                                SetInsetY(title_kasoru, 0);
                                title_kasoru.audio.Play();
                                lsd = 1;
                            }
                            else
                            {
                                SetInsetY(title_kasoru, -50);
                                title_kasoru.audio.Play();
                                lsd = 1;
                            }
                        }
                    }
                }

                // Left and right only toggle the window cursor between x 0 and 120, and only while
                // the window is open.
                if (Input.GetButtonDown("Dright"))
                {
                    if (menu_win.transform.position.z == 3 && menu_kasoru.transform.position.z == 4)
                    {
                        if (menu_kasoru.guiTexture.pixelInset.x == 120)
                        {
                            SetInsetX(menu_kasoru, 0);
                            title_kasoru.audio.Play();
                        }
                        else
                        {
                            SetInsetX(menu_kasoru, 120);
                            title_kasoru.audio.Play();
                        }
                    }
                }

                if (Input.GetButtonDown("Dleft"))
                {
                    if (menu_win.transform.position.z == 3 && menu_kasoru.transform.position.z == 4)
                    {
                        if (menu_kasoru.guiTexture.pixelInset.x == 0)
                        {
                            SetInsetX(menu_kasoru, 120);
                            title_kasoru.audio.Play();
                        }
                        else
                        {
                            SetInsetX(menu_kasoru, 0);
                            title_kasoru.audio.Play();
                        }
                    }
                }

                if (Input.GetAxis("Left Stick Horizontal") > 0.9f)
                {
                    if (lsr == 0)
                    {
                        if (menu_win.transform.position.z == 3 && menu_kasoru.transform.position.z == 4)
                        {
                            if (menu_kasoru.guiTexture.pixelInset.x == 120)
                            {
                                SetInsetX(menu_kasoru, 0);
                                title_kasoru.audio.Play();
                                lsr = 1;
                            }
                            else
                            {
                                SetInsetX(menu_kasoru, 120);
                                title_kasoru.audio.Play();
                                lsr = 1;
                            }
                        }
                    }
                }

                if (Input.GetAxis("Left Stick Horizontal") < -0.9f)
                {
                    if (lsl == 0)
                    {
                        if (menu_win.transform.position.z == 3 && menu_kasoru.transform.position.z == 4)
                        {
                            if (menu_kasoru.guiTexture.pixelInset.x == 0)
                            {
                                SetInsetX(menu_kasoru, 120);
                                title_kasoru.audio.Play();
                                lsl = 1;
                            }
                            else
                            {
                                SetInsetX(menu_kasoru, 0);
                                title_kasoru.audio.Play();
                                lsl = 1;
                            }
                        }
                    }
                }

                if (Input.GetButtonDown("Circle"))
                {
                    if (menu_win.transform.position.z == 0 && menu_kasoru.transform.position.z == 0)
                    {
                        // With saved progress, the top entry opens the confirmation window with
                        // the cursor at x 120. The bottom entry fades out and loads the next scene
                        // with the flags kept.
                        if (flag[0] == 1)
                        {
                            if (title_kasoru.guiTexture.pixelInset.y == 0)
                            {
                                SetPositionZ(menu_win, 3);
                                SetPositionZ(menu_kasoru, 4);
                                SetInsetX(menu_kasoru, 120);
                                menu_win.audio.Play();
                            }
                            else if (title_kasoru.guiTexture.pixelInset.y == -50)
                            {
                                menu_kasoru.audio.Play();
                                Camera.main.SendMessage("fadeOut");
                                StartCoroutine(end());
                            }
                        }
                        else if (flag[0] == 0)
                        {
                            // With no progress, the top entry records that a save now exists,
                            // saves it and loads the next scene. The bottom entry only plays a
                            // sound.
                            if (title_kasoru.guiTexture.pixelInset.y == 0)
                            {
                                // First Running
                                flag[0] = 1;
                                menu_kasoru.audio.Play();
                                PlayerPrefs.SetInt("flag0", flag[0]);
                                PlayerPrefs.Save();
                                Camera.main.SendMessage("fadeOut");
                                StartCoroutine(end());
                            }
                            else if (title_kasoru.guiTexture.pixelInset.y == -50)
                            {
                                title_gray.audio.Play();
                            }
                        }
                    }
                    else if (menu_win.transform.position.z == 3 && menu_kasoru.transform.position.z == 4)
                    {
                        // Window choice at x 120 closes the window, the same as pressing Cross.
                        // The choice at x 0 wipes progress and starts fresh.
                        if (menu_kasoru.guiTexture.pixelInset.x == 120)
                        {
                            SetPositionZ(menu_win, 0);
                            SetPositionZ(menu_kasoru, 0);
                            menu_kasoru.audio.Play();
                        }
                        else if (menu_kasoru.guiTexture.pixelInset.x == 0)
                        {
                            // Clear Stage
                            for (int i = 0; i < flag.Length; i++)
                            {
                                flag[i] = 0;
                                PlayerPrefs.SetInt("flag" + i, flag[i]);
                            }

                            flag[0] = 1;
                            menu_kasoru.audio.Play();
                            PlayerPrefs.SetInt("flag0", flag[0]);
                            PlayerPrefs.Save();
                            Camera.main.SendMessage("fadeOut");
                            StartCoroutine(end());
                        }
                    }
                }

                // Cross only closes the window; on the title entries it does nothing.
                if (Input.GetButtonDown("Cross"))
                {
                    if (menu_win.transform.position.z == 3 && menu_kasoru.transform.position.z == 4)
                    {
                        SetPositionZ(menu_win, 0);
                        SetPositionZ(menu_kasoru, 0);
                        title_black.audio.Play();
                    }
                }

                // Latches reset only when an axis reads exactly 0. A stick resting slightly off
                // centre therefore keeps its latch set and blocks further stick moves.
                if (Input.GetAxis("Left Stick Vertical") == 0)
                {
                    lsu = 0;
                }

                if (Input.GetAxis("Left Stick Vertical") == 0)
                {
                    lsd = 0;
                }

                if (Input.GetAxis("Left Stick Horizontal") == 0)
                {
                    lsl = 0;
                }

                if (Input.GetAxis("Left Stick Horizontal") == 0)
                {
                    lsr = 0;
                }
            }
        }
    }

    /// <summary>
    /// Called through the intro tween's oncomplete hash. It moves this object to y 0.75 over 5
    /// seconds, which is the value Update waits for, while title_black fades to alpha 0 and the
    /// music starts.
    /// </summary>
    public void OnCompleteCallback()
    {
        iTween.MoveTo(this.gameObject, new Vector3(0.5f, 0.75f, 5), 5f);
        iTween.MoveTo(title_black, new Vector3(0.5f, 0.5f, 2), 5f);
        iTween.FadeTo(title_black, iTween.Hash("alpha", 0, "time", 5.0f));
        this.audio.Play();
    }

    /// <summary>
    /// vol is set before the wait so that during the one-second delay the music fades and no
    /// further Circle press can start a second load.
    /// </summary>
    public IEnumerator end()
    {
        vol = 1;
        yield return new WaitForSeconds(1);
        Application.LoadLevel("menu");
    }
}
