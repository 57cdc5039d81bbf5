/*
 * Plays a paged text sequence: thirty-two fixed strings are typed out one character per tick and
 * advanced by the Circle button, while blinking markers, images and backgrounds change with the
 * current string index. Update does this only while the lbutton and bugdenai_js components on
 * other objects report bsw 1, sw 0 and ko 0. When a string is fully typed, bf drops to 0 so that
 * the next Circle press can advance. After the last string, one message chosen by bugswitch goes
 * to the bugd object, and holding Square at certain page breaks sets bugswitch.
 */
using System;

[System.Serializable]
public class bug5_text : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Serves two roles. Its bugdenai_js component supplies ko, which must be 0 for any text work
    /// to run. It also receives the single SendMessage issued once count passes the last string.
    /// </summary>
    public UnityEngine.GameObject bugd;

    /// <summary>
    /// Its lbutton component is read twice every frame for bsw and sw, and both values gate all
    /// text processing.
    /// </summary>
    public UnityEngine.GameObject lb;

    /// <summary>
    /// A second GUIText that mirrors display every frame. Its AudioSource plays on each accepted
    /// Circle press.
    /// </summary>
    public UnityEngine.GameObject textb;

    /// <summary>
    /// The haya, hana, ona and ju images are shown by setting transform x to 0 with a pixel inset,
    /// and hidden by setting x back to 1, at fixed count values in the typing tick.
    /// </summary>
    public UnityEngine.GameObject haya;

    public UnityEngine.GameObject hana;

    public UnityEngine.GameObject ona;

    public UnityEngine.GameObject ju;

    /// <summary>
    /// Marker shown at the end of a string that continues on the same page. It blinks with st and
    /// is moved out of view on every accepted Circle press.
    /// </summary>
    public UnityEngine.GameObject kaigyo;

    /// <summary>
    /// Marker shown at the end of a string whose next advance clears the page. Those strings are at
    /// counts 2, 5, 8, 11, 15, 19, 24 and 29, and the clears happen at the counts one higher.
    /// </summary>
    public UnityEngine.GameObject page;

    /// <summary>
    /// Receives a copy of the on-screen text when Square is held at a clearing advance. Its audio
    /// starts at the advance to count 20.
    /// </summary>
    public UnityEngine.GameObject textw_temp;

    /// <summary>
    /// Counterpart of textw_temp for the textb layer. Its audio starts at count 22 and fades along
    /// with this object's audio when title.svol is 1.
    /// </summary>
    public UnityEngine.GameObject textb_temp;

    /// <summary>
    /// Background GUITexture whose texture is replaced at counts 14, 16, 21, 22, 24, 25 and 30.
    /// </summary>
    public UnityEngine.GameObject bug5_back;

    /// <summary>
    /// back_1 is assigned at counts 16 and 22, back_2 at 14, back_3 at 21, back_4 at 24, back_5 at
    /// 25 and back_6 at 30. Between those counts the last assignment stays in place.
    /// </summary>
    public UnityEngine.Texture back_1;

    public UnityEngine.Texture back_2;

    public UnityEngine.Texture back_3;

    public UnityEngine.Texture back_4;

    public UnityEngine.Texture back_5;

    public UnityEngine.Texture back_6;

    /// <summary>
    /// Index of the string being typed, 0 through 31. It starts at 0 by default and grows by one
    /// per accepted Circle press. At 32 and above no string branch matches.
    /// </summary>
    private int count;

    /// <summary>
    /// Seconds accumulated since the last typing tick. It is only advanced while the gate in Update
    /// is open, so typing pauses with the gate.
    /// </summary>
    private float SumTime2;

    /// <summary>
    /// Seconds required between typing ticks. It is 0.08 normally and 0.01 while the Square
    /// speed-up is active.
    /// </summary>
    private float interval2;

    /// <summary>
    /// Starts at 0 in Start and is latched to 1 by holding Square at a clearing advance. It is
    /// never set back to 0 afterwards, and it decides which message bugd receives at count 32.
    /// </summary>
    private int bugswitch;

    /// <summary>
    /// text0 to text31 are selected by count through the chain of count checks in Update. Leading
    /// newlines in a string stack it below the previous one on the same page, because display is
    /// only cleared at the clearing counts.
    /// </summary>
    private string text0;

    private string text1;

    private string text2;

    private string text3;

    private string text4;

    private string text5;

    private string text6;

    private string text7;

    private string text8;

    private string text9;

    private string text10;

    private string text11;

    private string text12;

    private string text13;

    private string text14;

    private string text15;

    private string text16;

    private string text17;

    private string text18;

    private string text19;

    private string text20;

    private string text21;

    private string text22;

    private string text23;

    private string text24;

    private string text25;

    private string text26;

    private string text27;

    private string text28;

    private string text29;

    private string text30;

    private string text31;

    /// <summary>
    /// Accumulated on-screen text. Characters are appended each tick, and it is emptied only at the
    /// clearing advances, which are counts 3, 6, 9, 12, 16, 20, 25 and 30.
    /// </summary>
    private string display;

    /// <summary>
    /// Index of the next character to append from the current string. It is reset to 0 on advance
    /// and keeps incrementing past the string's length after typing finishes, so the completion
    /// branch fires once.
    /// </summary>
    private int length;

    /// <summary>
    /// 1 while a string is being typed and Circle is ignored, 0 once the current string is complete
    /// and Circle may advance. It starts at 1, so the first press is only accepted after text0
    /// finishes.
    /// </summary>
    private int bf;

    /// <summary>
    /// Blink phase shared by both markers. It flips every interval seconds.
    /// </summary>
    private bool st;

    /// <summary>
    /// Time.time at which st next flips. It is seeded in Start and advanced by interval per flip.
    /// </summary>
    private float nexttime;

    /// <summary>
    /// Half-period of the marker blink. At 0.75 seconds a marker is on for 0.75 seconds and off for
    /// 0.75 seconds.
    /// </summary>
    private float interval;

    /// <summary>
    /// Sets the string table and timing defaults before Start runs. count, length, SumTime2 and st
    /// keep their zero defaults, so typing begins at text0, character 0.
    /// </summary>
    public bug5_text()
    {
        this.interval2 = 0.08f;
        this.text0 = "昼の三時を過ぎたばかりなのに、外が薄暗い。";
        this.text1 = "\n\nここは僕達がお世話になっているペンションの\nラウンジ。";
        this.text2 = "\n\n僕と恋人の花沢さんは、二人でスキー旅行に来\nていたが、今日は猛吹雪で、とてもスキーを楽\nしむどころではなく、ペンションのラウンジで\n他のスキー客と談笑をしていた。";
        this.text3 = "小一時間ほど談笑をしたあと、一旦部屋へ戻る\nために席を立とうとしたところで、ラウンジに\n現れた別のスキー客に話しかけられた。";
        this.text4 = "\n\n『あ、あの・・・カオリを・・・\n私の友達を見かけませんでしたか？』";
        this.text5 = "\n\n話しかけてきたスキー客は、早川と名乗った。";
        this.text6 = "早川さんの話では、一緒にスキーに来た友達の\nカオリさんが、今朝から居ないと言うのだ。";
        this.text7 = "\n\n『うーん・・・朝からラウンジに居ましたが、\nそれらしい女性は見てないですね。』";
        this.text8 = "\n\n花沢さんや他の客、オーナーもカオリさんを見\nていないようだった。";
        this.text9 = "『朝から猛吹雪ですし、外出したとは考えられ\nないので、ペンションのどこかにはいると思う\nのですが・・・』";
        this.text10 = "\n\nオーナーはそう言うと、二階の物置や、客室と\nして使用していない部屋を見てくるように従業\n員へ指示をした。";
        this.text11 = "\n\nしばらくして従業員が戻ってきて、二階の物置\nや他の部屋に誰も居なかったことを告げた。";
        this.text12 = "『そうか・・・。皆様、申し訳ありませんが念\nのため、お部屋を確認してきて頂けますか。』";
        this.text13 = "\n\n僕達も確認の為、一旦部屋へ戻ることにした。";
        this.text14 = "\n\n\n自室へ戻って部屋の中を見回すが、人の気配は\n全くない。";
        this.text15 = "浴室やクローゼットの中にも人が居\nない事を確認して、1階のラウンジへ戻った。";
        this.text16 = "ラウンジで待っていると、花沢さんや他の客達\nも各自の部屋を確認し終わって、戻ってきた。";
        this.text17 = "\n\n他の部屋にもカオリさんは居なかったようだ。";
        this.text18 = "\n\n今、このラウンジにはカオリさん以外の全員が\n集まっている。";
        this.text19 = "\n\n『まだ探していない場所はありますか？』\nそうオーナーに尋ねたとき・・・";
        this.text20 = "ガタガタッ";
        this.text21 = "\n\n天井のほうから大きな音が聞こえた。";
        this.text22 = "\n\n『今の音・・・二階のほうからだよね？』\n花沢さんが言った。";
        this.text23 = "\n『確認しに行きましょう！』";
        this.text24 = "\n僕がそう言うと、オーナーと従業員と僕の三人\nで二階へ上がることになった。";
        this.text25 = "二階へ上がり音がした方向・・・廊下の奥を見\nると、突き当りにある部屋の扉が、不自然に開\nいていた。";
        this.text26 = "\n\n『オーナー、あそこの部屋は？』";
        this.text27 = "\n『物置として使っていて、いつもは使っていな\nい部屋なんですが・・・』";
        this.text28 = "\n従業員が首をかしげて言う。";
        this.text29 = "\n『おかしいな。さっき部屋の確認が終わって、\nドアを閉めたはずなのに・・・』";
        this.text30 = "僕達は恐る恐る部屋へ近づき、開いているドア\nから室内を覗き込むと、そこには想像を絶する\n光景が広がっていた・・・";
        this.text31 = "\n\n\n\n\n\n\n第一章　完";
        this.display = string.Empty;
        // Blocks Circle until text0 has finished typing, since only a completion branch sets bf to
        // 0.
        this.bf = 1;
        this.interval = 0.75f;
    }

    /// <summary>
    /// Hides both markers and resets the message choice. It also aligns the blink schedule with the
    /// current time so the first flip comes interval seconds after the object starts.
    /// </summary>
    public virtual void Start()
    {
        UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
        // GUITexture positions are in viewport units, so x 1 puts the marker's anchor at the right
        // screen edge and a positive pixel inset pushes it off screen. The typing branches bring
        // markers back by setting x to 0.
        kaigyoPos.x = 1;
        this.kaigyo.transform.position = kaigyoPos;
        UnityEngine.Vector3 pagePos = this.page.transform.position;
        pagePos.x = 1;
        this.page.transform.position = pagePos;
        this.bugswitch = 0;
        // Without this seed nexttime would be 0, and st would flip once per frame until nexttime
        // caught up with the elapsed time.
        this.nexttime = UnityEngine.Time.time;
    }

    /// <summary>
    /// Runs the audio handling every frame. It then runs input, blink, typing and text output only
    /// while the gate is open, and in that section the order of steps matters: Circle advance
    /// first, then Square speed, then blink, then the typing tick, then copying display to both
    /// GUITexts.
    /// </summary>
    public virtual void Update()
    {
        // title.sound_on acts as a one-shot request: the audio starts once and the flag is cleared
        // so later frames do not restart it.
        if (title.sound_on == 1)
        {
            this.audio.Play();
            title.sound_on = 0;
        }
        // Fades by a fixed 0.01 per frame rather than per second. From volume 1 the fade takes 100
        // frames, about 1.7 seconds at 60 frames per second, and it stops once volume is 0 or
        // below.
        if (title.svol == 1 && !(this.audio.volume <= 0))
        {
            this.audio.volume = this.audio.volume - 0.01f;
        }
        // Applies the same per-frame fade to the textb_temp audio started at count 22.
        if (title.svol == 1 && !(this.textb_temp.audio.volume <= 0))
        {
            this.textb_temp.audio.volume = this.textb_temp.audio.volume - 0.01f;
        }
        // The components are looked up again every frame rather than cached. A missing lbutton or
        // bugdenai_js component makes the cast result null and the field read throws.
        int bsw = ((lbutton)this.lb.GetComponent(typeof(lbutton))).bsw;
        int sw = ((lbutton)this.lb.GetComponent(typeof(lbutton))).sw;
        int ko = ((bugdenai_js)this.bugd.GetComponent(typeof(bugdenai_js))).ko;
        // All three conditions must hold. When any fails, typing, blinking and Circle handling
        // freeze with their state kept, and the two GUITexts keep their last text.
        if (bsw == 1 && ko == 0 && sw == 0)
        {
            // Accepted only after the current string has finished typing. The press advances
            // count, restarts character indexing, and blocks further presses until the new string
            // completes.
            if (UnityEngine.Input.GetButtonDown("Circle") && this.bf == 0)
            {
                // Plays the textb audio on every accepted press, including the final press that
                // reaches count 32.
                this.textb.audio.Play();
                this.count++;
                // Resetting length to 0 makes the next tick start the new string at its first
                // character.
                this.length = 0;
                this.bf = 1;
                // Hides the kaigyo marker at once. The page marker is hidden separately, only at
                // the clearing counts.
                UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                kaigyoPos.x = 1;
                this.kaigyo.transform.position = kaigyoPos;
                // Only reached once. After the press to count 32 sets bf to 1, no count branch
                // matches 32 to set bf back to 0, so Circle is never accepted again. bugswitch 0
                // sends bugdenai and 1 sends bugdasu.
                if (this.count >= 32)
                {
                    switch (this.bugswitch)
                    {
                        case 0:
                            this.bugd.SendMessage("bugdenai");
                            break;

                        case 1:
                            this.bugd.SendMessage("bugdasu");
                            break;
                    }
                }
                // These are the advances that start a new page: display is emptied and the page
                // marker is hidden. Each one follows a string whose completion showed the page
                // marker. Count 20 also clears, in its own block below.
                if (this.count == 3 || this.count == 6 || this.count == 9 || this.count == 12 || this.count == 16 || this.count == 25 || this.count == 30)
                {
                    // GetButton tests whether Square is held at the moment Circle is pressed. This
                    // differs from the press-edge checks used for the speed-up.
                    if (UnityEngine.Input.GetButton("Square"))
                    {
                        // guiText still shows the finished page here, because it is only rewritten
                        // at the end of Update, so the temp objects receive the page that is about
                        // to be cleared.
                        this.textw_temp.guiText.text = this.guiText.text;
                        this.textb_temp.guiText.text = this.textb.guiText.text;
                        this.display = string.Empty;
                        UnityEngine.Vector3 pagePos = this.page.transform.position;
                        pagePos.x = 1;
                        this.page.transform.position = pagePos;
                        // Latches the message choice. Holding Square at any one of the clearing
                        // advances is enough to send bugdasu at count 32.
                        this.bugswitch = 1;
                    }
                    else
                    {
                        this.display = string.Empty;
                        UnityEngine.Vector3 pagePos = this.page.transform.position;
                        pagePos.x = 1;
                        this.page.transform.position = pagePos;
                    }
                }
                // The advance to count 20 clears the page like the others, and it also stops this
                // object's audio and starts the textw_temp audio, whether or not Square is held.
                if (this.count == 20)
                {
                    if (UnityEngine.Input.GetButton("Square"))
                    {
                        // The held-Square variant does the same audio switch and page clear, and
                        // it also copies both text layers to the temp objects and latches
                        // bugswitch.
                        this.audio.Stop();
                        this.textw_temp.audio.Play();
                        this.textw_temp.guiText.text = this.guiText.text;
                        this.textb_temp.guiText.text = this.textb.guiText.text;
                        this.display = string.Empty;
                        UnityEngine.Vector3 pagePos = this.page.transform.position;
                        pagePos.x = 1;
                        this.page.transform.position = pagePos;
                        this.bugswitch = 1;
                    }
                    else
                    {
                        this.audio.Stop();
                        this.textw_temp.audio.Play();
                        this.display = string.Empty;
                        UnityEngine.Vector3 pagePos = this.page.transform.position;
                        pagePos.x = 1;
                        this.page.transform.position = pagePos;
                    }
                }
                // Starts the textb_temp audio on the advance to count 22, without clearing the
                // page.
                if (this.count == 22)
                {
                    this.textb_temp.audio.Play();
                }
            }
            // Speeds typing only on the frame Square goes down while a string is typing. Pressing
            // Square while waiting at bf 0 and then holding it into the next string leaves the
            // speed at 0.08. In the same frame as an accepted Circle press, bf is already 1 here,
            // so that press does count.
            if (UnityEngine.Input.GetButtonDown("Square") && this.bf == 1)
            {
                this.interval2 = 0.01f;
            }
            // Restores normal speed on release regardless of bf, so a speed-up never outlives the
            // held button.
            if (UnityEngine.Input.GetButtonUp("Square"))
            {
                this.interval2 = 0.08f;
            }
            // Accumulated only inside the gate, so time spent with the gate closed does not count
            // toward the next tick.
            this.SumTime2 += UnityEngine.Time.deltaTime;
            // Advancing nexttime by one interval per flip keeps the blink on a fixed schedule.
            // After the gate has been closed for 3 seconds, nexttime is about 3 seconds behind,
            // and st flips on about four consecutive frames before catching up.
            if (!(UnityEngine.Time.time <= this.nexttime))
            {
                this.st = !this.st;
                this.nexttime += this.interval;
            }
            // Both markers share st, but only the one whose transform x is 0 is on screen. The
            // other is enabled too, at x 1 and out of view.
            if (this.st)
            {
                this.kaigyo.guiTexture.enabled = true;
                this.page.guiTexture.enabled = true;
            }
            else
            {
                this.kaigyo.guiTexture.enabled = false;
                this.page.guiTexture.enabled = false;
            }
            // At most one tick per frame. At 0.01 seconds and 60 frames per second, every frame
            // ticks, so typing runs at frame rate instead of ten times faster than the 0.08
            // setting.
            if (!(this.SumTime2 <= this.interval2))
            {
                // Each count branch follows the same steps. While length is below the string's
                // length, it appends character length. When length equals the length, it sets bf
                // to 0 and shows one marker at a fixed pixel inset. Past that, it does nothing.
                if (this.count == 0)
                {
                    if (this.text0.Length > this.length)
                    {
                        this.display += this.text0.Substring(this.length, 1);
                    }
                    else
                    {
                        // Because length is incremented after this tick, this branch is hit
                        // exactly once per string. With a 21-character string, ticks 0 to 20
                        // append, tick 21 completes, and ticks 22 onward fall through.
                        if (this.text0.Length == this.length)
                        {
                            // Clearing bf here is what lets the next Circle press through. It
                            // happens one tick after the last character appears.
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            // The inset is assigned through a copy of the Rect because pixelInset
                            // returns a value type. Each coordinate is written back separately, so
                            // x and y change in two assignments.
                            kaigyoInset.x = 750;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 415;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 1)
                {
                    if (this.text1.Length > this.length)
                    {
                        this.display += this.text1.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text1.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 343;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 291;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 2)
                {
                    if (this.text2.Length > this.length)
                    {
                        this.display += this.text2.Substring(this.length, 1);
                    }
                    else
                    {
                        // Showing the page marker instead of kaigyo signals that the next advance,
                        // to count 3, empties display.
                        if (this.text2.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 pagePos = this.page.transform.position;
                            pagePos.x = 0;
                            this.page.transform.position = pagePos;
                            UnityEngine.Rect pageInset = this.page.guiTexture.pixelInset;
                            pageInset.x = 593;
                            this.page.guiTexture.pixelInset = pageInset;
                            pageInset = this.page.guiTexture.pixelInset;
                            pageInset.y = 87;
                            this.page.guiTexture.pixelInset = pageInset;
                        }
                    }
                }
                if (this.count == 3)
                {
                    if (this.text3.Length > this.length)
                    {
                        this.display += this.text3.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text3.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 670;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 333;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 4)
                {
                    // Image placement sits inside the tick block, so it is repeated on every tick
                    // while count is 4 and first appears one tick after the advance, not on the
                    // press frame itself. The repeats write the same values each time.
                    UnityEngine.Vector3 hayaPos = this.haya.transform.position;
                    hayaPos.x = 0;
                    this.haya.transform.position = hayaPos;
                    UnityEngine.Rect hayaInset = this.haya.guiTexture.pixelInset;
                    hayaInset.x = 460;
                    this.haya.guiTexture.pixelInset = hayaInset;
                    hayaInset = this.haya.guiTexture.pixelInset;
                    hayaInset.y = -53;
                    this.haya.guiTexture.pixelInset = hayaInset;
                    if (this.text4.Length > this.length)
                    {
                        this.display += this.text4.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text4.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 645;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 208;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 5)
                {
                    if (this.text5.Length > this.length)
                    {
                        this.display += this.text5.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text5.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 pagePos = this.page.transform.position;
                            pagePos.x = 0;
                            this.page.transform.position = pagePos;
                            UnityEngine.Rect pageInset = this.page.guiTexture.pixelInset;
                            pageInset.x = 750;
                            this.page.guiTexture.pixelInset = pageInset;
                            pageInset = this.page.guiTexture.pixelInset;
                            pageInset.y = 128;
                            this.page.guiTexture.pixelInset = pageInset;
                        }
                    }
                }
                if (this.count == 6)
                {
                    if (this.text6.Length > this.length)
                    {
                        this.display += this.text6.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text6.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 720;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 374;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 7)
                {
                    if (this.text7.Length > this.length)
                    {
                        this.display += this.text7.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text7.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 645;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 250;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 8)
                {
                    if (this.text8.Length > this.length)
                    {
                        this.display += this.text8.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text8.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 pagePos = this.page.transform.position;
                            pagePos.x = 0;
                            this.page.transform.position = pagePos;
                            UnityEngine.Rect pageInset = this.page.guiTexture.pixelInset;
                            pageInset.x = 468;
                            this.page.guiTexture.pixelInset = pageInset;
                            pageInset = this.page.guiTexture.pixelInset;
                            pageInset.y = 128;
                            this.page.guiTexture.pixelInset = pageInset;
                        }
                    }
                }
                if (this.count == 9)
                {
                    // The ona image is placed at its first inset here. Count 17 moves it to x 206
                    // and count 26 to x 300 with y -35.
                    UnityEngine.Vector3 onaPos = this.ona.transform.position;
                    onaPos.x = 0;
                    this.ona.transform.position = onaPos;
                    UnityEngine.Rect onaInset = this.ona.guiTexture.pixelInset;
                    onaInset.x = 267;
                    this.ona.guiTexture.pixelInset = onaInset;
                    onaInset = this.ona.guiTexture.pixelInset;
                    onaInset.y = -25;
                    this.ona.guiTexture.pixelInset = onaInset;
                    if (this.text9.Length > this.length)
                    {
                        this.display += this.text9.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text9.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 420;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 330;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 10)
                {
                    if (this.text10.Length > this.length)
                    {
                        this.display += this.text10.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text10.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 420;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 170;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 11)
                {
                    // The ju image is placed at its first inset here. Count 26 moves it to x 480.
                    UnityEngine.Vector3 juPos = this.ju.transform.position;
                    juPos.x = 0;
                    this.ju.transform.position = juPos;
                    UnityEngine.Rect juInset = this.ju.guiTexture.pixelInset;
                    juInset.x = 609;
                    this.ju.guiTexture.pixelInset = juInset;
                    juInset = this.ju.guiTexture.pixelInset;
                    juInset.y = -35;
                    this.ju.guiTexture.pixelInset = juInset;
                    if (this.text11.Length > this.length)
                    {
                        this.display += this.text11.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text11.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 pagePos = this.page.transform.position;
                            pagePos.x = 0;
                            this.page.transform.position = pagePos;
                            UnityEngine.Rect pageInset = this.page.guiTexture.pixelInset;
                            pageInset.x = 720;
                            this.page.guiTexture.pixelInset = pageInset;
                            pageInset = this.page.guiTexture.pixelInset;
                            pageInset.y = 46;
                            this.page.guiTexture.pixelInset = pageInset;
                        }
                    }
                }
                if (this.count == 12)
                {
                    if (this.text12.Length > this.length)
                    {
                        this.display += this.text12.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text12.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 750;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 374;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 13)
                {
                    if (this.text13.Length > this.length)
                    {
                        this.display += this.text13.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text13.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 750;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 291;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 14)
                {
                    // Hides the ju, haya and ona images by moving them back to x 1 and switches
                    // the background. hana has not been shown yet at this count, so it is not
                    // touched.
                    UnityEngine.Vector3 juPos = this.ju.transform.position;
                    juPos.x = 1;
                    this.ju.transform.position = juPos;
                    UnityEngine.Vector3 hayaPos = this.haya.transform.position;
                    hayaPos.x = 1;
                    this.haya.transform.position = hayaPos;
                    UnityEngine.Vector3 onaPos = this.ona.transform.position;
                    onaPos.x = 1;
                    this.ona.transform.position = onaPos;
                    this.bug5_back.guiTexture.texture = this.back_2;
                    if (this.text14.Length > this.length)
                    {
                        this.display += this.text14.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text14.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 343;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 128;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 15)
                {
                    if (this.text15.Length > this.length)
                    {
                        this.display += this.text15.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text15.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 pagePos = this.page.transform.position;
                            pagePos.x = 0;
                            this.page.transform.position = pagePos;
                            UnityEngine.Rect pageInset = this.page.guiTexture.pixelInset;
                            pageInset.x = 750;
                            this.page.guiTexture.pixelInset = pageInset;
                            pageInset = this.page.guiTexture.pixelInset;
                            pageInset.y = 87;
                            this.page.guiTexture.pixelInset = pageInset;
                        }
                    }
                }
                if (this.count == 16)
                {
                    // Returns the background to back_1. The images hidden at count 14 stay hidden
                    // until count 17.
                    this.bug5_back.guiTexture.texture = this.back_1;
                    if (this.text16.Length > this.length)
                    {
                        this.display += this.text16.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text16.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 750;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 374;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 17)
                {
                    // Brings back ju and haya at their last insets, moves ona to a new inset, and
                    // shows hana for the first time. hana's inset must be set here because no
                    // earlier branch positions it.
                    UnityEngine.Vector3 juPos = this.ju.transform.position;
                    juPos.x = 0;
                    this.ju.transform.position = juPos;
                    UnityEngine.Vector3 hayaPos = this.haya.transform.position;
                    hayaPos.x = 0;
                    this.haya.transform.position = hayaPos;
                    UnityEngine.Vector3 onaPos = this.ona.transform.position;
                    onaPos.x = 0;
                    this.ona.transform.position = onaPos;
                    UnityEngine.Rect onaInset = this.ona.guiTexture.pixelInset;
                    onaInset.x = 206;
                    this.ona.guiTexture.pixelInset = onaInset;
                    onaInset = this.ona.guiTexture.pixelInset;
                    onaInset.y = -25;
                    this.ona.guiTexture.pixelInset = onaInset;
                    UnityEngine.Vector3 hanaPos = this.hana.transform.position;
                    hanaPos.x = 0;
                    this.hana.transform.position = hanaPos;
                    UnityEngine.Rect hanaInset = this.hana.guiTexture.pixelInset;
                    hanaInset.x = 340;
                    this.hana.guiTexture.pixelInset = hanaInset;
                    hanaInset = this.hana.guiTexture.pixelInset;
                    hanaInset.y = -63;
                    this.hana.guiTexture.pixelInset = hanaInset;
                    if (this.text17.Length > this.length)
                    {
                        this.display += this.text17.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text17.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 750;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 291;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 18)
                {
                    if (this.text18.Length > this.length)
                    {
                        this.display += this.text18.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text18.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 393;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 170;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 19)
                {
                    if (this.text19.Length > this.length)
                    {
                        this.display += this.text19.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text19.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 pagePos = this.page.transform.position;
                            pagePos.x = 0;
                            this.page.transform.position = pagePos;
                            UnityEngine.Rect pageInset = this.page.guiTexture.pixelInset;
                            pageInset.x = 593;
                            this.page.guiTexture.pixelInset = pageInset;
                            pageInset = this.page.guiTexture.pixelInset;
                            pageInset.y = 46;
                            this.page.guiTexture.pixelInset = pageInset;
                        }
                    }
                }
                if (this.count == 20)
                {
                    // A short string finishes quickly. With five characters, ticks at lengths 0 to
                    // 4 append, the tick at length 5 sets bf to 0, and at 0.08 seconds per tick
                    // the string completes in roughly half a second.
                    if (this.text20.Length > this.length)
                    {
                        this.display += this.text20.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text20.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 343;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 415;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 21)
                {
                    // Hides all four images and shows back_3 for the duration of text21. Count 22
                    // restores them.
                    UnityEngine.Vector3 juPos = this.ju.transform.position;
                    juPos.x = 1;
                    this.ju.transform.position = juPos;
                    UnityEngine.Vector3 hayaPos = this.haya.transform.position;
                    hayaPos.x = 1;
                    this.haya.transform.position = hayaPos;
                    UnityEngine.Vector3 onaPos = this.ona.transform.position;
                    onaPos.x = 1;
                    this.ona.transform.position = onaPos;
                    UnityEngine.Vector3 hanaPos = this.hana.transform.position;
                    hanaPos.x = 1;
                    this.hana.transform.position = hanaPos;
                    this.bug5_back.guiTexture.texture = this.back_3;
                    if (this.text21.Length > this.length)
                    {
                        this.display += this.text21.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text21.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 645;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 330;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 22)
                {
                    // Returns all four images at the insets they already hold and restores back_1.
                    // Nothing here resets their pixel insets.
                    UnityEngine.Vector3 juPos = this.ju.transform.position;
                    juPos.x = 0;
                    this.ju.transform.position = juPos;
                    UnityEngine.Vector3 hayaPos = this.haya.transform.position;
                    hayaPos.x = 0;
                    this.haya.transform.position = hayaPos;
                    UnityEngine.Vector3 onaPos = this.ona.transform.position;
                    onaPos.x = 0;
                    this.ona.transform.position = onaPos;
                    UnityEngine.Vector3 hanaPos = this.hana.transform.position;
                    hanaPos.x = 0;
                    this.hana.transform.position = hanaPos;
                    this.bug5_back.guiTexture.texture = this.back_1;
                    if (this.text22.Length > this.length)
                    {
                        this.display += this.text22.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text22.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 444;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 210;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 23)
                {
                    if (this.text23.Length > this.length)
                    {
                        this.display += this.text23.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text23.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 542;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 168;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 24)
                {
                    // Hides all four images again and shows back_4. They stay hidden through count
                    // 25, and only ju and ona come back at count 26.
                    UnityEngine.Vector3 juPos = this.ju.transform.position;
                    juPos.x = 1;
                    this.ju.transform.position = juPos;
                    UnityEngine.Vector3 hayaPos = this.haya.transform.position;
                    hayaPos.x = 1;
                    this.haya.transform.position = hayaPos;
                    UnityEngine.Vector3 onaPos = this.ona.transform.position;
                    onaPos.x = 1;
                    this.ona.transform.position = onaPos;
                    UnityEngine.Vector3 hanaPos = this.hana.transform.position;
                    hanaPos.x = 1;
                    this.hana.transform.position = hanaPos;
                    this.bug5_back.guiTexture.texture = this.back_4;
                    if (this.text24.Length > this.length)
                    {
                        this.display += this.text24.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text24.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 pagePos = this.page.transform.position;
                            pagePos.x = 0;
                            this.page.transform.position = pagePos;
                            UnityEngine.Rect pageInset = this.page.guiTexture.pixelInset;
                            pageInset.x = 565;
                            this.page.guiTexture.pixelInset = pageInset;
                            pageInset = this.page.guiTexture.pixelInset;
                            pageInset.y = 87;
                            this.page.guiTexture.pixelInset = pageInset;
                        }
                    }
                }
                if (this.count == 25)
                {
                    // Only the background changes at count 25. The images stay hidden from count
                    // 24.
                    this.bug5_back.guiTexture.texture = this.back_5;
                    if (this.text25.Length > this.length)
                    {
                        this.display += this.text25.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text25.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 345;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 333;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 26)
                {
                    // Shows ju and ona at new insets. haya and hana keep x 1 and stay hidden.
                    UnityEngine.Vector3 juPos = this.ju.transform.position;
                    juPos.x = 0;
                    this.ju.transform.position = juPos;
                    UnityEngine.Rect juInset = this.ju.guiTexture.pixelInset;
                    juInset.x = 480;
                    this.ju.guiTexture.pixelInset = juInset;
                    juInset = this.ju.guiTexture.pixelInset;
                    juInset.y = -35;
                    this.ju.guiTexture.pixelInset = juInset;
                    UnityEngine.Vector3 onaPos = this.ona.transform.position;
                    onaPos.x = 0;
                    this.ona.transform.position = onaPos;
                    UnityEngine.Rect onaInset = this.ona.guiTexture.pixelInset;
                    onaInset.x = 300;
                    this.ona.guiTexture.pixelInset = onaInset;
                    onaInset = this.ona.guiTexture.pixelInset;
                    onaInset.y = -35;
                    this.ona.guiTexture.pixelInset = onaInset;
                    if (this.text26.Length > this.length)
                    {
                        this.display += this.text26.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text26.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 595;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 250;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 27)
                {
                    if (this.text27.Length > this.length)
                    {
                        this.display += this.text27.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text27.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 520;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 168;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 28)
                {
                    if (this.text28.Length > this.length)
                    {
                        this.display += this.text28.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text28.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 542;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 128;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 29)
                {
                    if (this.text29.Length > this.length)
                    {
                        this.display += this.text29.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text29.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 pagePos = this.page.transform.position;
                            pagePos.x = 0;
                            this.page.transform.position = pagePos;
                            UnityEngine.Rect pageInset = this.page.guiTexture.pixelInset;
                            pageInset.x = 590;
                            this.page.guiTexture.pixelInset = pageInset;
                            pageInset = this.page.guiTexture.pixelInset;
                            pageInset.y = 45;
                            this.page.guiTexture.pixelInset = pageInset;
                        }
                    }
                }
                if (this.count == 30)
                {
                    // Hides all four images and sets the last background, back_6. No later count
                    // shows them again.
                    UnityEngine.Vector3 juPos = this.ju.transform.position;
                    juPos.x = 1;
                    this.ju.transform.position = juPos;
                    UnityEngine.Vector3 hayaPos = this.haya.transform.position;
                    hayaPos.x = 1;
                    this.haya.transform.position = hayaPos;
                    UnityEngine.Vector3 onaPos = this.ona.transform.position;
                    onaPos.x = 1;
                    this.ona.transform.position = onaPos;
                    UnityEngine.Vector3 hanaPos = this.hana.transform.position;
                    hanaPos.x = 1;
                    this.hana.transform.position = hanaPos;
                    this.bug5_back.guiTexture.texture = this.back_6;
                    if (this.text30.Length > this.length)
                    {
                        this.display += this.text30.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text30.Length == this.length)
                        {
                            this.bf = 0;
                            UnityEngine.Vector3 kaigyoPos = this.kaigyo.transform.position;
                            kaigyoPos.x = 0;
                            this.kaigyo.transform.position = kaigyoPos;
                            UnityEngine.Rect kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.x = 520;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                            kaigyoInset = this.kaigyo.guiTexture.pixelInset;
                            kaigyoInset.y = 333;
                            this.kaigyo.guiTexture.pixelInset = kaigyoInset;
                        }
                    }
                }
                if (this.count == 31)
                {
                    // No marker is shown when text31 completes. The page marker was hidden at the
                    // count-30 clear and kaigyo on the Circle press, so nothing blinks at the
                    // final string.
                    if (this.text31.Length > this.length)
                    {
                        this.display += this.text31.Substring(this.length, 1);
                    }
                    else
                    {
                        if (this.text31.Length == this.length)
                        {
                            // Allows one more Circle press, which takes count to 32 and triggers
                            // the single bugd message.
                            this.bf = 0;
                        }
                    }
                }
                // Advances on every tick even after the string is complete, which keeps the
                // completion branch from repeating.
                this.length++;
                // Reset to 0 rather than reduced by interval2, so time beyond the threshold is
                // dropped and typing speed depends on frame rate.
                this.SumTime2 = 0;
            }
            // Both text layers get the same display every frame while the gate is open. When
            // display is cleared at an advance, the screen goes blank on that same frame.
            this.guiText.text = this.display;
            this.textb.guiText.text = this.display;
        }
    }

    public virtual void Main()
    {
    }
}
