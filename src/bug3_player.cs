/*
 * Moves a sprite with the D-pad or left stick, animating it from one of four frame arrays chosen
 * by the last direction, and animates enemy from framese. Pressing Circle while touching a
 * Player-tagged object shows mes with mes2 and freezes movement until Circle is pressed again.
 * Touching a Finish-tagged object sends "bugdasu" to bugd. The collision callbacks set enef, which
 * Update reads. Audio and the bsw, sw and ko gate work as in the other scripts.
 */
using System;
using UnityEngine;

[Serializable]
public class bug3_player : MonoBehaviour
{
    public GameObject bugd;

    public GameObject lb;

    public GameObject mes;

    public Texture mes1;

    public Texture mes2;

    public Texture2D[] framesf;

    public Texture2D[] framesb;

    public Texture2D[] framesl;

    public Texture2D[] framesr;

    public Texture2D[] framese;

    public GameObject enemy;

    public float framesPerSecond = 10.0f;

    /// <summary>
    /// Facing: 1 uses framesf, 2 framesb, 3 framesl and 4 framesr.
    /// </summary>
    private int news = 0;

    /// <summary>
    /// 1 while touching a Player-tagged object; the collision callbacks set and clear it.
    /// </summary>
    private int enef = 0;

    /// <summary>
    /// 1 while the message is shown; movement is skipped until it returns to 0.
    /// </summary>
    private int mesf = 0;

    // Use this for initialization
    public virtual void Start()
    {
        news = 1;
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
            // The frame comes from total time. Time.time 2.35 at 10 fps gives 23, and a framesf of
            // length 4 gives 23 % 4 = 3. An empty array makes the modulo throw.
            int index = ((int) (Time.time * framesPerSecond));
            if (news == 1)
            {
                index %= framesf.Length;
                renderer.material.mainTexture = framesf[index];
            }
            else
            {
                if (news == 2)
                {
                    index %= framesb.Length;
                    renderer.material.mainTexture = framesb[index];
                }
                else
                {
                    if (news == 3)
                    {
                        index %= framesl.Length;
                        renderer.material.mainTexture = framesl[index];
                    }
                    else
                    {
                        if (news == 4)
                        {
                            index %= framesr.Length;
                            renderer.material.mainTexture = framesr[index];
                        }
                    }
                }
            }
            // The enemy reuses the already reduced index, so with a framese of length 2 the
            // example gives 3 % 2 = 1.
            index %= framese.Length;
            enemy.renderer.material.mainTexture = framese[index];
            if (mesf == 0)
            {
                // When several directions are held, every translation still happens, but news ends
                // as the last match, so down overrides up, right and left.
                if (Input.GetButton("Dleft")
                    || !(Input.GetAxis("Left Stick Horizontal") >= -0.5f))
                {
                    // Steps are 0.03 units per frame without Time.deltaTime, so speed follows the
                    // frame rate.
                    transform.Translate(transform.right * -0.03f);
                    news = 3;
                }
                if (Input.GetButton("Dright")
                    || !(Input.GetAxis("Left Stick Horizontal") <= 0.5f))
                {
                    transform.Translate(transform.right * 0.03f);
                    news = 4;
                }
                if (Input.GetButton("Dup")
                    || !(Input.GetAxis("Left Stick Vertical") >= -0.5f))
                {
                    transform.Translate(transform.forward * 0.03f);
                    news = 2;
                }
                if (Input.GetButton("Ddown")
                    || !(Input.GetAxis("Left Stick Vertical") <= 0.5f))
                {
                    transform.Translate(transform.forward * -0.03f);
                    news = 1;
                }
            }
            // Circle opens the message only when mesf is 0 and enef is 1, moving mes to y 0.75. It
            // closes the message by moving mes to y 2, out of view.
            if (Input.GetButtonDown("Circle"))
            {
                if (mesf == 0)
                {
                    if (enef == 1)
                    {
                        mes.audio.Play();
                        mes.guiTexture.texture = mes2;
                        Vector3 position = mes.transform.position;
                        position.y = 0.75f;
                        mes.transform.position = position;
                        mesf = 1;
                    }
                }
                else
                {
                    if (mesf == 1)
                    {
                        Vector3 position = mes.transform.position;
                        position.y = 2;
                        mes.transform.position = position;
                        mesf = 0;
                    }
                }
            }
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Finish")
        {
            bugd.SendMessage("bugdasu");
        }
        if (collision.gameObject.tag == "Player")
        {
            enef = 1;
        }
    }

    /// <summary>
    /// Leaving the Player-tagged object clears enef, so Circle no longer opens the message.
    /// </summary>
    public virtual void OnCollisionExit(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            enef = 0;
        }
    }
}
