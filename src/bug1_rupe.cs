/*
 * Moves this object's GUITexture around the viewport with the D-pad or left stick. On Circle it
 * sends bugd "bugdasu" when the texture sits inside a small box, or "bugdenai" when it does not.
 * Each frame it first plays its audio once when title.sound_on is raised, and fades the volume
 * while title.svol is 1. It then reads bsw and sw from the lbutton on lb and ko from the
 * bugdenai_js on bugd, and handles input only when bsw is 1 and both others are 0.
 */
using System;
using UnityEngine;

[Serializable]
public class bug1_rupe : MonoBehaviour
{
    /// <summary>
    /// Holds the bugdenai_js whose ko value blocks input while nonzero, and receives the message
    /// chosen on Circle.
    /// </summary>
    public GameObject bugd;

    /// <summary>
    /// Holds the lbutton component whose bsw and sw values are read every frame to gate input.
    /// </summary>
    public GameObject lb;

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Clearing the shared static flag right after playing starts the sound once per raise of
        // the flag instead of every frame.
        if (title.sound_on == 1)
        {
            audio.Play();
            title.sound_on = 0;
        }
        // The volume drops by 0.01 per frame, so from 1.0 it reaches silence after about 100
        // frames; the check stops subtracting once it is at or below zero.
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
            // Each D-pad direction moves 0.005 viewport units per frame while held. The bound is
            // checked before the step, so the cursor can pass it by less than one step: y 0.788
            // becomes 0.793 and then stops.
            if (Input.GetButton("Dup"))
            {
                if (
                    !(guiTexture.transform.position.y >= 0.79f))
                {
                    float dy = guiTexture.transform.position.y + 0.005f;
                    Vector3 position = guiTexture.transform.position;
                    position.y = dy;
                    guiTexture.transform.position = position;
                }
            }
            if (Input.GetButton("Ddown"))
            {
                if (
                    !(guiTexture.transform.position.y <= 0.08f))
                {
                    float dy = guiTexture.transform.position.y - 0.005f;
                    Vector3 position = guiTexture.transform.position;
                    position.y = dy;
                    guiTexture.transform.position = position;
                }
            }
            if (Input.GetButton("Dleft"))
            {
                if (
                    !(guiTexture.transform.position.x <= 0.22f))
                {
                    float dx = guiTexture.transform.position.x - 0.005f;
                    Vector3 position = guiTexture.transform.position;
                    position.x = dx;
                    guiTexture.transform.position = position;
                }
            }
            if (Input.GetButton("Dright"))
            {
                if (
                    !(guiTexture.transform.position.x >= 0.79f))
                {
                    float dx = guiTexture.transform.position.x + 0.005f;
                    Vector3 position = guiTexture.transform.position;
                    position.x = dx;
                    guiTexture.transform.position = position;
                }
            }
            // Stick steps scale with the axis value, so full deflection matches one D-pad step.
            // The vertical axis is subtracted, so -1 gives +0.005. Stick and D-pad can each add a
            // step in the same frame.
            if (
                !(Input.GetAxis("Left Stick Vertical") >= 0))
            {
                if (
                    !(guiTexture.transform.position.y >= 0.79f))
                {
                    float dy = guiTexture.transform.position.y
                        - 0.005f * Input.GetAxis(
                        "Left Stick Vertical");
                    Vector3 position = guiTexture.transform.position;
                    position.y = dy;
                    guiTexture.transform.position = position;
                }
            }
            if (
                !(Input.GetAxis("Left Stick Vertical") <= 0))
            {
                if (
                    !(guiTexture.transform.position.y <= 0.08f))
                {
                    float dy = guiTexture.transform.position.y
                        - 0.005f * Input.GetAxis(
                        "Left Stick Vertical");
                    Vector3 position = guiTexture.transform.position;
                    position.y = dy;
                    guiTexture.transform.position = position;
                }
            }
            // The horizontal axis is added directly, so negative values move left and positive
            // ones move right, within the same bounds as the D-pad.
            if (
                !(Input.GetAxis("Left Stick Horizontal") >= 0))
            {
                if (
                    !(guiTexture.transform.position.x <= 0.22f))
                {
                    float dx = guiTexture.transform.position.x
                        + 0.005f * Input.GetAxis(
                        "Left Stick Horizontal");
                    Vector3 position = guiTexture.transform.position;
                    position.x = dx;
                    guiTexture.transform.position = position;
                }
            }
            if (
                !(Input.GetAxis("Left Stick Horizontal") <= 0))
            {
                if (
                    !(guiTexture.transform.position.x >= 0.79f))
                {
                    float dx = guiTexture.transform.position.x
                        + 0.005f * Input.GetAxis(
                        "Left Stick Horizontal");
                    Vector3 position = guiTexture.transform.position;
                    position.x = dx;
                    guiTexture.transform.position = position;
                }
            }
            if (Input.GetButtonDown("Circle"))
            {
                // The box is open on every side: x strictly between 0.305 and 0.335, and y
                // strictly between 0.1 and 0.125. A position exactly on an edge counts as a miss.
                if (
                    !(guiTexture.transform.position.x <= 0.305f)
                        && !(guiTexture.transform.position.x >= 0.335f)
                            && !(guiTexture.transform.position.y <= 0.1f)
                                && !(guiTexture.transform.position.y >= 0.125f))
                {
                    bugd.SendMessage("bugdasu");
                    return;
                }
                else
                {
                    bugd.SendMessage("bugdenai");
                }
            }
        }
    }
}
