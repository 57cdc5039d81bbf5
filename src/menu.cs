/*
 * Drives a stage-select menu with two cursors, one over eight stage rows and one over a column of
 * buttons; the cursor whose transform z is 2 is the one that d-pad or left-stick input moves.
 * Start restores the cursor from title.stage, sums medal points from title.flag into total and
 * picks rank. Update fades the audio volume according to vol, reads input each frame, and either
 * loads a scene through a one-second coroutine or slides result_win in and out with iTween. The
 * iTween completion callbacks show and hide the score, title text and rank art.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class menu : MonoBehaviour {
	/// <summary>
	/// Stage-list cursor; its pixelInset.y encodes the row, from 462 for stage 1 down to 0 for
	/// stage 8 in steps of 66.
	/// </summary>
	public GameObject mondai_kasoru;
	/// <summary>
	/// Right-column cursor; pixelInset.y 0 selects the title button, 94 the manual and 188 the
	/// result button, and 188 is only reachable once title.flag[27] is 1.
	/// </summary>
	public GameObject button_kasoru;
	
	public GameObject result_win;
	public GameObject mes;
	public GameObject fuji;
	public GameObject result_button;
	
	//チェック
	public GameObject check1;
	public GameObject check2;
	public GameObject check3;
	public GameObject check4;
	public GameObject check5;
	public GameObject check6;
	public GameObject check7;
	public GameObject check8;
	
	//メダル
	public GameObject medal1;
	public GameObject medal2;
	public GameObject medal3;
	public GameObject medal4;
	public GameObject medal5;
	public GameObject medal6;
	public GameObject medal7;
	public GameObject medal8;
	
	/// <summary>
	/// Text objects for score and title; OnCompleteCallback moves their pixel offsets into view and
	/// OnCompleteCallback1 sets them back to −500.
	/// </summary>
	public GameObject tokuten;
	public GameObject shogo;
	
	/// <summary>
	/// Overlay whose alpha iTween raises to 0.4 behind the result window and lowers to 0 when it
	/// closes.
	/// </summary>
	public GameObject menu_black;
	
	//メッセージ欄
	public Texture mes_begin;
	public Texture mes_all;
	public Texture mes_manual;
	public Texture mes_mondai;
	public Texture mes_result;
	public Texture mes_title;
	public Texture mes_s;
	public Texture mes_a;
	public Texture mes_b;
	public Texture mes_c;
	public Texture mes_d;
	public Texture mes_e;
	public Texture mes_f;
	
	//富士
	public Texture fuji_normal;
	public Texture fuji_rank;
	public Texture fuji_s;
	public Texture fuji_a;
	public Texture fuji_b;
	public Texture fuji_c;
	public Texture fuji_d;
	public Texture fuji_e;
	public Texture fuji_f;
	
	//メダル
	public Texture medal_g;
	public Texture medal_s;
	public Texture medal_b;
	public Texture medal_n;
	
	/// <summary>
	/// Latches for the analog stick so a held tilt moves the cursor once; each is set on a move and
	/// cleared only when the vertical axis reads exactly 0.
	/// </summary>
	int lsu = 0;
	int lsd = 0;
	/// <summary>
	/// Stage row (a pixelInset.y value) to return to when leaving the result button with left;
	/// starts at 132, the stage 6 row.
	/// </summary>
	int kasoru_ichi;
	/// <summary>
	/// Medal points summed in Start; with the weights used there the maximum is 5 + 3×10 + 3×15 +
	/// 20 = 100.
	/// </summary>
	int total;
	/// <summary>
	/// 1 to 7 from the score bands in Start, read by OnCompleteCallback to pick the rank textures.
	/// </summary>
	int rank;
	
	//BGMボリューム	1減少中、2増加中
	int vol = 0;

	/// <summary>
	/// Transform.position returns a Vector3 copy, so the component is changed on a local and
	/// written back; the three helpers below do the same for Rect and Vector2.
	/// </summary>
	static void SetPositionX (GameObject target, float x)
	{
		Vector3 position = target.transform.position;
		position.x = x;
		target.transform.position = position;
	}

	static void SetPositionZ (GameObject target, float z)
	{
		Vector3 position = target.transform.position;
		position.z = z;
		target.transform.position = position;
	}

	static void SetInsetY (GameObject target, float y)
	{
		Rect inset = target.guiTexture.pixelInset;
		inset.y = y;
		target.guiTexture.pixelInset = inset;
	}

	static void SetOffsetY (GameObject target, float y)
	{
		Vector2 offset = target.guiText.pixelOffset;
		offset.y = y;
		target.guiText.pixelOffset = offset;
	}

	/// <summary>
	/// Runs once per scene load: restores which cursor is active and where, marks cleared stages,
	/// totals medal points and sets the score text and rank.
	/// </summary>
	public virtual void Start () 
	{
		//前日の選択状況保持
		SetPositionZ(button_kasoru, 0);
		// The button cursor starts on the result row with z 0, so Update's input checks leave it
		// alone until the player switches columns.
		SetInsetY(button_kasoru, 188);
		kasoru_ichi = 132;
		//初期テキスト設定
		if(title.stage == 1)
			{
			// title.stage N places the stage cursor at 462 − 66 × (N − 1); stage 3 gives 462 − 132
			// = 330.
			SetInsetY(mondai_kasoru, 462);
			}
		else if(title.stage == 2)
			{
			SetInsetY(mondai_kasoru, 396);
			}
		else if(title.stage == 3)
			{
			SetInsetY(mondai_kasoru, 330);
			}
		else if(title.stage == 4)
			{
			SetInsetY(mondai_kasoru, 264);
			}
		else if(title.stage == 5)
			{
			SetInsetY(mondai_kasoru, 198);
			}
		else if(title.stage == 6)
			{
			SetInsetY(mondai_kasoru, 132);
			}
		else if(title.stage == 7)
			{
			SetInsetY(mondai_kasoru, 66);
			}
		else if(title.stage == 8)
			{
			SetInsetY(mondai_kasoru, 0);
			}
		else if(title.stage == 9)
			{
			// Stage 9 is set when the manual button is chosen, so on return the button cursor is
			// active on the manual row (94) and the stage cursor is inactive.
			SetInsetY(button_kasoru, 94);
			SetPositionZ(mondai_kasoru, 0);
			SetPositionZ(button_kasoru, 2);
			}
		
		//テッキ設置
		if(title.flag[1] == 1)
			{
			// flag[1] to flag[8] mark stages as done and flag[16 + N] holds stage N's medal grade:
			// 0 gold, 1 silver, 2 bronze, 3 none. Stage 1 pays 5/3/1, stages 2–4 pay 10/5/2,
			// stages 5–7 pay 15/10/5 and stage 8 pays 20/15/10. A grade outside 0–3 changes
			// neither texture nor total.
			SetPositionZ(check1, 2);
			if(title.flag[17] == 0)
				{
				medal1.guiTexture.texture = medal_g;
				total = total + 5;
				}
			else if(title.flag[17] == 1)
				{
				medal1.guiTexture.texture = medal_s;
				total = total + 3;
				}
			else if(title.flag[17] == 2)
				{
				medal1.guiTexture.texture = medal_b;
				total = total + 1;
				}
			else if(title.flag[17] == 3)
				{
				medal1.guiTexture.texture = medal_n;
				total = total + 0;
				}
			}
		if(title.flag[2] == 1)
			{
			SetPositionZ(check2, 2);
			if(title.flag[18] == 0)
				{
				medal2.guiTexture.texture = medal_g;
				total = total + 10;
				}
			else if(title.flag[18] == 1)
				{
				medal2.guiTexture.texture = medal_s;
				total = total + 5;
				}
			else if(title.flag[18] == 2)
				{
				medal2.guiTexture.texture = medal_b;
				total = total + 2;
				}
			else if(title.flag[18] == 3)
				{
				medal2.guiTexture.texture = medal_n;
				total = total + 0;
				}
			}
		if(title.flag[3] == 1)
			{
			SetPositionZ(check3, 2);
			if(title.flag[19] == 0)
				{
				medal3.guiTexture.texture = medal_g;
				total = total + 10;
				}
			else if(title.flag[19] == 1)
				{
				medal3.guiTexture.texture = medal_s;
				total = total + 5;
				}
			else if(title.flag[19] == 2)
				{
				medal3.guiTexture.texture = medal_b;
				total = total + 2;
				}
			else if(title.flag[19] == 3)
				{
				medal3.guiTexture.texture = medal_n;
				total = total + 0;
				}
			}
		if(title.flag[4] == 1)
			{
			SetPositionZ(check4, 2);
			if(title.flag[20] == 0)
				{
				medal4.guiTexture.texture = medal_g;
				total = total + 10;
				}
			else if(title.flag[20] == 1)
				{
				medal4.guiTexture.texture = medal_s;
				total = total + 5;
				}
			else if(title.flag[20] == 2)
				{
				medal4.guiTexture.texture = medal_b;
				total = total + 2;
				}
			else if(title.flag[20] == 3)
				{
				medal4.guiTexture.texture = medal_n;
				total = total + 0;
				}
			}
		if(title.flag[5] == 1)
			{
			SetPositionZ(check5, 2);
			if(title.flag[21] == 0)
				{
				medal5.guiTexture.texture = medal_g;
				total = total + 15;
				}
			else if(title.flag[21] == 1)
				{
				medal5.guiTexture.texture = medal_s;
				total = total + 10;
				}
			else if(title.flag[21] == 2)
				{
				medal5.guiTexture.texture = medal_b;
				total = total + 5;
				}
			else if(title.flag[21] == 3)
				{
				medal5.guiTexture.texture = medal_n;
				total = total + 0;
				}
			}
		if(title.flag[6] == 1)
			{
			SetPositionZ(check6, 2);
			if(title.flag[22] == 0)
				{
				medal6.guiTexture.texture = medal_g;
				total = total + 15;
				}
			else if(title.flag[22] == 1)
				{
				medal6.guiTexture.texture = medal_s;
				total = total + 10;
				}
			else if(title.flag[22] == 2)
				{
				medal6.guiTexture.texture = medal_b;
				total = total + 5;
				}
			else if(title.flag[22] == 3)
				{
				medal6.guiTexture.texture = medal_n;
				total = total + 0;
				}
			}
		if(title.flag[7] == 1)
			{
			SetPositionZ(check7, 2);
			if(title.flag[23] == 0)
				{
				medal7.guiTexture.texture = medal_g;
				total = total + 15;
				}
			else if(title.flag[23] == 1)
				{
				medal7.guiTexture.texture = medal_s;
				total = total + 10;
				}
			else if(title.flag[23] == 2)
				{
				medal7.guiTexture.texture = medal_b;
				total = total + 5;
				}
			else if(title.flag[23] == 3)
				{
				medal7.guiTexture.texture = medal_n;
				total = total + 0;
				}
			}
		if(title.flag[8] == 1)
			{
			SetPositionZ(check8, 2);
			if(title.flag[24] == 0)
				{
				medal8.guiTexture.texture = medal_g;
				total = total + 20;
				}
			else if(title.flag[24] == 1)
				{
				medal8.guiTexture.texture = medal_s;
				total = total + 15;
				}
			else if(title.flag[24] == 2)
				{
				medal8.guiTexture.texture = medal_b;
				total = total + 10;
				}
			else if(title.flag[24] == 3)
				{
				medal8.guiTexture.texture = medal_n;
				total = total + 0;
				}
			}

		//メッセージ初期値設定
		if(title.flag[26] == 1 && title.flag[27] == 0)
			{
			// With flag[26] set and flag[27] still 0, both cursors become inactive, so the next
			// Circle press in Update takes the branch that opens result_win if it sits at y −0.5.
			SetPositionZ(mondai_kasoru, 0);
			SetPositionZ(button_kasoru, 0);
			mes.guiTexture.texture = mes_all;
			}
		//開幕は全部送り以外受け付けない
		if(title.flag[27] == 1)
			{
			// Once flag[27] is 1 the result button is shown and the button cursor gains a third
			// row at 188.
			SetPositionZ(result_button, 2);
			}
		
		//点数計算と称号
		tokuten.guiText.text = string.Empty + total + "点";
		// The bands cover every total from 0 to 100 with no gaps, so rank is always set; for
		// example, stage 1 gold (5) plus stage 8 silver (15) is 20, giving rank 6.
		if(total == 100)
			{
			shogo.guiText.text = "神デバッガー";
			rank = 1;
			}
		if(total >= 81 && total <= 99)
			{
			shogo.guiText.text = "秀デバッガー";
			rank = 2;
			}
		if(total >= 61 && total <= 80)
			{
			shogo.guiText.text = "優デバッガー";
			rank = 3;
			}
		if(total >= 41 && total <= 60)
			{
			shogo.guiText.text = "凡デバッガー";
			rank = 4;
			}
		if(total >= 21 && total <= 40)
			{
			shogo.guiText.text = "劣デバッガー";
			rank = 5;
			}
		if(total >= 1 && total <= 20)
			{
			shogo.guiText.text = "低デバッガー";
			rank = 6;
			}
		if(total == 0)
			{
			shogo.guiText.text = "駄デバッガー";
			rank = 7;
			}
	}
	
	/// <summary>
	/// Each frame adjusts volume by vol, then, unless fading out, handles cursor moves, column
	/// switches, confirm, tweet and the message texture.
	/// </summary>
	public virtual void Update () {
		//BGM
		if(vol == 2)
			{
			// Fade-in adds 0.01 per frame while the volume is at most 0.3, so it stops just above
			// that, at about 0.31.
			if(audio.volume <= 0.3f)
				{
				audio.volume = audio.volume + 0.01f;
				}
			}
			
		// While vol is 1, all input below is skipped, blocking further presses once a scene load
		// or the result animation has started; vol 2 still lets input through.
		if(vol == 1)
			{
			if(audio.volume >= 0)
				{
				audio.volume = audio.volume - 0.01f;
				}
			}
		else
			{
			//↑と↓
			if(Input.GetButtonDown("Dup"))
				{
				if(mondai_kasoru.transform.position.z == 2)
					{
					// Up raises y by 66, toward stage 1, and wraps from the top row 462 to the
					// bottom row 0.
					if(mondai_kasoru.guiTexture.pixelInset.y == 462)
						{
						SetInsetY(mondai_kasoru, 0);
						mondai_kasoru.audio.Play();
						}
					else
						{
						SetInsetY(mondai_kasoru, mondai_kasoru.guiTexture.pixelInset.y + 66);
						mondai_kasoru.audio.Play();
						}
					}
				if(button_kasoru.transform.position.z == 2)
					{
					// The button column has three rows (0, 94, 188) after the result is unlocked
					// and two rows (0, 94) before; up wraps from the highest row to 0.
					if(title.flag[27] == 1)
						{
						if(button_kasoru.guiTexture.pixelInset.y == 188)
							{
							SetInsetY(button_kasoru, 0);
							mondai_kasoru.audio.Play();
							}
						else
							{
							SetInsetY(button_kasoru, button_kasoru.guiTexture.pixelInset.y + 94);
							mondai_kasoru.audio.Play();
							}
						}
					else if(title.flag[27] == 0)
						{
						if(button_kasoru.guiTexture.pixelInset.y == 94)
							{
							SetInsetY(button_kasoru, 0);
							mondai_kasoru.audio.Play();
							}
						else
							{
							SetInsetY(button_kasoru, button_kasoru.guiTexture.pixelInset.y + 94);
							mondai_kasoru.audio.Play();
							}
						}
					}			
				}
			if(Input.GetButtonDown("Ddown"))
				{
				// Down mirrors up: it subtracts 66 or 94 and wraps from 0 to the highest row of
				// that column.
				if(mondai_kasoru.transform.position.z == 2)
					{
					if(mondai_kasoru.guiTexture.pixelInset.y == 0)
						{
						SetInsetY(mondai_kasoru, 462);
						mondai_kasoru.audio.Play();
						}
					else
						{
						SetInsetY(mondai_kasoru, mondai_kasoru.guiTexture.pixelInset.y - 66);
						mondai_kasoru.audio.Play();
						}
					}
				if(button_kasoru.transform.position.z == 2)
					{
					if(title.flag[27] == 1)
						{
						if(button_kasoru.guiTexture.pixelInset.y == 0)
							{
							SetInsetY(button_kasoru, 188);
							mondai_kasoru.audio.Play();
							}
						else
							{
							SetInsetY(button_kasoru, button_kasoru.guiTexture.pixelInset.y - 94);
							mondai_kasoru.audio.Play();
							}
						}
					else if(title.flag[27] == 0)
						{
						if(button_kasoru.guiTexture.pixelInset.y == 0)
							{
							SetInsetY(button_kasoru, 94);
							mondai_kasoru.audio.Play();
							}
						else
							{
							SetInsetY(button_kasoru, button_kasoru.guiTexture.pixelInset.y - 94);
							mondai_kasoru.audio.Play();
							}
						}
					}			
				}
				
			//アナログ
			if(Input.GetAxis("Left Stick Vertical") < -0.9f && lsu == 0)
				{
				// A stick tilt past −0.9 acts like the up button but only once per tilt, because
				// lsu blocks this branch until the axis returns to 0.
				if(mondai_kasoru.transform.position.z == 2)
					{
					if(mondai_kasoru.guiTexture.pixelInset.y == 462)
						{
						SetInsetY(mondai_kasoru, 0);
						mondai_kasoru.audio.Play();
						lsu = 1;
						}
					else
						{
						SetInsetY(mondai_kasoru, mondai_kasoru.guiTexture.pixelInset.y + 66);
						mondai_kasoru.audio.Play();
						lsu = 1;
						}
					}
				if(button_kasoru.transform.position.z == 2)
					{
					if(title.flag[27] == 1)
						{
						if(button_kasoru.guiTexture.pixelInset.y == 188)
							{
							SetInsetY(button_kasoru, 0);
							mondai_kasoru.audio.Play();
							lsu = 1;
							}
						else
							{
							SetInsetY(button_kasoru, button_kasoru.guiTexture.pixelInset.y + 94);
							mondai_kasoru.audio.Play();
							lsu = 1;
							}
						}
					else if(title.flag[27] == 0)
						{
						if(button_kasoru.guiTexture.pixelInset.y == 94)
							{
							SetInsetY(button_kasoru, 0);
							mondai_kasoru.audio.Play();
							lsu = 1;
							}
						else
							{
							SetInsetY(button_kasoru, button_kasoru.guiTexture.pixelInset.y + 94);
							mondai_kasoru.audio.Play();
							lsu = 1;
							}
						}
					}			
				}
			if(Input.GetAxis("Left Stick Vertical") > 0.9f && lsd == 0)
				{
				// A tilt past 0.9 acts like down, latched by lsd in the same way.
				if(mondai_kasoru.transform.position.z == 2)
					{
					if(mondai_kasoru.guiTexture.pixelInset.y == 0)
						{
						SetInsetY(mondai_kasoru, 462);
						mondai_kasoru.audio.Play();
						lsd = 1;
						}
					else
						{
						SetInsetY(mondai_kasoru, mondai_kasoru.guiTexture.pixelInset.y - 66);
						mondai_kasoru.audio.Play();
						lsd = 1;
						}
					}
				if(button_kasoru.transform.position.z == 2)
					{
					if(title.flag[27] == 1)
						{
						if(button_kasoru.guiTexture.pixelInset.y == 0)
							{
							SetInsetY(button_kasoru, 188);
							mondai_kasoru.audio.Play();
							lsd = 1;
							}
						else
							{
							SetInsetY(button_kasoru, button_kasoru.guiTexture.pixelInset.y - 94);
							mondai_kasoru.audio.Play();
							lsd = 1;
							}
						}
					else if(title.flag[27] == 0)
						{
						if(button_kasoru.guiTexture.pixelInset.y == 0)
							{
							SetInsetY(button_kasoru, 94);
							mondai_kasoru.audio.Play();
							lsd = 1;
							}
						else
							{
							SetInsetY(button_kasoru, button_kasoru.guiTexture.pixelInset.y - 94);
							mondai_kasoru.audio.Play();
							lsd = 1;
							}
						}
					}			
				}
			// Clearing needs the axis to read exactly 0; a stick resting at a small nonzero value
			// keeps both latches set.
			if(Input.GetAxis("Left Stick Vertical") == 0)
				{
				lsu = 0;
				}
			if(Input.GetAxis("Left Stick Vertical") == 0)
				{
				lsd = 0;
				}
			
			//←と→
			if(Input.GetButtonDown("Dright")||Input.GetAxis("Left Stick Horizontal") > 0.9f)
				{
				// Right moves from the stage column to the button column: stage row 0 maps to the
				// title row and row 66 to the manual row. Other rows go to the result row,
				// remembered in kasoru_ichi, or to manual before the result is unlocked. The stage
				// cursor becomes inactive, so a held stick does not fire this branch again.
				if(mondai_kasoru.transform.position.z == 2)
					{
					if(mondai_kasoru.guiTexture.pixelInset.y == 0)
						{
						// Resetting kasoru_ichi here means a later left from the result row lands
						// on stage 6 (132) rather than on a stale row.
						kasoru_ichi = 132;
						SetInsetY(button_kasoru, 0);
						}
					else if(mondai_kasoru.guiTexture.pixelInset.y == 66)
						{
						kasoru_ichi = 132;
						SetInsetY(button_kasoru, 94);
						}
					else if(title.flag[27] == 1)
						{
						kasoru_ichi = (int)mondai_kasoru.guiTexture.pixelInset.y;
						SetInsetY(button_kasoru, 188);
						}
					else if(title.flag[27] == 0)
						{
						SetInsetY(button_kasoru, 94);
						}
					SetPositionZ(mondai_kasoru, 0);
					SetPositionZ(button_kasoru, 2);
					mondai_kasoru.audio.Play();
					}
				}
			if(Input.GetButtonDown("Dleft")||Input.GetAxis("Left Stick Horizontal") < -0.9f)
				{
				// Left reverses the mapping: the title row goes to stage row 0, manual to 66, and
				// result to the remembered kasoru_ichi.
				if(button_kasoru.transform.position.z == 2)
					{
					if(button_kasoru.guiTexture.pixelInset.y == 0)
						{
						SetInsetY(mondai_kasoru, 0);
						}
					else if(button_kasoru.guiTexture.pixelInset.y == 94)
						{
						SetInsetY(mondai_kasoru, 66);
						}
					else if(button_kasoru.guiTexture.pixelInset.y == 188)
						{
						SetInsetY(mondai_kasoru, kasoru_ichi);
						}
					SetPositionZ(mondai_kasoru, 2);
					SetPositionZ(button_kasoru, 0);
					mondai_kasoru.audio.Play();
					}
				}
			
			//決定
			if(Input.GetButtonDown("Circle"))
				{
				// Confirm on the stage column sets title.stage from the row, which Start reads on
				// the next visit. It then sends fadeOut to the main camera and starts a coroutine
				// that loads a scene after one second.
				if(mondai_kasoru.transform.position.z == 2)
					{
					//ボタン演出
					button_kasoru.audio.Play();
					//各ステージ決定
					if(mondai_kasoru.guiTexture.pixelInset.y == 462)
						{
						title.stage = 1;
						// fadeOut is sent by name, so any component on the main camera with that
						// method receives it.
						Camera.main.SendMessage("fadeOut");
						StartCoroutine(end1()); 
						}
					else if(mondai_kasoru.guiTexture.pixelInset.y == 396)
						{
						title.stage = 2;
						Camera.main.SendMessage("fadeOut");
						StartCoroutine(end2()); 
						}
					else if(mondai_kasoru.guiTexture.pixelInset.y == 330)
						{
						title.stage = 3;
						Camera.main.SendMessage("fadeOut");
						StartCoroutine(end3()); 
						}
					else if(mondai_kasoru.guiTexture.pixelInset.y == 264)
						{
						title.stage = 4;
						Camera.main.SendMessage("fadeOut");
						StartCoroutine(end4()); 
						}
					else if(mondai_kasoru.guiTexture.pixelInset.y == 198)
						{
						title.stage = 5;
						Camera.main.SendMessage("fadeOut");
						StartCoroutine(end5()); 
						}
					else if(mondai_kasoru.guiTexture.pixelInset.y == 132)
						{
						title.stage = 6;
						Camera.main.SendMessage("fadeOut");
						StartCoroutine(end6()); 
						}
					else if(mondai_kasoru.guiTexture.pixelInset.y == 66)
						{
						title.stage = 7;
						Camera.main.SendMessage("fadeOut");
						StartCoroutine(end7()); 
						}
					else if(mondai_kasoru.guiTexture.pixelInset.y == 0)
						{
						title.stage = 8;
						Camera.main.SendMessage("fadeOut");
						StartCoroutine(end8()); 
						}
					}
				else if(button_kasoru.transform.position.z == 2)
					{
					if(button_kasoru.guiTexture.pixelInset.y == 0)
						{
						//ボタン演出
						button_kasoru.audio.Play();
						Camera.main.SendMessage("fadeOut");
						StartCoroutine(end9()); 
						}
					else if(button_kasoru.guiTexture.pixelInset.y == 188)
						{
						//BGM
						vol = 1;
						//SE
						result_win.audio.Play();
						// The result button fades the music, hides the cursor, moves mes to x 2,
						// dims menu_black to alpha 0.4 and slides result_win to y 0.5 over 4.5 s.
						SetPositionZ(button_kasoru, 0);
						SetPositionX(mes, 2);
						fuji.guiTexture.texture = fuji_rank;
						iTween.FadeTo(menu_black,iTween.Hash("alpha",0.4f, "time", 1.5f));
						// oncompletetarget makes iTween call OnCompleteCallback on this menu
						// object rather than on result_win.
						iTween.MoveTo(result_win, iTween.Hash("x", 0.26f, "y", 0.5f, "z", 5,"time",4.5f,"oncomplete","OnCompleteCallback","oncompleteparams","Complete","oncompletetarget",gameObject));
						}
					else if(button_kasoru.guiTexture.pixelInset.y == 94)
						{
						//ボタン演出
						button_kasoru.audio.Play();
						// Stage 9 records that the manual was chosen, so Start reactivates the
						// button cursor on that row on return.
						title.stage = 9;
						Camera.main.SendMessage("fadeOut");
						StartCoroutine(end10()); 
						}
					}
				else
					{
					// With both cursors inactive, only result_win's y decides the action: −0.5
					// opens it and 0.5 closes it. While it is moving neither test matches and
					// Circle does nothing.
					if(mondai_kasoru.transform.position.z == 0 && button_kasoru.transform.position.z == 0 && result_win.transform.position.y == -0.5f)
						{
						//BGM
						vol = 1;
						//SE
						result_win.audio.Play();
						SetPositionX(mes, 2);
						fuji.guiTexture.texture = fuji_rank;
						iTween.FadeTo(menu_black,iTween.Hash("alpha",0.4f, "time", 1.5f));
						iTween.MoveTo(result_win, iTween.Hash("x", 0.26f, "y", 0.5f, "z", 5,"time",4.5f,"oncomplete","OnCompleteCallback","oncompleteparams","Complete","oncompletetarget",gameObject));
						}
					else if(mondai_kasoru.transform.position.z == 0 && button_kasoru.transform.position.z == 0 && result_win.transform.position.y == 0.5f)
						{
						//ボタン演出
						button_kasoru.audio.Play();
						if(title.flag[27] == 0)
							{
							// The first close of the result window sets flag[27] and saves it
							// under the key flag27, unlocking the result button on later visits.
							title.flag[27] = 1;
							PlayerPrefs.SetInt("flag27",title.flag[27]);
							PlayerPrefs.Save();
							iTween.FadeTo(menu_black,iTween.Hash("alpha",0, "time", 1.5f));
							iTween.MoveTo(result_win, iTween.Hash("x", 0.26f, "y", -0.5f, "z", 5,"time",1.5f,"oncomplete","OnCompleteCallback1","oncompleteparams","Complete","oncompletetarget",gameObject));
							}
						else if(title.flag[27] == 1)
							{
							iTween.FadeTo(menu_black,iTween.Hash("alpha",0, "time", 1.5f));
							iTween.MoveTo(result_win, iTween.Hash("x", 0.26f, "y", -0.5f, "z", 5,"time",1.5f,"oncomplete","OnCompleteCallback1","oncompleteparams","Complete","oncompletetarget",gameObject));
							}
						}
					}
				}
			
			//ツイート
			if(Input.GetButtonDown("Triangle"))
				{
				// A tweet is only offered while result_win sits at y 0.5; the escaped text
				// includes total and the current title text and opens in the browser.
				if(mondai_kasoru.transform.position.z == 0 && button_kasoru.transform.position.z == 0 && result_win.transform.position.y == 0.5f)
					{
					Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL("[バグダス - デバッガー検定 -] で" + total + "点を獲得した！称号は【" + shogo.guiText.text + "】 http://game.example/ #バグダス #PSM #PSVita"));
					}
				}
			
			//メッセージ送り
			if(mondai_kasoru.transform.position.z == 2)
				{
				// The message texture follows the active cursor every frame; flag[25] picks
				// between the two stage-column messages.
				if(title.flag[25] == 1)
					{
					mes.guiTexture.texture = mes_mondai;
					}
				else if(title.flag[25] == 0)
					{
					mes.guiTexture.texture = mes_begin;
					}
				}
			if(button_kasoru.transform.position.z == 2)
				{
				if(button_kasoru.guiTexture.pixelInset.y == 0)
					{
					mes.guiTexture.texture = mes_title;
					}
				else if(button_kasoru.guiTexture.pixelInset.y == 94)
					{
					mes.guiTexture.texture = mes_manual;
					}
				else if(button_kasoru.guiTexture.pixelInset.y == 188)
					{
					mes.guiTexture.texture = mes_result;
					}
				}
			}
		
    }

	/// <summary>
	/// Runs when result_win reaches y 0.5: plays mes's sound, moves the score and title text
	/// offsets into view, swaps mes and fuji to the rank's textures, brings mes back to x 0.75 and
	/// starts the music fade-in.
	/// </summary>
	public virtual void OnCompleteCallback () {
		//SE
		mes.audio.Play();
		//再生完了後
		//結果表示
		SetOffsetY(tokuten, -7);
		SetOffsetY(shogo, -75.4f);
		//メッセージ送り
		if(rank == 1)
			{
			mes.guiTexture.texture = mes_s;
			fuji.guiTexture.texture = fuji_s;
			}
		else if(rank == 2)
			{
			mes.guiTexture.texture = mes_a;
			fuji.guiTexture.texture = fuji_a;
			}
		else if(rank == 3)
			{
			mes.guiTexture.texture = mes_b;
			fuji.guiTexture.texture = fuji_b;
			}
		else if(rank == 4)
			{
			mes.guiTexture.texture = mes_c;
			fuji.guiTexture.texture = fuji_c;
			}
		else if(rank == 5)
			{
			mes.guiTexture.texture = mes_d;
			fuji.guiTexture.texture = fuji_d;
			}
		else if(rank == 6)
			{
			mes.guiTexture.texture = mes_e;
			fuji.guiTexture.texture = fuji_e;
			}
		else if(rank == 7)
			{
			mes.guiTexture.texture = mes_f;
			fuji.guiTexture.texture = fuji_f;
			}
		SetPositionX(mes, 0.75f);
		//BGM
		vol = 2;
		}
	
	/// <summary>
	/// Runs when result_win returns to y −0.5: shows the result button, restores fuji_normal, makes
	/// the button cursor active on the result row and pushes both texts down to −500.
	/// </summary>
	public virtual void OnCompleteCallback1 () {
		//再生完了後
		//結果表示
		SetPositionZ(result_button, 2);
		fuji.guiTexture.texture = fuji_normal;
		SetInsetY(button_kasoru, 188);
		SetPositionZ(button_kasoru, 2);
		SetOffsetY(tokuten, -500);
		SetOffsetY(shogo, -500);
		}
		
    //	ここまで
	//	ステージボタン作動ー
	public virtual IEnumerator end1 ()
	{
		// Each endN sets vol to 1 so Update fades the music by 0.01 per frame and ignores input,
		// waits one second, then loads its scene; from 0.3 the volume reaches 0 in about 30
		// frames.
		vol = 1;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Level_1");
	}
	public virtual IEnumerator end2 ()
	{
		vol = 1;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Level_2");
	}
	public virtual IEnumerator end3 ()
	{
		vol = 1;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Level_3");
	}
	public virtual IEnumerator end4 ()
	{
		vol = 1;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Level_5");
	}
	public virtual IEnumerator end5 ()
	{
		vol = 1;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Level_4");
	}
	public virtual IEnumerator end6 ()
	{
		vol = 1;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Level_7");
	}
	public virtual IEnumerator end7 ()
	{
		vol = 1;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Level_6");
	}
	public virtual IEnumerator end8 ()
	{
		vol = 1;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Level_8");
	}
	/// <summary>
	/// Loads the title scene, reached from the button column's row 0.
	/// </summary>
	public virtual IEnumerator end9 ()
	{
		vol = 1;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("title");
	}
	/// <summary>
	/// Loads the manual scene after title.stage was set to 9.
	/// </summary>
	public virtual IEnumerator end10 ()
	{
		vol = 1;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("manual");
	}
}
