/*
 * Runs a typewriter-style dialogue scene and a hiragana name-entry screen from one Update loop,
 * with the integer count as the script position. While bo's alpha is 0 and the lbutton and
 * bugdenai_js values allow it, each tick of interval2 seconds appends one character of the current
 * page to display. A Circle press after the page ends (bf 0) advances count, or jumps to the
 * closing pages at 50. At count 6 a cursor steered by d-pad or left stick walks a kana grid by
 * exact pixelInset values, Circle appends kana to hantex, and the confirm key brackets the name
 * for a yes/no choice. Committing maps the name to a branch's first count, and iTween fades of bo
 * call OnCompleteCallback and OnCompleteCallback1 to show or hide the entry widgets between
 * phases.
 */
using UnityEngine;

[System.Serializable]
public class bug8_text : MonoBehaviour {
	

	/// <summary>
	/// Update runs only while the ko value of this object's bugdenai_js component is 0, and the
	/// page-turn code sends it "bugdasu" when count reaches 40 and "bugdenai" when count reaches
	/// 54.
	/// </summary>
	public GameObject bugd;
	/// <summary>
	/// Update reads bsw and sw from the lbutton component on this object every frame; typing and
	/// input run only when bsw is 1 and sw is 0.
	/// </summary>
	public GameObject lb;
	//「あ」
	public GameObject hira;
	/// <summary>
	/// hantexw and hantexb always receive the same hantex string; hantexw also plays the sound for
	/// deleting and leaving confirm mode, and hantexb the sound for refusing an empty name.
	/// </summary>
	public GameObject hantexw;
	public GameObject hantexb;
	/// <summary>
	/// Start and OnCompleteCallback1 put this at x 2, and OnCompleteCallback moves it to x 0.5 for
	/// the name-entry phase.
	/// </summary>
	public GameObject hanname;
	/// <summary>
	/// Shows the same display string as this object; its AudioSource starts on the jump to count 50
	/// and fades while title.svol is 1.
	/// </summary>
	public GameObject textb;

	/// <summary>
	/// These four are moved to x 0 on every tick of count 3 and to x 1 on every tick of count 52;
	/// the end of count 2 already puts hana at x 1.
	/// </summary>
	public GameObject haya;
	public GameObject hana;
	public GameObject ona;
	public GameObject ju;

	/// <summary>
	/// Update skips all typing and input unless this object's GUITexture alpha is exactly 0, so
	/// each iTween fade to 0.5 locks input until a callback fades it back to 0.
	/// </summary>
	public GameObject bo;

	//「」付き
	public GameObject textfinal;
	/// <summary>
	/// Receives hantex wrapped in the bracket pair when the confirm key is pressed with a non-empty
	/// name, or by the Circle+Cross combination.
	/// </summary>
	public GameObject textfinal_text;
	/// <summary>
	/// In confirm mode its pixelInset.x is either 3 or -125: Circle at 3 returns to editing and
	/// Circle at -125 commits the name.
	/// </summary>
	public GameObject textfinal_kasoru;

	/// <summary>
	/// The eight textvar objects match the eight characters hantex can hold; during blinking the
	/// one at index hantex.Length follows st and the others are kept enabled.
	/// </summary>
	public GameObject textvar1;
	public GameObject textvar2;
	public GameObject textvar3;
	public GameObject textvar4;
	public GameObject textvar5;
	public GameObject textvar6;
	public GameObject textvar7;
	public GameObject textvar8;

	/// <summary>
	/// Marker placed with pixel insets at the last line of a page that continues on the same
	/// screen; every page turn moves it back to x 1.
	/// </summary>
	public GameObject kaigyo;

	/// <summary>
	/// Marker placed instead of kaigyo when the page before a screen change ends (counts 3, 5 and
	/// each branch's last page); it goes back to x 1 when display is cleared at count 4, count 50
	/// or in OnCompleteCallback.
	/// </summary>
	public GameObject page;

	/// <summary>
	/// Its texture becomes back_2 at count 3 and it moves to x 2 at count 52; its AudioSource is
	/// the confirm sound for name entry and commits.
	/// </summary>
	public GameObject bug8_back;

	//スプライト
	public Texture back_1;
	public Texture back_2;

	/// <summary>
	/// Kana entered so far. Circle appends only while Length is below 8 and Cross removes the last
	/// character, so the length stays between 0 and 8.
	/// </summary>
	string hantex = "";
	/// <summary>
	/// Holds the new length when Cross deletes the last kana.
	/// </summary>
	int moji = 0;
	/// <summary>
	/// 1 while the current page is still being typed, 0 once its last character is reached; Circle
	/// turns the page only at 0, and the Square speed-up applies only at 1.
	/// </summary>
	int bf = 1;
	/// <summary>
	/// Flipped whenever Time.time passes nexttime; true enables the blinking marker and the current
	/// textvar slot, false disables them.
	/// </summary>
	bool st = false;

	//点滅時間係数
	float nexttime = 0;
	/// <summary>
	/// Both blink blocks in Update compare Time.time with this shared nexttime, the first advancing
	/// it by interval3 (0.75 s) and the second by interval (0.5 s) each time they flip st.
	/// </summary>
	float interval = 0.5f;
	float interval3 = 0.75f;
	/// <summary>
	/// Script position: 0 to 3 and 4 to 5 are the opening pages, 6 is name entry, 10 to 38 are the
	/// answer branches, 39 is the page for an empty name, 50 to 53 are the closing pages, and
	/// reaching 40 or 54 triggers a SendMessage.
	/// </summary>
	int count = 0;

	//文字出力間隔
	float SumTime2;
	/// <summary>
	/// Seconds between typed characters. At 0.08 a 40-character page takes about 3.2 s; holding
	/// Square while typing sets 0.01 (about 0.4 s), and release or a name commit restores 0.08.
	/// </summary>
	float interval2 = 0.08f;
	
	//出力する文字列
	string display="";
	/// <summary>
	/// Index of the next character to type from the current page; it keeps growing past the page
	/// end on each tick, so the end-of-page branch runs only once, and each page turn resets it to
	/// 0.
	/// </summary>
	int length = 0;

	/// <summary>
	/// Stick latches: after a stick move the matching latch is set to 1 so a held stick moves the
	/// cursor once, and it is cleared only when that axis reads exactly 0.
	/// </summary>
	int lsu=0;
	int lsd=0;
	int lsl=0;
	int lsr=0;
	
	/// <summary>
	/// Set to 1 when a name is committed; from then on Update lowers this object's audio volume by
	/// 0.01 per frame.
	/// </summary>
	int vol = 0;

	//会話１
	string text1_1 = "『そうか・・・分かったぞ！犯人はあの人しか\n考えられない！";
	/// <summary>
	/// display is cleared only at counts 4 and 50 and in the two callbacks, so later pages of a
	/// screen are appended after earlier ones, and their leading newlines set the gap below the
	/// text already shown.
	/// </summary>
	string text1_2 = "花沢さん！今すぐ皆をラウンジ\nに集めてくれ！』";
	string text1_3 = "\n\n興奮気味に僕が言うと、花沢さんは一瞬驚いた\n顔をしたが、すぐに言葉の意味を理解して部屋\nを飛び出していった。";
	string text1_4 = "\n\n１０分後、ラウンジに全員が集まった。";

	//会話２
	string text2_1 = "『皆さん、急に集まってもらってすみません。\n今回の事件、犯人が分かりました。』";
	string text2_2 = "\n\n\n犯人は・・・";
	
	//会話３
	string text3_1 = "『もう！いい加減なことを言わないでよ！』";
	/// <summary>
	/// The text3 pages are typed at counts 50 to 53, the closing pages reached after the last page
	/// of any branch from text4 to text10.
	/// </summary>
	string text3_2 = "\n鬼のような形相をした花沢さんに怒られ、周囲\nからも冷たい視線を向けられた・・・";
	string text3_3 = "\n\n\n結局、事件は解決しないまま僕達のスキー旅行\nは終わり、事件以降、気まずくなってしまった\n僕と花沢さんの関係は自然に終わっていった。";
	string text3_4 = "\n\nＢＡＤ\u3000ＥＮＤ";
	
	//会話４
	string text4_1 = "『犯人は・・・実は僕でぇす！』";
	string text4_2 = "\nまるでお笑い芸人がネタをやるように、明るく\nおどけた表情で言ってみた。";
	string text4_3 = "\n\n『なんちゃって！";
	string text4_4 = "あんなことがあって雰囲気が\n悪いので、和ませるために嘘ついてみました。\nこれで少しは気が紛れましたかね？』";
	string text4_5 = "\n\nラウンジは時が止まったように静まり返り、皆\nの表情がみるみる変わっていくのが分かった。";
	
	/// <summary>
	/// The text4 pages run at counts 10 to 14 and the other branches use four pages each: text5 at
	/// 15–18, text6 at 19–22, text7 at 23–26, text8 at 27–30, text9 at 31–34 and text10 at 35–38.
	/// </summary>
	string text5_1 = "『犯人は・・・カオリさんです！』";
	string text5_2 = "\n\n『そもそも、事件なんて起きていないのです。\n失踪したと思わせて、きっと今もどこかに隠れ\nて見ているんです。僕達を驚かせるためにね。";
	string text5_3 = "\nさぁ！カオリさん！ネタはもうバレています！\nもういいでしょう！出てきてください！』";
	string text5_4 = "\n\n一時間が経過しても、カオリさんが姿を見せる\nことはなかった。";
	
	string text6_1 = "『犯人は・・・あなただったんですね。』\n僕は早川さんを指差しながら静かに言った。";

	string text6_2 = "\n\n\n『何を言っているの？早川さんじゃないわ。』";
	
	string text6_3 = "\nすぐさま花沢さんが否定し、非の打ち所がない\n完璧なアリバイを説明して早川さんの身の潔白\nが証明された。";
	
	string text6_4 = "\n\nどうやら僕の推理には穴があったみたいだ。";
	
	string text7_1 = "『犯人は・・・キミだったんだね。』\n僕は花沢さんを指差しながら静かに言った。";
	
	string text7_2 = "\n\n\n『何を言っているの？私じゃないわ。』";
	
	string text7_3 = "\nすぐさま花沢さんが否定し、つけ入る隙のない\n完璧なアリバイを説明して花沢さんの身の潔白\nが証明された。";
	
	string text7_4 = "\n\nどうやら僕の推理には穴があったみたいだ。";
	
	string text8_1 = "『犯人は・・・あなただったんですね。』\n僕はオーナーを指差しながら静かに言った。";

	string text8_2 = "\n\n\n『何を言っているの？オーナーじゃないわ。』";
	
	string text8_3 = "\nすぐさま花沢さんが否定し、ぐうの音も出ない\n完璧なアリバイを説明してオーナーの身の潔白\nが証明された。";
	
	string text8_4 = "\n\nどうやら僕の推理には穴があったみたいだ。";
	
	string text9_1 = "『犯人は・・・あなただったんですね。』\n僕は従業員を指差しながら静かに言った。";

	string text9_2 = "\n\n\n『何を言っているの？従業員じゃないわ。』";
	
	string text9_3 = "\nすぐさま花沢さんが否定し、突っ込み所がない\n完璧なアリバイを説明して従業員の身の潔白が\n証明された。";
	
	string text9_4 = "\n\nどうやら僕の推理には穴があったみたいだ。";
	
	//会話１０
	string text10_1 = "『犯人は・・・あなただったんですね。』\n僕は空中を指差しながら静かに言った。";

	string text10_2 = "\n\n『え？どういうこと？』";
	
	string text10_3 = "\n\n『つまり今回の事件は、目には見えない妖怪の\nしわざってことさ！』";

	string text10_4 = "\n\nそうだ、絶対に妖怪のしわざなのだ。それで間\n違いないはずなのに・・・皆の反応が悪い。";
	
	//会話１１

	string text11_1 = "『犯人は・・・あなただったんですね。』\n僕はへｈｖ；あうｆｐん；んｐｙｇｍびおうｑ４\nありｇｊ：ぽおｈくぇｋ；ｌｋ；んｆｗくぉおｐ\nｍヴぃぺｑ＠ｊｌ；おｑ：ぬべｑｌ；。」ｐｑｌ\n１３．ｖｊｑｌ「、ｍｌｖｑ；ｌ」＝：くぇのｗ\nるｌ；りょうえｌおｖｋｌ；ｌｄｖめ；－｜￥ｑ\nｐ：え：ｖひｋｐｗｆういｊうぇ；：０７＾？ｇ\n：」＠・。、ふぉこｑ。ぷざえ、ｑ：ｋ＞；ｆｌ\nｌ；￥９ういｊおｐいｒｋ」おｇ：をえｃ３ｍｆ\nめ、＠ろいん；ｌｗふぃ・：あｑｘｒｔ：－ｌｋ\n";
	
	
	
	
	
	/// <summary>
	/// Runs once: empties both name labels, puts textfinal at x 2 (edit mode), starts the blink
	/// clock at the current time, and moves the cursor inset, the textvar slots and hanname to the
	/// positions that OnCompleteCallback1 restores later.
	/// </summary>
	void Start () {
		//テキスト初期化_ひらがな
		hantex="";
		hantexb.guiText.text = hantex;
		hantexw.guiText.text = hantex;
		
		//「」のX座標ずらし
		SetPosX(textfinal, 2);
		
		// The blink clock starts at load time, so the first flip of st comes on the first frame
		// after this instant.
		nexttime = Time.time;

		// x 600 matches no grid column the Circle handler tests, so Circle presses during the
		// dialogue append nothing.
		SetInsetX(hira, 600);

		SetPosX(textvar1, 1);
		SetPosX(textvar2, 1);
		SetPosX(textvar3, 1);
		SetPosX(textvar4, 1);
		SetPosX(textvar5, 1);
		SetPosX(textvar6, 1);
		SetPosX(textvar7, 1);
		SetPosX(textvar8, 1);
		SetPosX(hanname, 2);
	}

	/// <summary>
	/// Called every frame: first the music flags, then, behind the gate, blinking, typing, and
	/// input in the order cursor movement, Circle, Cross, Square, Circle+Cross. That order matters
	/// because a press handled earlier can change textfinal's x before a later check reads it.
	/// </summary>
	void Update () {

		// title.sound_on acts as a one-shot request: the audio starts once and the flag is cleared
		// so playback is not restarted every frame.
		if(title.sound_on == 1){
			audio.Play ();
			title.sound_on = 0;
		}

		// Each fade step is 0.01 per frame, so from volume 1 it reaches 0 after 100 frames, about
		// 1.7 s at 60 fps; the fade speed follows the frame rate.
		if(title.svol == 1 && audio.volume > 0) audio.volume = audio.volume - 0.01f;
		if(title.svol == 1 && textb.audio.volume > 0) textb.audio.volume = textb.audio.volume - 0.01f;
		if(vol == 1 && audio.volume > 0) audio.volume = audio.volume - 0.01f;

		// These values are read afresh each frame, so changes made on those components take effect
		// on the next Update.
		int bsw = lb.GetComponent<lbutton>().bsw;
		int sw = lb.GetComponent<lbutton>().sw;
		int ko = bugd.GetComponent<bugdenai_js>().ko;


		if(bsw==1 && ko == 0 && sw == 0){
//+++++++点滅
			//変色
			if(bo.guiTexture.color.a==0){


			// nexttime is advanced rather than reset to Time.time, so one late frame does not
			// shift the timing of later flips.
			if(Time.time>nexttime){
				st = !st;
				nexttime += interval3;
			}

			if (st == true)
			{
				// At count 6 the markers are left as they are for the whole of name entry.
				if (count != 6)
				{
					kaigyo.guiTexture.enabled = true;
					page.guiTexture.enabled = true;
				}
			}
			else if(st == false && count != 6)
			{
				kaigyo.guiTexture.enabled = false;
				page.guiTexture.enabled = false;
			}
			//かがやき２
			if(Time.time>nexttime){
				st = !st;
				nexttime += interval;
			}
			// Only the slot at index hantex.Length, the next empty position, follows st; with 8
			// kana entered no slot has that index and none blinks.
			if(st == true)
			{
				if(hantex.Length == 0)textvar1.guiTexture.enabled = true;
				if(hantex.Length == 1)textvar2.guiTexture.enabled = true;
				if(hantex.Length == 2)textvar3.guiTexture.enabled = true;
				if(hantex.Length == 3)textvar4.guiTexture.enabled = true;
				if(hantex.Length == 4)textvar5.guiTexture.enabled = true;
				if(hantex.Length == 5)textvar6.guiTexture.enabled = true;
				if(hantex.Length == 6)textvar7.guiTexture.enabled = true;
				if(hantex.Length == 7)textvar8.guiTexture.enabled = true;
			}
			else if(st == false)
			{
				if(hantex.Length == 0)textvar1.guiTexture.enabled = false;
				if(hantex.Length == 1)textvar2.guiTexture.enabled = false;
				if(hantex.Length == 2)textvar3.guiTexture.enabled = false;
				if(hantex.Length == 3)textvar4.guiTexture.enabled = false;
				if(hantex.Length == 4)textvar5.guiTexture.enabled = false;
				if(hantex.Length == 5)textvar6.guiTexture.enabled = false;
				if(hantex.Length == 6)textvar7.guiTexture.enabled = false;
				if(hantex.Length == 7)textvar8.guiTexture.enabled = false;
			}

			// The other seven slots are forced on every frame, so a slot that happened to be off
			// when a kana was added or deleted is turned back on. Example: slot 3 is off, a kana
			// makes Length 3, and the Length 3 block below enables slot 3 again.
			if(hantex.Length == 0){
				textvar2.guiTexture.enabled = true;
				textvar3.guiTexture.enabled = true;
				textvar4.guiTexture.enabled = true;
				textvar5.guiTexture.enabled = true;
				textvar6.guiTexture.enabled = true;
				textvar7.guiTexture.enabled = true;
				textvar8.guiTexture.enabled = true;

			}
			if(hantex.Length == 1){
				textvar1.guiTexture.enabled = true;
				textvar3.guiTexture.enabled = true;
				textvar4.guiTexture.enabled = true;
				textvar5.guiTexture.enabled = true;
				textvar6.guiTexture.enabled = true;
				textvar7.guiTexture.enabled = true;
				textvar8.guiTexture.enabled = true;
			}
			if(hantex.Length == 2){
				textvar2.guiTexture.enabled = true;
				textvar1.guiTexture.enabled = true;
				textvar4.guiTexture.enabled = true;
				textvar5.guiTexture.enabled = true;
				textvar6.guiTexture.enabled = true;
				textvar7.guiTexture.enabled = true;
				textvar8.guiTexture.enabled = true;
			}
			if(hantex.Length == 3){
				textvar2.guiTexture.enabled = true;
				textvar3.guiTexture.enabled = true;
				textvar1.guiTexture.enabled = true;
				textvar5.guiTexture.enabled = true;
				textvar6.guiTexture.enabled = true;
				textvar7.guiTexture.enabled = true;
				textvar8.guiTexture.enabled = true;
			}
			if(hantex.Length == 4){
				textvar2.guiTexture.enabled = true;
				textvar3.guiTexture.enabled = true;
				textvar4.guiTexture.enabled = true;
				textvar1.guiTexture.enabled = true;
				textvar6.guiTexture.enabled = true;
				textvar7.guiTexture.enabled = true;
				textvar8.guiTexture.enabled = true;
			}
			if(hantex.Length == 5){
				textvar2.guiTexture.enabled = true;
				textvar3.guiTexture.enabled = true;
				textvar4.guiTexture.enabled = true;
				textvar5.guiTexture.enabled = true;
				textvar1.guiTexture.enabled = true;
				textvar7.guiTexture.enabled = true;
				textvar8.guiTexture.enabled = true;
			}
			if(hantex.Length == 6){
				textvar2.guiTexture.enabled = true;
				textvar3.guiTexture.enabled = true;
				textvar4.guiTexture.enabled = true;
				textvar5.guiTexture.enabled = true;
				textvar6.guiTexture.enabled = true;
				textvar1.guiTexture.enabled = true;
				textvar8.guiTexture.enabled = true;
			}
			if(hantex.Length == 7){
				textvar2.guiTexture.enabled = true;
				textvar3.guiTexture.enabled = true;
				textvar4.guiTexture.enabled = true;
				textvar5.guiTexture.enabled = true;
				textvar6.guiTexture.enabled = true;
				textvar7.guiTexture.enabled = true;
				textvar1.guiTexture.enabled = true;
			}
			// With eight kana every slot is simply kept on.
			if(hantex.Length == 8){
				textvar2.guiTexture.enabled = true;
				textvar3.guiTexture.enabled = true;
				textvar4.guiTexture.enabled = true;
				textvar5.guiTexture.enabled = true;
				textvar6.guiTexture.enabled = true;
				textvar7.guiTexture.enabled = true;
				textvar1.guiTexture.enabled = true;
				textvar8.guiTexture.enabled = true;
			}
//+++++++点滅

			SumTime2 += Time.deltaTime;


			// One character per tick: when the accumulated time passes interval2, the page for the
			// current count gets its next character, then length advances and the timer restarts
			// at 0, dropping any leftover time.
			if(SumTime2 > interval2){
				//会話１
				if(count == 0)
				{
					// While length is below the page length one character is appended; on the tick
					// where length equals the length, the page is done, bf becomes 0 and a marker
					// is placed at the inset for this page's last line.
					if(text1_1.Length > length)display = display + text1_1.Substring(length, 1);
					else if(text1_1.Length == length)
					{
						// Example: for a 20-character page, ticks 0 to 19 add the characters and
						// tick 20 runs this branch; from tick 21 on, length is 21 or more and
						// neither branch runs.
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 393);
						SetInsetY(kaigyo, 374);
					}
				}
				if(count == 1)
				{
					if(text1_2.Length > length)display = display + text1_2.Substring(length, 1);
					else if(text1_2.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 420);
						SetInsetY(kaigyo, 333);
					}
				}
				if(count == 2)
				{
					if(text1_3.Length > length)display = display + text1_3.Substring(length, 1);
					else if(text1_3.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 468);
						SetInsetY(kaigyo, 170);
						SetPosX(hana, 1);
					}
				}
				// These settings are repeated on every tick of count 3; they write the same values
				// each time, so they take effect from the first tick.
				if(count == 3)
				{
					SetPosX(hana, 0);
					SetPosX(haya, 0);
					SetPosX(ona, 0);
					SetPosX(ju, 0);

					bug8_back.guiTexture.texture=back_2;

					if(text1_4.Length > length)display = display + text1_4.Substring(length, 1);
					else if(text1_4.Length == length)
					{
						bf = 0;
						SetPosX(page, 0);
						SetInsetX(page, 670);
						SetInsetY(page, 87);
					}
				}

				//会話２
				if(count == 4)
				{
					if(text2_1.Length > length)display = display + text2_1.Substring(length, 1);
					else if(text2_1.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 645);
						SetInsetY(kaigyo, 374);
					}
				}
				if(count == 5)
				{
					if(text2_2.Length > length)display = display + text2_2.Substring(length, 1);
					else if(text2_2.Length == length)
					{
						bf = 0;
						SetPosX(page, 0);
						SetInsetX(page, 370);
						SetInsetY(page, 250);
					}
				}
				//会話３
				if(count == 50)
				{
					// The 50s and the branch pages use if/else-if chains while the opening counts
					// use separate ifs; either way only one count matches per tick.
					if(text3_1.Length > length)display = display + text3_1.Substring(length, 1);
					else if(text3_1.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 720);
						SetInsetY(kaigyo, 415);
					}
				}
				else if(count == 51)
				{
					if(text3_2.Length > length)display = display + text3_2.Substring(length, 1);
					else if(text3_2.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 645);
						SetInsetY(kaigyo, 333);
					}
				}
				else if(count == 52)
				{
					// Like count 3, this runs on every tick of the page, moving bug8_back to x 2
					// and the four figures to x 1.
					SetPosX(bug8_back, 2);
					
					SetPosX(hana, 1);
					SetPosX(haya, 1);
					SetPosX(ona, 1);
					SetPosX(ju, 1);

					if(text3_3.Length > length)display = display + text3_3.Substring(length, 1);
					else if(text3_3.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 750);
						SetInsetY(kaigyo, 128);
					}
				}
				else if(count == 53)
				{
					// The last closing page places no marker; the next Circle after it moves count
					// to 54.
					if(text3_4.Length > length)display = display + text3_4.Substring(length, 1);
					else if(text3_4.Length == length)
					{
						bf=0;
					}
				}
				//会話４
				if(count == 10)
				{
					// First page of the branch for the first name listed in the commit code below;
					// the text4 pages run to count 14 and then join the closing pages.
					if(text4_1.Length > length)display = display + text4_1.Substring(length, 1);
					else if(text4_1.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 593);
						SetInsetY(kaigyo, 415);
					}
				}
				else if(count == 11)
				{
					if(text4_2.Length > length)display = display + text4_2.Substring(length, 1);
					else if(text4_2.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 542);
						SetInsetY(kaigyo, 333);
					}
				}
				else if(count == 12)
				{
					if(text4_3.Length > length)display = display + text4_3.Substring(length, 1);
					else if(text4_3.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 420);
						SetInsetY(kaigyo, 250);
					}
				}
				else if(count == 13)
				{
					if(text4_4.Length > length)display = display + text4_4.Substring(length, 1);
					else if(text4_4.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 645);
						SetInsetY(kaigyo, 170);
					}
				}
				else if(count == 14)
				{
					if(text4_5.Length > length)display = display + text4_5.Substring(length, 1);
					else if(text4_5.Length == length)
					{
						bf = 0;
						SetPosX(page, 0);
						SetInsetX(page, 750);
						SetInsetY(page, 46);
					}
				}
				//会話５
				if(count == 15)
				{
					if(text5_1.Length > length)display = display + text5_1.Substring(length, 1);
					else if(text5_1.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 620);
						SetInsetY(kaigyo, 415);
					}
				}
				else if(count == 16)
				{
					if(text5_2.Length > length)display = display + text5_2.Substring(length, 1);
					else if(text5_2.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 750);
						SetInsetY(kaigyo, 250);
					}
				}
				else if(count == 17)
				{
					if(text5_3.Length > length)display = display + text5_3.Substring(length, 1);
					else if(text5_3.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 695);
						SetInsetY(kaigyo, 168);
					}
				}
				else if(count == 18)
				{
					if(text5_4.Length > length)display = display + text5_4.Substring(length, 1);
					else if(text5_4.Length == length)
					{
						bf = 0;
						SetPosX(page, 0);
						SetInsetX(page, 420);
						SetInsetY(page, 46);
					}
				}

				//会話６
				if(count == 19)
				{
					if(text6_1.Length > length)display = display + text6_1.Substring(length, 1);
					else if(text6_1.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 720);
						SetInsetY(kaigyo, 374);
					}
				}
				else if(count == 20)
				{
					if(text6_2.Length > length)display = display + text6_2.Substring(length, 1);
					else if(text6_2.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 750);
						SetInsetY(kaigyo, 250);
					}
				}
				else if(count == 21)
				{
					if(text6_3.Length > length)display = display + text6_3.Substring(length, 1);
					else if(text6_3.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 393);
						SetInsetY(kaigyo, 128);
					}
				}
				else if(count == 22)
				{
					if(text6_4.Length > length)display = display + text6_4.Substring(length, 1);
					else if(text6_4.Length == length)
					{
						bf = 0;
						SetPosX(page, 0);
						SetInsetX(page, 720);
						SetInsetY(page, 46);
					}
				}

				//会話７
				if(count == 23)
				{
					if(text7_1.Length > length)display = display + text7_1.Substring(length, 1);
					else if(text7_1.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 720);
						SetInsetY(kaigyo, 374);
					}
				}
				else if(count == 24)
				{
					if(text7_2.Length > length)display = display + text7_2.Substring(length, 1);
					else if(text7_2.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 670);
						SetInsetY(kaigyo, 250);
					}
				}
				else if(count == 25)
				{
					if(text7_3.Length > length)display = display + text7_3.Substring(length, 1);
					else if(text7_3.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 393);
						SetInsetY(kaigyo, 128);
					}
				}
				else if(count == 26)
				{
					if(text7_4.Length > length)display = display + text7_4.Substring(length, 1);
					else if(text7_4.Length == length)
					{
						bf = 0;
						SetPosX(page, 0);
						SetInsetX(page, 720);
						SetInsetY(page, 46);
					}
				}
				
				//会話８
				if(count == 27)
				{
					if(text8_1.Length > length)display = display + text8_1.Substring(length, 1);
					else if(text8_1.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 720);
						SetInsetY(kaigyo, 374);
					}
				}
				else if(count == 28)
				{
					if(text8_2.Length > length)display = display + text8_2.Substring(length, 1);
					else if(text8_2.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 750);
						SetInsetY(kaigyo, 250);
					}
				}
				else if(count == 29)
				{
					if(text8_3.Length > length)display = display + text8_3.Substring(length, 1);
					else if(text8_3.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 393);
						SetInsetY(kaigyo, 128);
					}
				}
				else if(count == 30)
				{
					if(text8_4.Length > length)display = display + text8_4.Substring(length, 1);
					else if(text8_4.Length == length)
					{
						bf = 0;
						SetPosX(page, 0);
						SetInsetX(page, 720);
						SetInsetY(page, 46);
					}
				}
				
				//会話９
				if(count == 31)
				{
					if(text9_1.Length > length)display = display + text9_1.Substring(length, 1);
					else if(text9_1.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 695);
						SetInsetY(kaigyo, 374);
					}
				}
				else if(count == 32)
				{
					if(text9_2.Length > length)display = display + text9_2.Substring(length, 1);
					else if(text9_2.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 720);
						SetInsetY(kaigyo, 250);
					}
				}
				else if(count == 33)
				{
					if(text9_3.Length > length)display = display + text9_3.Substring(length, 1);
					else if(text9_3.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 370);
						SetInsetY(kaigyo, 128);
					}
				}
				else if(count == 34)
				{
					if(text9_4.Length > length)display = display + text9_4.Substring(length, 1);
					else if(text9_4.Length == length)
					{
						bf = 0;
						SetPosX(page, 0);
						SetInsetX(page, 720);
						SetInsetY(page, 46);
					}
				}

				//会話１０
				if(count == 35)
				{
					if(text10_1.Length > length)display = display + text10_1.Substring(length, 1);
					else if(text10_1.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 670);
						SetInsetY(kaigyo, 374);
					}
				}
				else if(count == 36)
				{
					if(text10_2.Length > length)display = display + text10_2.Substring(length, 1);
					else if(text10_2.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 492);
						SetInsetY(kaigyo, 291);
					}
				}
				else if(count == 37)
				{
					if(text10_3.Length > length)display = display + text10_3.Substring(length, 1);
					else if(text10_3.Length == length)
					{
						bf = 0;
						SetPosX(kaigyo, 0);
						SetInsetX(kaigyo, 468);
						SetInsetY(kaigyo, 170);
					}
				}
				else if(count == 38)
				{
					if(text10_4.Length > length)display = display + text10_4.Substring(length, 1);
					else if(text10_4.Length == length)
					{
						bf = 0;
						SetPosX(page, 0);
						SetInsetX(page, 720);
						SetInsetY(page, 46);
					}
				}

				//会話１１
				if(count == 39)
				{
					// Page for an empty committed name; it places no marker, and the Circle after
					// it moves count to 40.
					if(text11_1.Length > length)display = display + text11_1.Substring(length, 1);
					else if(text11_1.Length == length)
					{
						bf = 0;
					}
				}


				// length advances even past the page end, which keeps the end-of-page branch from
				// running again on later ticks.
				length++;
				SumTime2 = 0;
			}

			// Both text objects are given display every frame, even on frames where no character
			// was added.
			guiText.text = display;
			textb.guiText.text = display;



				// Cursor and yes/no movement are read only at count 6; the Circle and Cross
				// handlers further down are read at every count.
				if(count == 6)
				{
					if(Input.GetButtonDown("Dleft"))
					{
						// textfinal's x is the mode flag: 0.5 means the bracketed name is shown
						// and left/right toggle the yes/no cursor, 2 means editing and left/right
						// move the kana cursor.
						if(textfinal.transform.position.x == 0.5f)
						{
							// Left and right both swap the two positions 3 and -125, so the
							// direction pressed does not matter in confirm mode.
							if(textfinal_kasoru.guiTexture.pixelInset.x == -125)
							{
								//「」消す
								SetInsetX(textfinal_kasoru, 3);
								//決定音
								hira.audio.Play ();
							}
							else if(textfinal_kasoru.guiTexture.pixelInset.x == 3)
							{
								//「」出す
								SetInsetX(textfinal_kasoru, -125);
								//決定音
								hira.audio.Play ();
							}
						}
						else if(textfinal.transform.position.x == 2)
						{
							// Grid columns are x 0, 39, 78, 117 and 156, then 234 to 390 in steps
							// of 39; this jump passes over 195, which lies between the two blocks.
							if(hira.guiTexture.pixelInset.x == 234)
							{
								//「か」へ移動
								SetInsetX(hira, 156);
								//移動音
								hira.audio.Play ();
							}
							else if(hira.guiTexture.pixelInset.x == 0 && hira.guiTexture.pixelInset.y != -259)
							{
								//「い」から左へいくと消える仕様
								SetInsetX(hira, 390);
								//移動音
								hira.audio.Play ();
							}
							else if(hira.guiTexture.pixelInset.x == 0 && hira.guiTexture.pixelInset.y == -259)
							{
								//「ぽ」へ移動
								SetInsetX(hira, 440);
								// On the bottom row (y -259) the left edge leads to the confirm
								// key at x 440 instead of wrapping to 390; width 72 fits that key,
								// and width 42 is restored when the cursor leaves it.
								SetInsetWidth(hira, 72);
								//移動音
								hira.audio.Play ();
							}
							else if(hira.guiTexture.pixelInset.x == 440 && hira.guiTexture.pixelInset.y == -259)
							{
								//「を」へ移動
								SetInsetX(hira, 390);
								SetInsetWidth(hira, 42);
								//移動音
								hira.audio.Play ();
							}
							else
							{
								//カーソル左移動
								SetInsetX(hira, hira.guiTexture.pixelInset.x - 39);
								//移動音
								hira.audio.Play ();
							}
						}
					}

					// Same moves mirrored: 156 goes to 234, 390 wraps to 0 except on the bottom
					// row, where it goes to 440, and from 440 the cursor wraps to x 0.
					if(Input.GetButtonDown("Dright"))
					{
						if(textfinal.transform.position.x == 0.5f)
						{
							if(textfinal_kasoru.guiTexture.pixelInset.x == -125)
							{
								//「」消す
								SetInsetX(textfinal_kasoru, 3);
								//決定音
								hira.audio.Play ();
							}
							else if(textfinal_kasoru.guiTexture.pixelInset.x == 3)
							{
								//「」出す
								SetInsetX(textfinal_kasoru, -125);
								//決定音
								hira.audio.Play ();
							}
						}
						else if(textfinal.transform.position.x == 2)
						{

							if(hira.guiTexture.pixelInset.x == 156)
							{
								//「う」へ移動
								SetInsetX(hira, 234);
								//移動音
								hira.audio.Play ();
							}
							else if(hira.guiTexture.pixelInset.x == 390 && hira.guiTexture.pixelInset.y != -259)
							{
								//「を」から右へいけば消える
								SetInsetX(hira, 0);
								//移動音
								hira.audio.Play ();
							}
							else if(hira.guiTexture.pixelInset.x == 390 && hira.guiTexture.pixelInset.y == -259)
							{
								//「わ」へ移動
								SetInsetX(hira, 440);
								SetInsetWidth(hira, 72);
								//移動音
								hira.audio.Play ();
							}
							else if(hira.guiTexture.pixelInset.x == 440 && hira.guiTexture.pixelInset.y == -259)
							{
								//「ぽ」へ移動
								SetInsetX(hira, 0);
								SetInsetWidth(hira, 42);
								//移動音
								hira.audio.Play ();
							}
							else
							{
								//カーソル右移動
								SetInsetX(hira, hira.guiTexture.pixelInset.x + 39);
								//移動音
								hira.audio.Play ();
							}
						}
					}
					

					// Same moves as the d-pad, but the stick counts only beyond -0.9 and only
					// while lsl is 0; setting lsl to 1 makes a held stick move the cursor once per
					// push instead of every frame.
					if(Input.GetAxis("Left Stick Horizontal") < -0.9f && lsl == 0)
					{
						if(textfinal.transform.position.x == 0.5f)
						{
							if(textfinal_kasoru.guiTexture.pixelInset.x == -125)
							{
								//「」消す
								SetInsetX(textfinal_kasoru, 3);
								//決定音
								hira.audio.Play ();
								//↑途中で左スティックが直ったら
								lsl = 1;
							}
							else if(textfinal_kasoru.guiTexture.pixelInset.x == 3)
							{
								//「」出す
								SetInsetX(textfinal_kasoru, -125);
								//決定音
								hira.audio.Play ();
								//↑途中で左スティックが直ったら
								lsl = 1;
							}
						}
						else if(textfinal.transform.position.x == 2)
						{
							if(hira.guiTexture.pixelInset.x == 234)
							{
								//「か」へ移動
								SetInsetX(hira, 156);
								//移動音
								hira.audio.Play ();
								//↑になると移動しないようにする理由はif文の説明参照
								lsl = 1;
							}
							else if(hira.guiTexture.pixelInset.x == 0 && hira.guiTexture.pixelInset.y != -259)
							{
								//「い」から左へいくと消える仕様
								SetInsetX(hira, 390);
								//移動音
								hira.audio.Play ();
								//↑になると移動しないようにする理由はif文の説明参照
								lsl = 1;
							}
							else if(hira.guiTexture.pixelInset.x == 0 && hira.guiTexture.pixelInset.y == -259)
							{
								//「ぽ」へ移動
								SetInsetX(hira, 440);
								SetInsetWidth(hira, 72);
								//移動音
								hira.audio.Play ();
								//↑になると移動しないようにする理由はif文の説明参照
								lsl = 1;
							}
							else if(hira.guiTexture.pixelInset.x == 440 && hira.guiTexture.pixelInset.y == -259)
							{
								//「を」へ移動
								SetInsetX(hira, 390);
								SetInsetWidth(hira, 42);
								//移動音
								hira.audio.Play ();
								//↑になると移動しないようにする理由はif文の説明参照
								lsl = 1;
							}
							else
							{
								//カーソル左移動
								SetInsetX(hira, hira.guiTexture.pixelInset.x - 39);
								//移動音
								hira.audio.Play ();
								//↑になると移動しないようにする理由はif文の説明参照
								lsl = 1;
							}
						}
					}

					// Right-stick counterpart of the block above, latched through lsr.
					if(Input.GetAxis("Left Stick Horizontal") > 0.9f && lsr == 0)
					{
						if(textfinal.transform.position.x == 0.5f)
						{
							if(textfinal_kasoru.guiTexture.pixelInset.x == -125)
							{
								//「」消す
								SetInsetX(textfinal_kasoru, 3);
								//決定音
								hira.audio.Play ();
								//↑途中で左スティックが直ったら
								lsr = 1;
							}
							else if(textfinal_kasoru.guiTexture.pixelInset.x == 3)
							{
								//「」出す
								SetInsetX(textfinal_kasoru, -125);
								//決定音
								hira.audio.Play ();
								//↑途中で左スティックが直ったら
								lsr = 1;
							}
						}
						else if(textfinal.transform.position.x == 2)
						{
							if(hira.guiTexture.pixelInset.x == 156)
							{
								//「う」へ移動
								SetInsetX(hira, 234);
								//移動音
								hira.audio.Play ();
								//↑になると移動しないようにする理由はif文の説明参照
								lsr = 1;
							}
							else if(hira.guiTexture.pixelInset.x == 390 && hira.guiTexture.pixelInset.y != -259)
							{
								//「を」から右へいけば消える
								SetInsetX(hira, 0);
								//移動音
								hira.audio.Play ();
								//↑になると移動しないようにする理由はif文の説明参照
								lsr = 1;
							}
							else if(hira.guiTexture.pixelInset.x == 390 && hira.guiTexture.pixelInset.y == -259)
							{
								//「わ」へ移動
								SetInsetX(hira, 440);
								SetInsetWidth(hira, 72);
								//移動音
								hira.audio.Play ();
								//↑になると移動しないようにする理由はif文の説明参照
								lsr = 1;
							}
							else if(hira.guiTexture.pixelInset.x == 440 && hira.guiTexture.pixelInset.y == -259)
							{
								//「ぽ」へ移動
								SetInsetX(hira, 0);
								SetInsetWidth(hira, 42);
								//移動音
								hira.audio.Play ();
								//↑になると移動しないようにする理由はif文の説明参照
								lsr = 1;
							}
							else
							{
								//カーソル右移動
								SetInsetX(hira, hira.guiTexture.pixelInset.x + 39);
								//移動音
								hira.audio.Play ();
								//↑になると移動しないようにする理由はif文の説明参照
								lsr = 1;
							}
						}
					}

					// Rows run from y 0 down to -259 in steps of 37, eight in all; up from the top
					// row wraps to the bottom. Vertical moves are blocked on the confirm key at x
					// 440, so the cursor is always on the bottom row there.
					if(Input.GetButtonDown("Dup"))
					{
						if(hira.guiTexture.pixelInset.x != 440)
						{
							if(hira.guiTexture.pixelInset.y == 0)
							{
								SetInsetY(hira, -259);
							}
							else
							{
								SetInsetY(hira, hira.guiTexture.pixelInset.y + 37);
							}
							//移動音
							hira.audio.Play ();
						}
					}

					// Down from the bottom row wraps to y 0; otherwise the cursor drops 37 pixels.
					if(Input.GetButtonDown("Ddown"))
					{
						if(hira.guiTexture.pixelInset.x != 440)
						{
							if(hira.guiTexture.pixelInset.y == -259)
							{
								SetInsetY(hira, 0);
							}
							else
							{
								SetInsetY(hira, hira.guiTexture.pixelInset.y - 37);
							}
							//移動音
							hira.audio.Play ();
						}
					}
					
					// A stick value below -0.9 moves the cursor up like Dup, so the axis sign is
					// opposite to the change in pixel y.
					if(Input.GetAxis("Left Stick Vertical") < -0.9f && lsu == 0)
					{
						if(hira.guiTexture.pixelInset.x != 440)
						{
							if(hira.guiTexture.pixelInset.y == 0)
							{
								SetInsetY(hira, -259);
								//移動音
								hira.audio.Play ();
								// The latch is set in both cases, so one push moves exactly one
								// row.
								lsu = 1;
							}
							else
							{
								SetInsetY(hira, hira.guiTexture.pixelInset.y + 37);
								//移動音
								hira.audio.Play ();
								lsu = 1;
							}
						}
					}
					
					if(Input.GetAxis("Left Stick Vertical") > 0.9f && lsd == 0)
					{
						if(hira.guiTexture.pixelInset.x != 440)
						{
							if(hira.guiTexture.pixelInset.y == -259)
							{
								SetInsetY(hira, 0);
								//移動音
								hira.audio.Play ();
								lsd = 1;
							}
							else
							{
								SetInsetY(hira, hira.guiTexture.pixelInset.y - 37);
								//移動音
								hira.audio.Play ();
								lsd = 1;
							}
						}
					}
					// A latch clears only when its axis reads exactly 0, so the stick must come
					// back to rest before it can move again in that direction.
					if(Input.GetAxis("Left Stick Vertical") == 0)lsu =0;
					if(Input.GetAxis("Left Stick Vertical") == 0)lsd =0;
					if(Input.GetAxis("Left Stick Horizontal") == 0)lsl =0;
					if(Input.GetAxis("Left Stick Horizontal") == 0)lsr =0;
				}
				
				
				//文字決定入力（○ボタン）
				if(Input.GetButtonDown("Circle"))
				{
					// In edit mode the cursor's pixelInset is compared with each grid cell; the
					// matching cell appends its kana while fewer than 8 are entered. The checks
					// are separate ifs, but at most one can match a given x and y.
					if(textfinal.transform.position.x == 2)
					{
						// Example: Circle with the cursor at x 78, y -37 matches only the third
						// check in the y -37 group and appends that cell's kana.
						if(hira.guiTexture.pixelInset.x == 0)
						{
							if(hira.guiTexture.pixelInset.y == 0)
							{
								// The limit of 8 matches the eight textvar slots; a press with
								// eight kana already entered adds nothing.
								if(hantex.Length < 8)
								{
									//あ←２
									hantex = hantex + "あ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									// Both labels are always given the same string.
									hantexb.guiText.text = hantex;
								}                          
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 39)
						{
							if(hira.guiTexture.pixelInset.y == 0)
							{
								if(hantex.Length < 8)
								{
									//い←３
									hantex = hantex + "い";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 78)
						{
							if(hira.guiTexture.pixelInset.y == 0)
							{
								if(hantex.Length < 8)
								{
									//う←４
									hantex = hantex + "う";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 117)
						{
							if(hira.guiTexture.pixelInset.y == 0)
							{
								if(hantex.Length < 8)
								{
									//え←５
									hantex = hantex + "え";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 156)
						{
							if(hira.guiTexture.pixelInset.y == 0)
							{
								if(hantex.Length < 8)
								{
									//お←６
									hantex = hantex + "お";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 234)
						{
							if(hira.guiTexture.pixelInset.y == 0)
							{
								if(hantex.Length < 8)
								{
									//ら←７
									hantex = hantex + "ら";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 273)
						{
							if(hira.guiTexture.pixelInset.y == 0)
							{
								if(hantex.Length < 8)
								{
									//り←８
									hantex = hantex + "り";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 312)
						{
							if(hira.guiTexture.pixelInset.y == 0)
							{
								if(hantex.Length < 8)
								{
									//る←９
									hantex = hantex + "る";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 351)
						{
							if(hira.guiTexture.pixelInset.y == 0)
							{
								if(hantex.Length < 8)
								{
									//れ←９
									hantex = hantex + "れ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 390)
						{
							if(hira.guiTexture.pixelInset.y == 0)
							{
								if(hantex.Length < 8)
								{
									//ろ←９
									hantex = hantex + "ろ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						// Second row, y -37: the same ten columns, 37 pixels below the top row.
						if(hira.guiTexture.pixelInset.x == 0)
						{
							if(hira.guiTexture.pixelInset.y == -37)
							{
								if(hantex.Length < 8)
								{
									//か←９
									hantex = hantex + "か";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 39)
						{
							if(hira.guiTexture.pixelInset.y == -37)
							{
								if(hantex.Length < 8)
								{
									//き←９
									hantex = hantex + "き";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 78)
						{
							if(hira.guiTexture.pixelInset.y == -37)
							{
								if(hantex.Length < 8)
								{
									//く←９
									hantex = hantex + "く";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 117)
						{
							if(hira.guiTexture.pixelInset.y == -37)
							{
								if(hantex.Length < 8)
								{
									//け←９
									hantex = hantex + "け";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 156)
						{
							if(hira.guiTexture.pixelInset.y == -37)
							{
								if(hantex.Length < 8)
								{
									//こ←９
									hantex = hantex + "こ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 234)
						{
							if(hira.guiTexture.pixelInset.y == -37)
							{
								if(hantex.Length < 8)
								{
									//ぁ
									hantex = hantex + "ぁ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 273)
						{
							if(hira.guiTexture.pixelInset.y == -37)
							{
								if(hantex.Length < 8)
								{
									//ぃ
									hantex = hantex + "ぃ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 312)
						{
							if(hira.guiTexture.pixelInset.y == -37)
							{
								if(hantex.Length < 8)
								{
									//ぅ
									hantex = hantex + "ぅ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 351)
						{
							if(hira.guiTexture.pixelInset.y == -37)
							{
								if(hantex.Length < 8)
								{
									//ぇ
									hantex = hantex + "ぇ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 390)
						{
							if(hira.guiTexture.pixelInset.y == -37)
							{
								if(hantex.Length < 8)
								{
									//ぉ
									hantex = hantex + "ぉ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						// Third row, y -74.
						if(hira.guiTexture.pixelInset.x == 0)
						{
							if(hira.guiTexture.pixelInset.y == -74)
							{
								if(hantex.Length < 8)
								{
									//さ←９
									hantex = hantex + "さ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 39)
						{
							if(hira.guiTexture.pixelInset.y == -74)
							{
								if(hantex.Length < 8)
								{
									//し←９
									hantex = hantex + "し";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 78)
						{
							if(hira.guiTexture.pixelInset.y == -74)
							{
								if(hantex.Length < 8)
								{
									//す←９
									hantex = hantex + "す";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 117)
						{
							if(hira.guiTexture.pixelInset.y == -74)
							{
								if(hantex.Length < 8)
								{
									//せ←９
									hantex = hantex + "せ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 156)
						{
							if(hira.guiTexture.pixelInset.y == -74)
							{
								if(hantex.Length < 8)
								{
									//そ←９
									hantex = hantex + "そ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 234)
						{
							if(hira.guiTexture.pixelInset.y == -74)
							{
								if(hantex.Length < 8)
								{
									//ゃ
									hantex = hantex + "ゃ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 273)
						{
							if(hira.guiTexture.pixelInset.y == -74)
							{
								if(hantex.Length < 8)
								{
									//ゅ
									hantex = hantex + "ゅ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 312)
						{
							if(hira.guiTexture.pixelInset.y == -74)
							{
								if(hantex.Length < 8)
								{
									//ょ
									hantex = hantex + "ょ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 351)
						{
							if(hira.guiTexture.pixelInset.y == -74)
							{
								if(hantex.Length < 8)
								{
									//っ
									hantex = hantex + "っ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 390)
						{
							if(hira.guiTexture.pixelInset.y == -74)
							{
								if(hantex.Length < 8)
								{
									//ー
									hantex = hantex + "ー";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						// Fourth row, y -111; the values are exact multiples of 37 because Dup and
						// Ddown only ever add or subtract 37.
						if(hira.guiTexture.pixelInset.x == 0)
						{
							if(hira.guiTexture.pixelInset.y == -111)
							{
								if(hantex.Length < 8)
								{
									//た
									hantex = hantex + "た";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 39)
						{
							if(hira.guiTexture.pixelInset.y == -111)
							{
								if(hantex.Length < 8)
								{
									//ち←９
									hantex = hantex + "ち";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 78)
						{
							if(hira.guiTexture.pixelInset.y == -111)
							{
								if(hantex.Length < 8)
								{
									//つ←９
									hantex = hantex + "つ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 117)
						{
							if(hira.guiTexture.pixelInset.y == -111)
							{
								if(hantex.Length < 8)
								{
									//て←９
									hantex = hantex + "て";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 156)
						{
							if(hira.guiTexture.pixelInset.y == -111)
							{
								if(hantex.Length < 8)
								{
									//と←９
									hantex = hantex + "と";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 234)
						{
							if(hira.guiTexture.pixelInset.y == -111)
							{
								if(hantex.Length < 8)
								{
									//が←９
									hantex = hantex + "が";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 273)
						{
							if(hira.guiTexture.pixelInset.y == -111)
							{
								if(hantex.Length < 8)
								{
									//ぎ←９
									hantex = hantex + "ぎ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 312)
						{
							if(hira.guiTexture.pixelInset.y == -111)
							{
								if(hantex.Length < 8)
								{
									//ぐ←９
									hantex = hantex + "ぐ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 351)
						{
							if(hira.guiTexture.pixelInset.y == -111)
							{
								if(hantex.Length < 8)
								{
									//げ←９
									hantex = hantex + "げ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 390)
						{
							if(hira.guiTexture.pixelInset.y == -111)
							{
								if(hantex.Length < 8)
								{
									//ご←９
									hantex = hantex + "ご";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						// Fifth row, y -148.
						if(hira.guiTexture.pixelInset.x == 0)
						{
							if(hira.guiTexture.pixelInset.y == -148)
							{
								if(hantex.Length < 8)
								{
									//な
									hantex = hantex + "な";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 39)
						{
							if(hira.guiTexture.pixelInset.y == -148)
							{
								if(hantex.Length < 8)
								{
									//に←９
									hantex = hantex + "に";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 78)
						{
							if(hira.guiTexture.pixelInset.y == -148)
							{
								if(hantex.Length < 8)
								{
									//ぬ←９
									hantex = hantex + "ぬ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 117)
						{
							if(hira.guiTexture.pixelInset.y == -148)
							{
								if(hantex.Length < 8)
								{
									//ね←９
									hantex = hantex + "ね";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 156)
						{
							if(hira.guiTexture.pixelInset.y == -148)
							{
								if(hantex.Length < 8)
								{
									//の←９
									hantex = hantex + "の";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 234)
						{
							if(hira.guiTexture.pixelInset.y == -148)
							{
								if(hantex.Length < 8)
								{
									//ざ←９
									hantex = hantex + "ざ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 273)
						{
							if(hira.guiTexture.pixelInset.y == -148)
							{
								if(hantex.Length < 8)
								{
									//じ←９
									hantex = hantex + "じ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 312)
						{
							if(hira.guiTexture.pixelInset.y == -148)
							{
								if(hantex.Length < 8)
								{
									//ず←９
									hantex = hantex + "ず";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 351)
						{
							if(hira.guiTexture.pixelInset.y == -148)
							{
								if(hantex.Length < 8)
								{
									//ぜ←９
									hantex = hantex + "ぜ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 390)
						{
							if(hira.guiTexture.pixelInset.y == -148)
							{
								if(hantex.Length < 8)
								{
									//ぞ←９
									hantex = hantex + "ぞ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						// Sixth row, y -185.
						if(hira.guiTexture.pixelInset.x == 0)
						{
							if(hira.guiTexture.pixelInset.y == -185)
							{
								if(hantex.Length < 8)
								{
									//は
									hantex = hantex + "は";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 39)
						{
							if(hira.guiTexture.pixelInset.y == -185)
							{
								if(hantex.Length < 8)
								{
									//ひ←９
									hantex = hantex + "ひ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 78)
						{
							if(hira.guiTexture.pixelInset.y == -185)
							{
								if(hantex.Length < 8)
								{
									//ふ←９
									hantex = hantex + "ふ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 117)
						{
							if(hira.guiTexture.pixelInset.y == -185)
							{
								if(hantex.Length < 8)
								{
									//へ←９
									hantex = hantex + "へ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 156)
						{
							if(hira.guiTexture.pixelInset.y == -185)
							{
								if(hantex.Length < 8)
								{
									//ほ←９
									hantex = hantex + "ほ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 234)
						{
							if(hira.guiTexture.pixelInset.y == -185)
							{
								if(hantex.Length < 8)
								{
									//だ←９
									hantex = hantex + "だ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 273)
						{
							if(hira.guiTexture.pixelInset.y == -185)
							{
								if(hantex.Length < 8)
								{
									//ぢ←９
									hantex = hantex + "ぢ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 312)
						{
							if(hira.guiTexture.pixelInset.y == -185)
							{
								if(hantex.Length < 8)
								{
									//づ←９
									hantex = hantex + "づ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 351)
						{
							if(hira.guiTexture.pixelInset.y == -185)
							{
								if(hantex.Length < 8)
								{
									//で←９
									hantex = hantex + "で";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 390)
						{
							if(hira.guiTexture.pixelInset.y == -185)
							{
								if(hantex.Length < 8)
								{
									//ど←９
									hantex = hantex + "ど";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						// Seventh row, y -222.
						if(hira.guiTexture.pixelInset.x == 0)
						{
							if(hira.guiTexture.pixelInset.y == -222)
							{
								if(hantex.Length < 8)
								{
									//ま
									hantex = hantex + "ま";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 39)
						{
							if(hira.guiTexture.pixelInset.y == -222)
							{
								if(hantex.Length < 8)
								{
									//み←９
									hantex = hantex + "み";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 78)
						{
							if(hira.guiTexture.pixelInset.y == -222)
							{
								if(hantex.Length < 8)
								{
									//む←９
									hantex = hantex + "む";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 117)
						{
							if(hira.guiTexture.pixelInset.y == -222)
							{
								if(hantex.Length < 8)
								{
									//め←９
									hantex = hantex + "め";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 156)
						{
							if(hira.guiTexture.pixelInset.y == -222)
							{
								if(hantex.Length < 8)
								{
									//も←９
									hantex = hantex + "も";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 234)
						{
							if(hira.guiTexture.pixelInset.y == -222)
							{
								if(hantex.Length < 8)
								{
									//ば←９
									hantex = hantex + "ば";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 273)
						{
							if(hira.guiTexture.pixelInset.y == -222)
							{
								if(hantex.Length < 8)
								{
									//び←９
									hantex = hantex + "び";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 312)
						{
							if(hira.guiTexture.pixelInset.y == -222)
							{
								if(hantex.Length < 8)
								{
									//ぶ←９
									hantex = hantex + "ぶ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 351)
						{
							if(hira.guiTexture.pixelInset.y == -222)
							{
								if(hantex.Length < 8)
								{
									//べ←９
									hantex = hantex + "べ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 390)
						{
							if(hira.guiTexture.pixelInset.y == -222)
							{
								if(hantex.Length < 8)
								{
									//ぼ←９
									hantex = hantex + "ぼ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						// Bottom row, y -259: kana cells run from x 0 to 390, and x 440 on this
						// row is the confirm key handled below; only left/right on this row can
						// reach it.
						if(hira.guiTexture.pixelInset.x == 0)
						{
							if(hira.guiTexture.pixelInset.y == -259)
							{
								if(hantex.Length < 8)
								{
									//や
									hantex = hantex + "や";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 39)
						{
							if(hira.guiTexture.pixelInset.y == -259)
							{
								if(hantex.Length < 8)
								{
									//ゆ←９
									hantex = hantex + "ゆ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 78)
						{
							if(hira.guiTexture.pixelInset.y == -259)
							{
								if(hantex.Length < 8)
								{
									//よ←９
									hantex = hantex + "よ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 117)
						{
							if(hira.guiTexture.pixelInset.y == -259)
							{
								if(hantex.Length < 8)
								{
									//わ←９
									hantex = hantex + "わ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 156)
						{
							if(hira.guiTexture.pixelInset.y == -259)
							{
								if(hantex.Length < 8)
								{
									//ん←９
									hantex = hantex + "ん";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 234)
						{
							if(hira.guiTexture.pixelInset.y == -259)
							{
								if(hantex.Length < 8)
								{
									//ぱ←９
									hantex = hantex + "ぱ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 273)
						{
							if(hira.guiTexture.pixelInset.y == -259)
							{
								if(hantex.Length < 8)
								{
									//ぴ←９
									hantex = hantex + "ぴ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 312)
						{
							if(hira.guiTexture.pixelInset.y == -259)
							{
								if(hantex.Length < 8)
								{
									//ぷ←９
									hantex = hantex + "ぷ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 351)
						{
							if(hira.guiTexture.pixelInset.y == -259)
							{
								if(hantex.Length < 8)
								{
									//ぺ←９
									hantex = hantex + "ぺ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						if(hira.guiTexture.pixelInset.x == 390)
						{
							if(hira.guiTexture.pixelInset.y == -259)
							{
								if(hantex.Length < 8)
								{
									//ぽ←９
									hantex = hantex + "ぽ";
									//表示テキスト
									hantexw.guiText.text = hantex;
									hantexb.guiText.text = hantex;
								}
							}
						}
						
						// Confirm key: with at least one kana it shows the bracketed name and
						// switches textfinal to x 0.5 with the yes/no cursor at 3, so an immediate
						// second Circle returns to editing rather than committing.
						if(hira.guiTexture.pixelInset.x == 440)
						{
							if(hira.guiTexture.pixelInset.y == -259)
							{
								// An empty name is refused with a sound and the screen stays in
								// edit mode.
								if(hantex.Length > 0)
								{
									//「」つける
									textfinal_text.guiText.text = "「" +  hantex + "」";
									
									SetPosX(textfinal, 0.5f);
									SetInsetX(textfinal_kasoru, 3);
								}
								else if(hantex.Length == 0)
								{
									//ブブー音
									hantexb.audio.Play ();
								}
							}
						}
						//決定音
						if(hantex.Length > 0 && hantex.Length <= 8){
							// Plays on every edit-mode Circle while the name is non-empty,
							// including a press that added nothing because eight kana were already
							// entered.
							bug8_back.audio.Play ();
						}
					}
					else
					{
						// This is the else of the edit-mode test, so the Circle press that
						// switched into confirm mode is not seen here in the same frame.
						if(textfinal.transform.position.x == 0.5f)
						{
							if(textfinal_kasoru.guiTexture.pixelInset.x == 3)
							{
								//決定音
								bug8_back.audio.Play ();
								//x=2に戻す
								SetPosX(textfinal, 2);
							}
							// Commit: restores the normal typing speed, maps the name to a
							// branch's first count, starts the music fade through vol, and fades
							// bo to 0.5; OnCompleteCallback1 then resets the entry widgets and
							// fades bo back, after which typing starts at the new count.
							if(textfinal_kasoru.guiTexture.pixelInset.x == -125)
							{

								//テキスト速い
								interval2 = 0.08f;
							
								// Each of the six listed names picks its own branch start: 10, 15,
								// 19, 23, 27 or 31.
								if(hantex=="いその")
								{
									count = 10;
								}
								else if(hantex=="かおり")
								{
									count = 15;
								}
								else if(hantex=="はやかわ")
								{
									count = 19;
								}
								else if(hantex=="はなざわ")
								{
									count = 23;
								}
								else if(hantex=="おーなー")
								{
									count = 27;
								}
								else if(hantex=="じゅうぎょういん")
								{
									count = 31;
								}
								else if(hantex==""){
									// An empty name reaches this point only through the
									// Circle+Cross combination at the end of Update, since the
									// confirm key refuses an empty hantex.
									count = 39;//会話１１
								}
								else if(hantex!="いその"||hantex!="かおり"||hantex!="はやかわ"||hantex!="はなざわ"||hantex!="おーなー"||hantex!="じゅうぎょういん"||hantex!=""){

									// With the listed names already excluded, this test holds for
									// any other string, so every other name starts at count 35.
									count = 35;
								}

								//決定音
								vol = 1;
								// With vol at 1, the top of Update lowers this object's music
								// volume each frame from now on.
								bug8_back.audio.Play ();
								//画面暗くする
								iTween.FadeTo (bo, iTween.Hash("alpha",0.5f, "time", 1f,"oncomplete", "OnCompleteCallback1", "oncompleteparams", "Complete","oncompletetarget", gameObject));
							}
						}
					}



					// bf 0 means the current page has finished, so this Circle press turns the
					// page. During name entry bf is 1, so a Circle used for editing or committing
					// does not also turn a page.
					if(bf==0){

						// The last page of each branch leads into the shared closing pages at 50,
						// and this switch also stops this object's music and starts textb's.
						if(count==14 || count==18 || count==22 || count==26 || count==30 || count==34 || count==38){
							count=50;
							page.audio.Play ();
							audio.Stop ();
							textb.audio.Play ();
						}
						else{
							
							page.audio.Play ();
							count++;
						}
						// Resetting length and bf makes the next tick type the first character of
						// the new count's page; kaigyo goes back to x 1 until that page ends.
						length=0;
						bf=1;
						SetPosX(kaigyo, 1);



						// Counts 4 and 50 start a new screen, so display is cleared and the page
						// marker removed; other pages keep appending under the existing text. At
						// count 6 the fade of bo calls OnCompleteCallback when it ends.
						if(count==4 || count==50){
							display="";
							SetPosX(page, 1);
							
						}
						else if(count==6){
                               
                           
							//画面暗くする
							iTween.FadeTo (bo, iTween.Hash("alpha", 0.5f, "time", 1f,"oncomplete", "OnCompleteCallback", "oncompleteparams", "Complete","oncompletetarget", gameObject));


							
						}
						else if(count==54){
							
							// Reached by the Circle after the last closing page (53).
							bugd.SendMessage("bugdenai");
						}

						
						else if(count==40){
							
							// Reached by the Circle after the empty-name page (39).
							bugd.SendMessage("bugdasu");
						}
                    }
					
				}



				// Cross deletes the last kana in edit mode at count 6; in confirm mode it returns
				// to editing with the name kept.
				if(Input.GetButtonDown("Cross")){
					
					if(textfinal.transform.position.x == 2 && count == 6)
					{
						if(hantex.Length > 0)
						{
							//クリア音
							hantexw.audio.Play ();
							
							// Example: with 3 kana, moji is 2 and Substring(0, 2) keeps the first
							// two; the Length > 0 check keeps moji from becoming -1.
							moji = hantex.Length - 1;
							hantex = hantex.Substring(0, moji);
							
							
							//表示テキスト
							hantexw.guiText.text = hantex;
							hantexb.guiText.text = hantex;
						}
					}
					else if(textfinal.transform.position.x == 0.5f)
					{
						//移動音
						hantexw.audio.Play ();
						// Back to edit mode; the yes/no cursor inset is left as it was and is set
						// to 3 again the next time the confirm key is pressed.
						SetPosX(textfinal, 2);
					}
				}
				

				// Holding Square while a page is being typed cuts the delay per character to 0.01
				// s; a press after the page has ended changes nothing.
				if(Input.GetButtonDown("Square")){
					if(bf==1){
               interval2 = 0.01f;
                    }
				}
				if(Input.GetButtonUp("Square")){
					// Release always restores 0.08, whether or not the press had changed it.
					interval2 = 0.08f;
				}




			
//特殊な「やめる」動作。
			if(Input.GetButtonDown("Circle") && Input.GetButtonDown("Cross")){
			// Both buttons pressed in one frame on the confirm key with one kana: the Circle
			// handler has already entered confirm mode and the Cross handler has set x back to 2,
			// so this block then clears hantex and re-enters confirm mode with empty brackets,
			// allowing an empty name to be committed and lead to count 39.
			if(textfinal.transform.position.x == 2 )
			{
                if(hira.guiTexture.pixelInset.x == 440 )
                {
                 if(hira.guiTexture.pixelInset.y == -259 )
				 {
					
					// With two or more kana nothing happens here, and the same frame's Circle and
					// Cross leave the screen in edit mode with the name unchanged.
					if(hantex.Length == 1){

						//「」を削除する。
						hantex="";
						
						hantexw.guiText.text=hantex;
						hantexb.guiText.text=hantex;

						
						textfinal_text.guiText.text = "「" +  hantex + "」";
						
						SetPosX(textfinal, 0.5f);
						SetInsetX(textfinal_kasoru, 3);
						
						//決定音
						bug8_back.audio.Play ();
						hantexw.audio.Play ();
						
					}
				 }
				}
				
			}
	}

	}

		}

	}


	/// <summary>
	/// Called by iTween when the fade started at count 6 ends: clears the dialogue text, puts the
	/// page marker back at x 1, moves the cursor to column 0 with its y unchanged, brings the eight
	/// slots to x 0 and hanname to 0.5, then fades bo back to 0, which lets Update take input
	/// again.
	/// </summary>
	void OnCompleteCallback(){

		//表示文字削除
		display="";
		
		//本のx座標戻す
		SetPosX(page, 1);
		
		//画面　―　ここから

		//表示テキスト削除
		guiText.text = display;
		textb.guiText.text = display;

		// Replaces the x 600 set in Start, so Circle presses now match grid cells.
		SetInsetX(hira, 0);

		SetPosX(textvar1, 0);
		SetPosX(textvar2, 0);
		SetPosX(textvar3, 0);
		SetPosX(textvar4, 0);
		SetPosX(textvar5, 0);
		SetPosX(textvar6, 0);
		SetPosX(textvar7, 0);
		SetPosX(textvar8, 0);
		
		
		// hanname stays at x 0.5 until OnCompleteCallback1 returns it to x 2.
		SetPosX(hanname, 0.5f);
		
		//画面暗い状態　―　ここまで
		
		iTween.FadeTo (bo, iTween.Hash("alpha",0, "time", 1f));
	}

	/// <summary>
	/// Called by iTween after the commit fade: resets typing state, returns the cursor to x 600 and
	/// the slots, hanname and textfinal to their Start positions, empties hantex and display, then
	/// fades bo to 0 so the branch already chosen through count begins typing.
	/// </summary>
	void OnCompleteCallback1(){

		// length 0 and bf 1 make the first tick after the fade type the branch's first character.
		length=0;
		bf=1;


		//表示ウィンドウ戻す
		SetInsetX(hira, 600);

		SetPosX(textvar1, 1);
		SetPosX(textvar2, 1);
		SetPosX(textvar3, 1);
		SetPosX(textvar4, 1);
		SetPosX(textvar5, 1);
		SetPosX(textvar6, 1);
		SetPosX(textvar7, 1);
		SetPosX(textvar8, 1);

		//名前の座標戻す
		SetPosX(hanname, 2);
		//「」のX座標ずらし
		SetPosX(textfinal, 2);
		

		// hantex is emptied only here, after Update has already chosen count from it.
		hantex="";
		
		//表示テキスト
		hantexw.guiText.text = hantex;			
		hantexb.guiText.text = hantex;


		//表示文字削除
		display="";

		//表示テキスト削除
		guiText.text = display;
		textb.guiText.text = display;
		
		
		// Until this fade brings the alpha back to exactly 0, Update types nothing and reads no
		// input.
		iTween.FadeTo (bo, iTween.Hash("alpha",0, "time", 1f));
	}

	/// <summary>
	/// Transform.position returns a copy of the Vector3 struct, so it is read, changed and written
	/// back; assigning to position.x directly does not compile.
	/// </summary>
	void SetPosX(GameObject obj, float x){
		Vector3 pos = obj.transform.position;
		pos.x = x;
		obj.transform.position = pos;
	}

	/// <summary>
	/// Same read-modify-write for the GUITexture pixelInset Rect; the cursor code depends on the
	/// exact values written here, such as 0, 39 and -259, for its == checks.
	/// </summary>
	void SetInsetX(GameObject obj, float x){
		Rect inset = obj.guiTexture.pixelInset;
		inset.x = x;
		obj.guiTexture.pixelInset = inset;
	}

	/// <summary>
	/// Same pattern for the inset's y, used for the cursor row and the marker positions.
	/// </summary>
	void SetInsetY(GameObject obj, float y){
		Rect inset = obj.guiTexture.pixelInset;
		inset.y = y;
		obj.guiTexture.pixelInset = inset;
	}

	/// <summary>
	/// Same pattern for the width, switched between 42 for kana cells and 72 for the confirm key.
	/// </summary>
	void SetInsetWidth(GameObject obj, float width){
		Rect inset = obj.guiTexture.pixelInset;
		inset.width = width;
		obj.guiTexture.pixelInset = inset;
	}
}
