/*
 * Drives a player object every frame: it animates its own texture and monban's from frame arrays,
 * moves it with the D-pad or left stick, and runs three overlays. Triangle opens a menu, Square
 * opens a map, and Circle steps through a monj-driven sequence of the mes and monmes panels. All
 * of Update is gated by bsw, sw and ko, read from the lb and bugd components, and the int flags
 * tbsw, sbsw, atime and monsw decide which input branch is live. iTween fades and moves set atime
 * or monj/mnews and hand control back through OnCompleteCallback and OnCompleteCallback1.
 * Collisions set monf, which decides whether Circle may start the monj sequence.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityEngine;
[SerializableAttribute()]
public class bug6_player : MonoBehaviour
{
    /// <summary>
    /// Read each frame for its bugdenai_js ko value, which must be 0 for Update to do anything. It
    /// is sent the "bugdenai" message when this object touches something tagged Finish.
    /// </summary>
    public GameObject bugd;
    /// <summary>
    /// Holds the lbutton component whose bsw must be 1 and sw 0 for Update to run. Its l6sw is set
    /// to 1 when the monmes2 panel is closed with Cross.
    /// </summary>
    public GameObject lb;
    public GameObject menu;
    public GameObject map;
    /// <summary>
    /// Its GUI texture serves as the menu cursor. The pixelInset x picks a column (0, -313 or -370)
    /// and y picks a row. A colour alpha of exactly 0.43, the value the Triangle fade ends on, is
    /// what Update takes as the menu being open.
    /// </summary>
    public GameObject yubi;
    /// <summary>
    /// Animated from frames_ml, frames_mu or frames_md according to mnews, and moved by iTween in
    /// step 3 of the monj sequence.
    /// </summary>
    public GameObject monban;
    /// <summary>
    /// Panel shown by setting its x position to 0.5 and hidden by setting it to 2. Its texture
    /// switches between mes1 and mes2, and its audio is the sound Cross plays when closing things.
    /// </summary>
    public GameObject mes;
    public Texture mes1;
    public Texture mes2;
    /// <summary>
    /// Shown and hidden the same way as mes (x 0.5 or 2). Whether it carries monmes1 or monmes2
    /// depends on itemf, and Cross treats the two differently.
    /// </summary>
    public GameObject monmes;
    public Texture monmes1;
    public Texture monmes2;
    /// <summary>
    /// Item view, shown at x 0.5 and hidden at x 2. Cross also uses its texture (item1, item2 or
    /// item3) to decide where the cursor goes.
    /// </summary>
    public GameObject item;
    public Texture item1;
    public Texture item2;
    public Texture item3;
    /// <summary>
    /// Walking frames for the four facings selected by news: framesf for 1, framesb for 2, framesl
    /// for 3 and framesr for 4. Each must be non-empty, because the frame index is taken modulo its
    /// Length and a zero length would throw.
    /// </summary>
    public Texture2D[] framesf;
    public Texture2D[] framesb;
    public Texture2D[] framesl;
    public Texture2D[] framesr;
    /// <summary>
    /// monban's frames for mnews 1, 2 and 3. These are also taken modulo Length, so none may be
    /// empty.
    /// </summary>
    public Texture2D[] frames_ml;
    public Texture2D[] frames_mu;
    public Texture2D[] frames_md;
    /// <summary>
    /// Multiplies Time.time to give the frame index, so all animations run on one global clock
    /// rather than restarting when a facing changes.
    /// </summary>
    public float framesPerSecond = 10;
    /// <summary>
    /// Current facing, 1 to 4. It is set by the last direction handled in the movement block and
    /// picks the player's frame array.
    /// </summary>
    private int news;
    /// <summary>
    /// monban's animation choice: 1 from Start, 2 while it moves in monj step 3, and 3 once that
    /// move has finished.
    /// </summary>
    private int mnews;
    /// <summary>
    /// 1 while the Triangle menu is open. This blocks walking, Square and a second Triangle press.
    /// </summary>
    private int tbsw;
    /// <summary>
    /// 1 while the Square map is shown; Cross closes the map only when tbsw is 0.
    /// </summary>
    private int sbsw;
    /// <summary>
    /// 1 while an iTween fade on menu or map is running. It is set with each such fade and cleared
    /// by OnCompleteCallback, so walking, Triangle, Square and Cross all wait until the fade ends.
    /// </summary>
    private int atime;
    /// <summary>
    /// lsu and lsd latch after one cursor step from the left stick, so holding the stick past 0.9
    /// moves the cursor only once. They clear when the vertical axis reads 0.
    /// </summary>
    private int lsu;
    private int lsd;
    /// <summary>
    /// 0 until Circle confirms the cursor at (-313, -205) in the item view, then 1; nothing shown
    /// resets it. It picks item1 or item2 and monmes1 or monmes2.
    /// </summary>
    private int itemf;
    /// <summary>
    /// 1 while touching an object tagged Player. Only when it is 1 can Circle run steps 0 and 4,
    /// which start the monj sequence.
    /// </summary>
    private int monf;
    /// <summary>
    /// Step of the Circle-driven sequence. Step 0 shows mes with mes1, 1 shows monmes, 2 switches
    /// mes to mes2, and 3 starts monban's move. After that, 4 and 5 alternate showing and hiding
    /// mes with mes2.
    /// </summary>
    private int monj;
    /// <summary>
    /// 1 while the monj sequence holds the player; it blocks walking, Triangle and Square. It is
    /// cleared by Cross on a shown monmes, by step 5, or by OnCompleteCallback1.
    /// </summary>
    private int monsw;
    /// <summary>
    /// Both facings start at 1, so the first frames come from framesf and frames_ml; the other int
    /// fields start at 0 by default.
    /// </summary>
    public virtual void Start()
    {
        news = 1;
        mnews = 1;
    }
    public virtual void Update()
    {
        // title.sound_on works as a one-shot request: the flag is cleared right after Play, so the
        // clip starts once rather than every frame.
        if (title.sound_on == 1) 
        {
            this.audio.Play();
            title.sound_on = 0;
        }
        // While title.svol is 1 the volume drops by 0.01 each frame until it reaches 0 or below,
        // so the fade length depends on frame rate. From 1.0 at 60 frames per second it takes
        // about 100 frames, close to 1.7 seconds.
        if (title.svol == 1) 
        {
            if (this.audio.volume > 0) 
            {
                this.audio.volume = this.audio.volume - 0.01F;
            }
        }
        // The three gate values are read fresh every frame from the other components. With any of
        // them off, no animation, input or movement happens that frame.
        int bsw = ((lbutton)lb.GetComponent(typeof(lbutton))).bsw;
        int sw = ((lbutton)lb.GetComponent(typeof(lbutton))).sw;
        int ko = ((bugdenai_js)bugd.GetComponent(typeof(bugdenai_js))).ko;
        if (bsw == 1 && ko == 0 && sw == 0) 
        {
            // Time.time * framesPerSecond, truncated to an int. At 3.7 s and 10 fps the index is
            // 37, which with a 4-frame framesf becomes 1.
            int index = (int)(Time.time * framesPerSecond);
            switch (news)
            {
            case 1:
                {
                    index %= framesf.Length;
                    renderer.material.mainTexture = framesf[index];
                    break;
                }

            case 2:
                {
                    index %= framesb.Length;
                    renderer.material.mainTexture = framesb[index];
                    break;
                }

            case 3:
                {
                    index %= framesl.Length;
                    renderer.material.mainTexture = framesl[index];
                    break;
                }

            case 4:
                {
                    index %= framesr.Length;
                    renderer.material.mainTexture = framesr[index];
                    break;
                }
            }
            // index is not recomputed here, so monban's frame comes from the value already reduced
            // by the first switch. Continuing the example, 1 modulo a 3-frame frames_ml stays 1.
            switch (mnews)
            {
            case 1:
                {
                    index %= frames_ml.Length;
                    monban.renderer.material.mainTexture = frames_ml[index];
                    break;
                }

            case 2:
                {
                    index %= frames_mu.Length;
                    monban.renderer.material.mainTexture = frames_mu[index];
                    break;
                }

            case 3:
                {
                    index %= frames_md.Length;
                    monban.renderer.material.mainTexture = frames_md[index];
                    break;
                }
            }
            // Walking is possible only when no menu, map, fade or monj sequence is active;
            // otherwise the same inputs are handled by the cursor branch below.
            if (tbsw == 0 && sbsw == 0 && atime == 0 && monsw == 0) 
            {
                // The four checks run independently, so two directions can combine diagonally in
                // one frame, and the last one that matches sets news, with down checked last.
                // transform.right has length 1, so each step is 0.03 units per frame, about 1.8
                // units per second at 60 frames per second. Stick values beyond 0.5 count like the
                // D-pad, and a negative vertical value is treated as up.
                if (Input.GetButton("Dleft") || Input.GetAxis("Left Stick Horizontal") < -0.5F) 
                {
                    this.transform.Translate(transform.right * -0.03F);
                    news = 3;
                }
                if (Input.GetButton("Dright") || Input.GetAxis("Left Stick Horizontal") > 0.5F) 
                {
                    this.transform.Translate(transform.right * 0.03F);
                    news = 4;
                }
                // Up moves along transform.forward and sets news to 2, which selects framesb.
                if (Input.GetButton("Dup") || Input.GetAxis("Left Stick Vertical") < -0.5F) 
                {
                    this.transform.Translate(transform.forward * 0.03F);
                    news = 2;
                }
                if (Input.GetButton("Ddown") || Input.GetAxis("Left Stick Vertical") > 0.5F) 
                {
                    this.transform.Translate(transform.forward * -0.03F);
                    news = 1;
                }
            }
            else
            {
                // Cursor moves happen only while yubi's alpha is exactly 0.43. During a map, a
                // fade or the monj sequence with the menu shut, the D-pad and stick do nothing in
                // this branch.
                if (yubi.guiTexture.color.a == 0.43F) 
                {
                    // Column x 0 has five rows, y 0, -42, -84, -126 and -168, spaced 42 apart. Up
                    // adds 42 and wraps from 0 to -168, so -84 goes to -42 and 0 goes to -168.
                    // Column x -313 has two rows, -166 and -205, and up or down just toggles
                    // between them. No branch matches column -370, so the cursor stays put there.
                    if (Input.GetButtonDown("Dup")) 
                    {
                        if (yubi.guiTexture.pixelInset.x == 0 && yubi.guiTexture.pixelInset.y != 0) 
                        {
                            Rect pixelInset = yubi.guiTexture.pixelInset;
                            pixelInset.y = pixelInset.y + 42;
                            yubi.guiTexture.pixelInset = pixelInset;
                            yubi.audio.Play();
                        }
                        else
                        {
                            if (yubi.guiTexture.pixelInset.x == 0 && yubi.guiTexture.pixelInset.y == 0) 
                            {
                                Rect pixelInset = yubi.guiTexture.pixelInset;
                                pixelInset.y = -168;
                                yubi.guiTexture.pixelInset = pixelInset;
                                yubi.audio.Play();
                            }
                            else
                            {
                                if (yubi.guiTexture.pixelInset.x == -313 && yubi.guiTexture.pixelInset.y == -166) 
                                {
                                    Rect pixelInset = yubi.guiTexture.pixelInset;
                                    pixelInset.y = -205;
                                    yubi.guiTexture.pixelInset = pixelInset;
                                    yubi.audio.Play();
                                }
                                else
                                {
                                    if (yubi.guiTexture.pixelInset.x == -313 && yubi.guiTexture.pixelInset.y == -205) 
                                    {
                                        Rect pixelInset = yubi.guiTexture.pixelInset;
                                        pixelInset.y = -166;
                                        yubi.guiTexture.pixelInset = pixelInset;
                                        yubi.audio.Play();
                                    }
                                }
                            }
                        }
                    }
                    // Down mirrors up: it subtracts 42 and wraps from -168 back to 0, so -126
                    // becomes -168 and then -168 becomes 0.
                    if (Input.GetButtonDown("Ddown")) 
                    {
                        if (yubi.guiTexture.pixelInset.x == 0 && yubi.guiTexture.pixelInset.y != -168) 
                        {
                            Rect pixelInset = yubi.guiTexture.pixelInset;
                            pixelInset.y = pixelInset.y - 42;
                            yubi.guiTexture.pixelInset = pixelInset;
                            yubi.audio.Play();
                        }
                        else
                        {
                            if (yubi.guiTexture.pixelInset.x == 0 && yubi.guiTexture.pixelInset.y == -168) 
                            {
                                Rect pixelInset = yubi.guiTexture.pixelInset;
                                pixelInset.y = 0;
                                yubi.guiTexture.pixelInset = pixelInset;
                                yubi.audio.Play();
                            }
                            else
                            {
                                if (yubi.guiTexture.pixelInset.x == -313 && yubi.guiTexture.pixelInset.y == -166) 
                                {
                                    Rect pixelInset = yubi.guiTexture.pixelInset;
                                    pixelInset.y = -205;
                                    yubi.guiTexture.pixelInset = pixelInset;
                                    yubi.audio.Play();
                                }
                                else
                                {
                                    if (yubi.guiTexture.pixelInset.x == -313 && yubi.guiTexture.pixelInset.y == -205) 
                                    {
                                        Rect pixelInset = yubi.guiTexture.pixelInset;
                                        pixelInset.y = -166;
                                        yubi.guiTexture.pixelInset = pixelInset;
                                        yubi.audio.Play();
                                    }
                                }
                            }
                        }
                    }
                    // The stick repeats the D-pad moves but needs a deflection past 0.9 and a
                    // clear lsu latch. The latch is set only when a step was actually taken.
                    if (Input.GetAxis("Left Stick Vertical") < -0.9F && lsu == 0) 
                    {
                        if (yubi.guiTexture.pixelInset.x == 0 && yubi.guiTexture.pixelInset.y != 0) 
                        {
                            Rect pixelInset = yubi.guiTexture.pixelInset;
                            pixelInset.y = pixelInset.y + 42;
                            yubi.guiTexture.pixelInset = pixelInset;
                            yubi.audio.Play();
                            lsu = 1;
                        }
                        else
                        {
                            if (yubi.guiTexture.pixelInset.x == 0 && yubi.guiTexture.pixelInset.y == 0) 
                            {
                                Rect pixelInset = yubi.guiTexture.pixelInset;
                                pixelInset.y = -168;
                                yubi.guiTexture.pixelInset = pixelInset;
                                yubi.audio.Play();
                                lsu = 1;
                            }
                            else
                            {
                                if (yubi.guiTexture.pixelInset.x == -313 && yubi.guiTexture.pixelInset.y == -166) 
                                {
                                    Rect pixelInset = yubi.guiTexture.pixelInset;
                                    pixelInset.y = -205;
                                    yubi.guiTexture.pixelInset = pixelInset;
                                    yubi.audio.Play();
                                    lsu = 1;
                                }
                                else
                                {
                                    if (yubi.guiTexture.pixelInset.x == -313 && yubi.guiTexture.pixelInset.y == -205) 
                                    {
                                        Rect pixelInset = yubi.guiTexture.pixelInset;
                                        pixelInset.y = -166;
                                        yubi.guiTexture.pixelInset = pixelInset;
                                        yubi.audio.Play();
                                        lsu = 1;
                                    }
                                }
                            }
                        }
                    }
                    // Same as the stick-up block, using lsd and the down moves.
                    if (Input.GetAxis("Left Stick Vertical") > 0.9F && lsd == 0) 
                    {
                        if (yubi.guiTexture.pixelInset.x == 0 && yubi.guiTexture.pixelInset.y != -168) 
                        {
                            Rect pixelInset = yubi.guiTexture.pixelInset;
                            pixelInset.y = pixelInset.y - 42;
                            yubi.guiTexture.pixelInset = pixelInset;
                            yubi.audio.Play();
                            lsd = 1;
                        }
                        else
                        {
                            if (yubi.guiTexture.pixelInset.x == 0 && yubi.guiTexture.pixelInset.y == -168) 
                            {
                                Rect pixelInset = yubi.guiTexture.pixelInset;
                                pixelInset.y = 0;
                                yubi.guiTexture.pixelInset = pixelInset;
                                yubi.audio.Play();
                                lsd = 1;
                            }
                            else
                            {
                                if (yubi.guiTexture.pixelInset.x == -313 && yubi.guiTexture.pixelInset.y == -166) 
                                {
                                    Rect pixelInset = yubi.guiTexture.pixelInset;
                                    pixelInset.y = -205;
                                    yubi.guiTexture.pixelInset = pixelInset;
                                    yubi.audio.Play();
                                    lsd = 1;
                                }
                                else
                                {
                                    if (yubi.guiTexture.pixelInset.x == -313 && yubi.guiTexture.pixelInset.y == -205) 
                                    {
                                        Rect pixelInset = yubi.guiTexture.pixelInset;
                                        pixelInset.y = -166;
                                        yubi.guiTexture.pixelInset = pixelInset;
                                        yubi.audio.Play();
                                        lsd = 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // GetButtonUp, so the menu opens when the button is released. The cursor is put on row
            // 0 before menu and yubi fade to alpha 0.43 over one second.
            if (Input.GetButtonUp("Triangle") && atime == 0 && tbsw == 0 && sbsw == 0 && monsw == 0) 
            {
                map.audio.Play();
                Rect pixelInset = yubi.guiTexture.pixelInset;
                pixelInset.y = 0;
                yubi.guiTexture.pixelInset = pixelInset;
                // iTween.Hash takes alternating key and value pairs. The oncompletetarget makes
                // iTween call OnCompleteCallback on this object, and only the menu fade carries
                // it, so atime clears when that fade ends.
                iTween.FadeTo(this.menu, iTween.Hash(new object[]{"alpha", 0.43F, "time", 1.0F, "oncomplete", "OnCompleteCallback", "oncompleteparams", "Complete", "oncompletetarget", this.gameObject}));
                iTween.FadeTo(yubi, iTween.Hash(new object[]{"alpha", 0.43F, "time", 1.0F}));
                tbsw = 1;
                atime = 1;
            }
            // Square fades the map up to alpha 0.5 and sets sbsw; like Triangle, it needs every
            // other flag clear.
            if (Input.GetButtonUp("Square") && atime == 0 && sbsw == 0 && tbsw == 0 && monsw == 0) 
            {
                map.audio.Play();
                iTween.FadeTo(map, iTween.Hash(new object[]{"alpha", 0.5F, "time", 1.0F, "oncomplete", "OnCompleteCallback", "oncompleteparams", "Complete", "oncompletetarget", this.gameObject}));
                sbsw = 1;
                atime = 1;
            }
            // Cross handles the open overlay in priority order: the map, then the menu, then the
            // mes and monmes panels. Each level is reached only when the previous condition fails.
            if (Input.GetButtonDown("Cross") && atime == 0) 
            {
                // Closing the map fades it to alpha 0, and atime stays 1 until that fade's
                // callback.
                if (sbsw == 1 && tbsw == 0) 
                {
                    mes.audio.Play();
                    iTween.FadeTo(map, iTween.Hash(new object[]{"alpha", 0, "time", 1.0F, "oncomplete", "OnCompleteCallback", "oncompleteparams", "Complete", "oncompletetarget", this.gameObject}));
                    sbsw = 0;
                    atime = 1;
                }
                else
                {
                    if (tbsw == 1 && sbsw == 0) 
                    {
                        // With the item view hidden at x 2, Cross closes the whole menu. The
                        // cursor is first moved to y 1000, away from every row, and then the menu
                        // and yubi fade to 0.
                        if (item.transform.position.x == 2) 
                        {
                            mes.audio.Play();
                            Rect pixelInset = yubi.guiTexture.pixelInset;
                            pixelInset.y = 1000;
                            yubi.guiTexture.pixelInset = pixelInset;
                            iTween.FadeTo(this.menu, iTween.Hash(new object[]{"alpha", 0, "time", 1.0F, "oncomplete", "OnCompleteCallback", "oncompleteparams", "Complete", "oncompletetarget", this.gameObject}));
                            iTween.FadeTo(yubi, iTween.Hash(new object[]{"alpha", 0, "time", 1.0F}));
                            tbsw = 0;
                            atime = 1;
                        }
                        else
                        {
                            // With the item view showing item1 or item2, Cross hides it and puts
                            // the cursor back on column 0, row 0.
                            if (item.guiTexture.texture == item1 || item.guiTexture.texture == item2) 
                            {
                                mes.audio.Play();
                                Vector3 position = item.transform.position;
                                position.x = 2;
                                item.transform.position = position;
                                Rect pixelInset = yubi.guiTexture.pixelInset;
                                pixelInset.x = 0;
                                yubi.guiTexture.pixelInset = pixelInset;
                                pixelInset = yubi.guiTexture.pixelInset;
                                pixelInset.y = 0;
                                yubi.guiTexture.pixelInset = pixelInset;
                            }
                            else
                            {
                                // From the item3 screen, Cross steps back to item2 and returns the
                                // cursor to (-370, -108), the position the item view opens with.
                                if (item.guiTexture.texture == item3) 
                                {
                                    mes.audio.Play();
                                    item.guiTexture.texture = item2;
                                    Rect pixelInset = yubi.guiTexture.pixelInset;
                                    pixelInset.x = -370;
                                    yubi.guiTexture.pixelInset = pixelInset;
                                    pixelInset = yubi.guiTexture.pixelInset;
                                    pixelInset.y = -108;
                                    yubi.guiTexture.pixelInset = pixelInset;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The monf 1 and monf 0 branches do the same thing, so a shown monmes can
                        // be closed whether or not contact still holds. Closing hides mes and
                        // monmes, clears monsw and resets monj to 0, so the sequence starts again
                        // from its first step.
                        if (monf == 1 && tbsw == 0 && sbsw == 0) 
                        {
                            if (monmes.transform.position.x == 0.5F && monmes.guiTexture.texture == monmes1) 
                            {
                                mes.audio.Play();
                                Vector3 position = mes.transform.position;
                                position.x = 2;
                                mes.transform.position = position;
                                position = monmes.transform.position;
                                position.x = 2;
                                monmes.transform.position = position;
                                monsw = 0;
                                monj = 0;
                            }
                            else
                            {
                                // Closing the monmes2 variant, which is shown when itemf is 1,
                                // also sets l6sw to 1 on the lb component.
                                if (monmes.transform.position.x == 0.5F && monmes.guiTexture.texture == monmes2) 
                                {
                                    mes.audio.Play();
                                    Vector3 position = mes.transform.position;
                                    position.x = 2;
                                    mes.transform.position = position;
                                    position = monmes.transform.position;
                                    position.x = 2;
                                    monmes.transform.position = position;
                                    monsw = 0;
                                    monj = 0;
                                    ((lbutton)lb.GetComponent(typeof(lbutton))).l6sw = 1;
                                }
                            }
                        }
                        else
                        {
                            if (monf == 0 && tbsw == 0 && sbsw == 0) 
                            {
                                if (monmes.transform.position.x == 0.5F && monmes.guiTexture.texture == monmes1) 
                                {
                                    mes.audio.Play();
                                    Vector3 position = mes.transform.position;
                                    position.x = 2;
                                    mes.transform.position = position;
                                    position = monmes.transform.position;
                                    position.x = 2;
                                    monmes.transform.position = position;
                                    monsw = 0;
                                    monj = 0;
                                }
                                else
                                {
                                    if (monmes.transform.position.x == 0.5F && monmes.guiTexture.texture == monmes2) 
                                    {
                                        mes.audio.Play();
                                        Vector3 position = mes.transform.position;
                                        position.x = 2;
                                        mes.transform.position = position;
                                        position = monmes.transform.position;
                                        position.x = 2;
                                        monmes.transform.position = position;
                                        monsw = 0;
                                        monj = 0;
                                        ((lbutton)lb.GetComponent(typeof(lbutton))).l6sw = 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Circle has two meanings. With the menu open (yubi alpha 0.43) it confirms the cursor
            // row; otherwise it advances the monj sequence.
            if (Input.GetButtonDown("Circle")) 
            {
                if (yubi.guiTexture.color.a == 0.43F) 
                {
                    // Row -168 closes the menu with the same fades Cross uses, and atime holds
                    // input until the menu fade's callback.
                    if (yubi.guiTexture.pixelInset.y == -168) 
                    {
                        this.menu.audio.Play();
                        iTween.FadeTo(this.menu, iTween.Hash(new object[]{"alpha", 0, "time", 1.0F, "oncomplete", "OnCompleteCallback", "oncompleteparams", "Complete", "oncompletetarget", this.gameObject}));
                        iTween.FadeTo(yubi, iTween.Hash(new object[]{"alpha", 0, "time", 1.0F}));
                        tbsw = 0;
                        atime = 1;
                    }
                    else
                    {
                        // Rows -42, -84 and -126 only play item's sound; nothing else changes.
                        if (yubi.guiTexture.pixelInset.y == -42) 
                        {
                            item.audio.Play();
                        }
                        else
                        {
                            if (yubi.guiTexture.pixelInset.y == -84) 
                            {
                                item.audio.Play();
                            }
                            else
                            {
                                if (yubi.guiTexture.pixelInset.y == -126) 
                                {
                                    item.audio.Play();
                                }
                                else
                                {
                                    // Row 0 opens the item view, showing item2 while itemf is 0
                                    // and item1 once it is 1. The view is placed at x 0.5 and the
                                    // cursor jumps to (-370, -108).
                                    if (yubi.guiTexture.pixelInset.y == 0) 
                                    {
                                        if (itemf == 0) 
                                        {
                                            item.guiTexture.texture = item2;
                                        }
                                        else
                                        {
                                            if (itemf == 1) 
                                            {
                                                item.guiTexture.texture = item1;
                                            }
                                        }
                                        this.menu.audio.Play();
                                        Vector3 position = item.transform.position;
                                        position.x = 0.5F;
                                        item.transform.position = position;
                                        Rect pixelInset = yubi.guiTexture.pixelInset;
                                        pixelInset.x = -370;
                                        yubi.guiTexture.pixelInset = pixelInset;
                                        pixelInset = yubi.guiTexture.pixelInset;
                                        pixelInset.y = -108;
                                        yubi.guiTexture.pixelInset = pixelInset;
                                    }
                                    else
                                    {
                                        // In the item view (cursor x -370), Circle acts only while
                                        // itemf is 0. It switches to item3 and places the cursor
                                        // on (-313, -166), the upper of the two item3 rows.
                                        if (yubi.guiTexture.pixelInset.x == -370) 
                                        {
                                            if (itemf == 0) 
                                            {
                                                this.menu.audio.Play();
                                                item.guiTexture.texture = item3;
                                                Rect pixelInset = yubi.guiTexture.pixelInset;
                                                pixelInset.x = -313;
                                                yubi.guiTexture.pixelInset = pixelInset;
                                                pixelInset = yubi.guiTexture.pixelInset;
                                                pixelInset.y = -166;
                                                yubi.guiTexture.pixelInset = pixelInset;
                                            }
                                        }
                                        else
                                        {
                                            // On item3 the upper row only plays item's sound. The
                                            // lower row (-205) sets itemf to 1, shows item1 and
                                            // returns the cursor to (-370, -108). From then on,
                                            // row 0 opens item1 and the monj sequence shows
                                            // monmes2.
                                            if (yubi.guiTexture.pixelInset.x == -313 && yubi.guiTexture.pixelInset.y == -166) 
                                            {
                                                item.audio.Play();
                                            }
                                            else
                                            {
                                                if (yubi.guiTexture.pixelInset.x == -313 && yubi.guiTexture.pixelInset.y == -205) 
                                                {
                                                    this.menu.audio.Play();
                                                    itemf = 1;
                                                    item.guiTexture.texture = item1;
                                                    Rect pixelInset = yubi.guiTexture.pixelInset;
                                                    pixelInset.x = -370;
                                                    yubi.guiTexture.pixelInset = pixelInset;
                                                    pixelInset = yubi.guiTexture.pixelInset;
                                                    pixelInset.y = -108;
                                                    yubi.guiTexture.pixelInset = pixelInset;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Contact (monf 1) lets every step run, including steps 0 and 4, which start a
                    // round. Without contact only steps 1, 2, 3 and 5 run, so a round begun in
                    // contact can be finished after moving away but not started. monsw is set
                    // first so walking stops.
                    if (monf == 1 && tbsw == 0 && sbsw == 0) 
                    {
                        monsw = 1;
                        // Each press advances one step. In contact with itemf 0, presses take monj
                        // from 0 to 1, 2 and 3, then start the move. When the move ends,
                        // OnCompleteCallback1 sets monj to 4, and later presses alternate between
                        // 4 and 5.
                        switch (monj)
                        {
                        case 0:
                            {
                                monmes.audio.Play();
                                mes.guiTexture.texture = mes1;
                                Vector3 position = mes.transform.position;
                                position.x = 0.5F;
                                mes.transform.position = position;
                                monj = 1;
                                break;
                            }

                        // monmes gets monmes1 while itemf is 0 and monmes2 once it is 1. Only the
                        // monmes1 path moves monj on to 2; a shown monmes2 is closed through
                        // Cross, which also sets l6sw.
                        case 1:
                            {
                                if (itemf == 0) 
                                {
                                    monmes.guiTexture.texture = monmes1;
                                    Vector3 position = monmes.transform.position;
                                    position.x = 0.5F;
                                    monmes.transform.position = position;
                                    monj = 2;
                                }
                                else
                                {
                                    if (itemf == 1) 
                                    {
                                        monmes.guiTexture.texture = monmes2;
                                        Vector3 position = monmes.transform.position;
                                        position.x = 0.5F;
                                        monmes.transform.position = position;
                                    }
                                }
                                break;
                            }

                        case 2:
                            {
                                this.menu.audio.Play();
                                mes.guiTexture.texture = mes2;
                                Vector3 position = monmes.transform.position;
                                position.x = 2;
                                monmes.transform.position = position;
                                monj = 3;
                                break;
                            }

                        // monban's facing switches to mnews 2 and it is moved over 2.5 s to a
                        // fixed point. monsw stays 1, so walking stays blocked until
                        // OnCompleteCallback1 runs at the end of the move.
                        case 3:
                            {
                                Vector3 position = mes.transform.position;
                                position.x = 2;
                                mes.transform.position = position;
                                mnews = 2;
                                iTween.MoveTo(monban, iTween.Hash(new object[]{"x", -0.3970055F, "y", 1, "z", -0.5363665F, "time", 2.5F, "oncomplete", "OnCompleteCallback1", "oncompleteparams", "Complete", "oncompletetarget", this.gameObject}));
                                break;
                            }

                        case 4:
                            {
                                monmes.audio.Play();
                                mes.guiTexture.texture = mes2;
                                Vector3 position = mes.transform.position;
                                position.x = 0.5F;
                                mes.transform.position = position;
                                monj = 5;
                                break;
                            }

                        // Step 5 hides mes, releases the player and sets monj back to 4, so later
                        // Circle presses keep toggling mes with mes2.
                        case 5:
                            {
                                Vector3 position = mes.transform.position;
                                position.x = 2;
                                mes.transform.position = position;
                                monsw = 0;
                                monj = 4;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // The contact-free branches repeat steps 1, 2, 3 and 5 with the same
                        // effects as above.
                        if (monf == 0 && tbsw == 0 && sbsw == 0 && monj == 1) 
                        {
                            monsw = 1;
                            if (itemf == 0) 
                            {
                                monmes.guiTexture.texture = monmes1;
                                Vector3 position = monmes.transform.position;
                                position.x = 0.5F;
                                monmes.transform.position = position;
                                monj = 2;
                            }
                            else
                            {
                                if (itemf == 1) 
                                {
                                    monmes.guiTexture.texture = monmes2;
                                    Vector3 position = monmes.transform.position;
                                    position.x = 0.5F;
                                    monmes.transform.position = position;
                                }
                            }
                        }
                        else
                        {
                            if (monf == 0 && tbsw == 0 && sbsw == 0 && monj == 2) 
                            {
                                monsw = 1;
                                this.menu.audio.Play();
                                mes.guiTexture.texture = mes2;
                                Vector3 position = monmes.transform.position;
                                position.x = 2;
                                monmes.transform.position = position;
                                monj = 3;
                            }
                            else
                            {
                                if (monf == 0 && tbsw == 0 && sbsw == 0 && monj == 3) 
                                {
                                    monsw = 1;
                                    Vector3 position = mes.transform.position;
                                    position.x = 2;
                                    mes.transform.position = position;
                                    mnews = 2;
                                    iTween.MoveTo(monban, iTween.Hash(new object[]{"x", -0.3970055F, "y", 1, "z", -0.5363665F, "time", 2.5F, "oncomplete", "OnCompleteCallback1", "oncompleteparams", "Complete", "oncompletetarget", this.gameObject}));
                                }
                                else
                                {
                                    // monsw is set and cleared in the same block, so the player is
                                    // released at once, as in step 5.
                                    if (monf == 0 && tbsw == 0 && sbsw == 0 && monj == 5) 
                                    {
                                        monsw = 1;
                                        Vector3 position = mes.transform.position;
                                        position.x = 2;
                                        mes.transform.position = position;
                                        monsw = 0;
                                        monj = 4;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Both latches clear only when the vertical axis reads exactly 0. This re-arms one
            // stick step in each direction.
            if (Input.GetAxis("Left Stick Vertical") == 0) 
            {
                lsu = 0;
            }
            if (Input.GetAxis("Left Stick Vertical") == 0) 
            {
                lsd = 0;
            }
        }
    }
    /// <summary>
    /// The oncomplete target of the menu and map fades. Clearing atime lets gated input through
    /// again.
    /// </summary>
    public virtual void OnCompleteCallback()
    {
        atime = 0;
    }
    /// <summary>
    /// Runs when monban's move ends. It switches monban to frames_md, puts the sequence at step 4
    /// and releases the player.
    /// </summary>
    public virtual void OnCompleteCallback1()
    {
        mnews = 3;
        monj = 4;
        monsw = 0;
    }
    /// <summary>
    /// A Finish tag forwards "bugdenai" to bugd with SendMessage, which calls that method on any of
    /// bugd's components that define it. A Player tag sets monf so Circle can start the monj
    /// sequence.
    /// </summary>
    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Finish") 
        {
            bugd.SendMessage("bugdenai");
        }
        if (collision.gameObject.tag == "Player") 
        {
            monf = 1;
        }
    }
    /// <summary>
    /// Leaving the Player-tagged object clears monf. A round already under way can still finish
    /// through the contact-free branches.
    /// </summary>
    public virtual void OnCollisionExit(Collision collision)
    {
        if (collision.gameObject.tag == "Player") 
        {
            monf = 0;
        }
    }
}
