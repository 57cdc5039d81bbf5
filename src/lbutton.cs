/*
 * Drives an in-stage pause menu in two phases. Until the first Circle press, an intro runs: rspec
 * slides in, and when that tween completes OnCompleteCallback fades odai and sets bsw to 1, which
 * unlocks the menu. After that, each frame handles at most one input through a single else-if
 * chain. A shoulder button opens or closes lmenu, and directional input moves the kasoru cursor,
 * whose pixelInset doubles as the selection state. Circle or Cross then acts on the row or hint
 * choice under the cursor. Hint use is counted in the title.flag slot for the current stage and
 * saved to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class lbutton : MonoBehaviour {
	public GameObject lmenu;
	public GameObject rspec;
	public GameObject start;
	public GameObject black;
	public GameObject kasoru;
	public GameObject bugd;
	public GameObject hint_win;
	public GameObject mc;
	public GameObject odai;
	public GameObject min;
	public GameObject mout;
	/// <summary>
	/// Set to 1 while the menu is open and 0 while it is closed; the shoulder button reads it to
	/// choose which way to toggle.
	/// </summary>
	public int sw;
	/// <summary>
	/// Stays 0 during the intro and becomes 1 only in OnCompleteCallback; the menu input block is
	/// skipped until then.
	/// </summary>
	public int bsw;
	/// <summary>
	/// Hints used on this stage, loaded from title.flag[title.stage + 8]; at 3 the hint row no
	/// longer opens the window.
	/// </summary>
	public int hint;
	/// <summary>
	/// Chooses what the second row does: 1 closes the menu and sends bugdasu to bugd, 0 sends
	/// retry. Start resets it to 0.
	/// </summary>
	public int l6sw;
	public int no;
	/// <summary>
	/// Stick latches: each is set to 1 when a stick move has acted and cleared only when that axis
	/// reads exactly 0, so holding the stick past 0.9 moves the cursor once rather than every
	/// frame.
	/// </summary>
	int lsu;
	int lsd;
	int lsl;
	int lsr;
	/// <summary>
	/// Set after the first Circle press so the intro runs only once.
	/// </summary>
	int sekitome;
	
	/// <summary>
	/// Puts lmenu partly off-screen at x = -0.35, loads this stage's hint count, and sets flag 25
	/// to 1, saving it under the key flag25.
	/// </summary>
	void Start () {
		Vector3 pos = lmenu.transform.position;
		pos.x = -0.35f;
		lmenu.transform.position = pos;
		hint = title.flag[title.stage + 8];
		l6sw = 0;
		title.flag[25] = 1;
		PlayerPrefs.SetInt("flag25",title.flag[25]);
		PlayerPrefs.Save();
	}

	void Update (){
		int bugdsw;
		// The ko value from bugdenai_js must be 0 for menu input to be handled.
		bugdsw = bugd.GetComponent<bugdenai_js>().ko;
		if(bsw == 0 && Input.GetButtonDown("Circle") && sekitome == 0){ 
			audio.Play();
			// The rspec tween calls OnCompleteCallback on this object when it finishes after 1
			// second; that callback sets bsw, so the menu stays locked during the slide.
			iTween.MoveTo(rspec, iTween.Hash("x",1,"y",0,"z",2,"time",1f,"oncomplete","OnCompleteCallback","oncompleteparams", "Complete", "oncompletetarget",gameObject));
			Vector3 startPos = start.transform.position;
			startPos.x = 2;
			start.transform.position = startPos;
			iTween.FadeTo(black,iTween.Hash("alpha",0,"time",1f));
			title.sound_on = 1;
			sekitome = 1;
		}
		// Menu input is ignored while svol is 1, which end() sets before the scene change, so no
		// selection can be made during the fade-out.
		if (bsw == 1 && bugdsw == 0 && title.svol != 1) {
			// Toggling is refused while the hint window is shown (x = 0.2). Opening puts the
			// cursor on the top row (y = 0); closing parks it at y = 1000, which matches no row,
			// so every row check fails until the menu is reopened.
			if (Input.GetButtonUp ("Left Shoulder")) {
				if (hint_win.transform.position.x != 0.2f) {
					if (sw == 0) {
						min.audio.Play ();
						Rect inset = kasoru.guiTexture.pixelInset;
						inset.y = 0;
						kasoru.guiTexture.pixelInset = inset;
						iTween.MoveTo (lmenu, new Vector3 (0, 0, 2), .5f);
						iTween.MoveTo (rspec, new Vector3 (0.189f, 0, 2), .5f);
						sw = 1;
					} else if (sw == 1) {
						mout.audio.Play ();
						Rect inset = kasoru.guiTexture.pixelInset;
						inset.y = 1000;
						kasoru.guiTexture.pixelInset = inset;
						iTween.MoveTo (lmenu, new Vector3 (-1, 0, 2), .5f);
						iTween.MoveTo (rspec, new Vector3 (1, 0, 2), .5f);
						sw = 0;
					}
				}
			} else if (Input.GetButtonDown ("Dup")) {
				//上
				if (hint_win.transform.position.x != 0.2f) {
					// Rows sit at y = 0, -72.5, -145 and -217.5. Up adds 72.5 and wraps from the
					// top row to the bottom, e.g. -145 becomes -72.5 and 0 becomes -217.5. Moves
					// only count once lmenu sits exactly at x = 0, after the open tween has ended.
					if (kasoru.guiTexture.pixelInset.y != 0) {
						if (lmenu.transform.position.x == 0) {
							Rect inset = kasoru.guiTexture.pixelInset;
							inset.y = inset.y + 72.5f;
							kasoru.guiTexture.pixelInset = inset;
							kasoru.audio.Play ();
						}
					} else if (kasoru.guiTexture.pixelInset.y == 0) {
						//下
						if (lmenu.transform.position.x == 0) {
							Rect inset = kasoru.guiTexture.pixelInset;
							inset.y = -217.5f;
							kasoru.guiTexture.pixelInset = inset;
							kasoru.audio.Play ();
						}
					}
				}
			}else if (Input.GetAxis ("Left Stick Vertical") < -0.9f) {
				// The vertical axis is read inverted here: below -0.9 moves up and above 0.9 moves
				// down, mirroring the d-pad branches.
				if (lsu == 0) {
					//上
					if (hint_win.transform.position.x != 0.2f) {
						if (kasoru.guiTexture.pixelInset.y != 0) {
							if (lmenu.transform.position.x == 0) {
								Rect inset = kasoru.guiTexture.pixelInset;
								inset.y = inset.y + 72.5f;
								kasoru.guiTexture.pixelInset = inset;
								kasoru.audio.Play ();
								lsu = 1;
							}
						} else if (kasoru.guiTexture.pixelInset.y == 0) {
							//下
							if (lmenu.transform.position.x == 0) {
								Rect inset = kasoru.guiTexture.pixelInset;
								inset.y = -217.5f;
								kasoru.guiTexture.pixelInset = inset;
								kasoru.audio.Play ();
								lsu = 1;
							}
						}
					}
				}
			} else if (Input.GetButtonDown ("Ddown")) {
				if (hint_win.transform.position.x != 0.2f) {
					// Down subtracts 72.5 and wraps from the bottom row to 0.
					if (kasoru.guiTexture.pixelInset.y != -217.5f) {
						if (lmenu.transform.position.x == 0) {
							Rect inset = kasoru.guiTexture.pixelInset;
							inset.y = inset.y - 72.5f;
							kasoru.guiTexture.pixelInset = inset;
							kasoru.audio.Play ();
						}
					} else if (kasoru.guiTexture.pixelInset.y == -217.5f) {
						if (lmenu.transform.position.x == 0) {
							Rect inset = kasoru.guiTexture.pixelInset;
							inset.y = 0;
							kasoru.guiTexture.pixelInset = inset;
							kasoru.audio.Play ();
						}
					}
				}
			} else if (Input.GetAxis ("Left Stick Vertical") > 0.9f) {
				//下
				if (lsd == 0) {
					if (hint_win.transform.position.x != 0.2f) {
						if (kasoru.guiTexture.pixelInset.y != -217.5f) {
							if (lmenu.transform.position.x == 0) {
								Rect inset = kasoru.guiTexture.pixelInset;
								inset.y = inset.y - 72.5f;
								kasoru.guiTexture.pixelInset = inset;
								kasoru.audio.Play ();
								lsd = 1;
							}
						} else if (kasoru.guiTexture.pixelInset.y == -217.5f) {
							if (lmenu.transform.position.x == 0) {
								Rect inset = kasoru.guiTexture.pixelInset;
								inset.y = 0;
								kasoru.guiTexture.pixelInset = inset;
								kasoru.audio.Play ();
								lsd = 1;
							}
						}
					}
				}
			} else if (Input.GetButtonDown ("Dleft")) {
				//左
				if (lmenu.transform.position.x == 0) {
					// Sideways input works only inside the hint window, where it toggles the
					// cursor between x = 56 and x = 175; left and right do the same thing because
					// there are just two choices.
					if (hint_win.transform.position.x == 0.2f) {
						if (kasoru.guiTexture.pixelInset.x == 56) {
							Rect inset = kasoru.guiTexture.pixelInset;
							inset.x = 175;
							kasoru.guiTexture.pixelInset = inset;
							kasoru.audio.Play ();
						} else if (kasoru.guiTexture.pixelInset.x == 175) {
							Rect inset = kasoru.guiTexture.pixelInset;
							inset.x = 56;
							kasoru.guiTexture.pixelInset = inset;
							kasoru.audio.Play ();
						}
					}
				}
			} else if (Input.GetButtonDown ("Dright")) {
				//右
				if (lmenu.transform.position.x == 0) {
					if (hint_win.transform.position.x == 0.2f) {
						if (kasoru.guiTexture.pixelInset.x == 56) {
							Rect inset = kasoru.guiTexture.pixelInset;
							inset.x = 175;
							kasoru.guiTexture.pixelInset = inset;
							kasoru.audio.Play ();
						} else if (kasoru.guiTexture.pixelInset.x == 175) {
							Rect inset = kasoru.guiTexture.pixelInset;
							inset.x = 56;
							kasoru.guiTexture.pixelInset = inset;
							kasoru.audio.Play ();
						}
					}
				}
			} else if (Input.GetAxis ("Left Stick Horizontal") < -0.9f) {
				//左
				if (lsl == 0) {
					if (lmenu.transform.position.x == 0) {
						if (hint_win.transform.position.x == 0.2f) {
							if (kasoru.guiTexture.pixelInset.x == 56) {
								Rect inset = kasoru.guiTexture.pixelInset;
								inset.x = 175;
								kasoru.guiTexture.pixelInset = inset;
								kasoru.audio.Play ();
								lsl = 1;
							} else if (kasoru.guiTexture.pixelInset.x == 175) {
								Rect inset = kasoru.guiTexture.pixelInset;
								inset.x = 56;
								kasoru.guiTexture.pixelInset = inset;
								kasoru.audio.Play ();
								lsl = 1;
							}
						}
					}
				}
			} else if (Input.GetAxis ("Left Stick Horizontal") > 0.9f) {
				//右
				if (lsr == 0) {
					if (lmenu.transform.position.x == 0) {
						if (hint_win.transform.position.x == 0.2f) {
							if (kasoru.guiTexture.pixelInset.x == 56) {
								Rect inset = kasoru.guiTexture.pixelInset;
								inset.x = 175;
								kasoru.guiTexture.pixelInset = inset;
								kasoru.audio.Play ();
								lsr = 1;
							} else if (kasoru.guiTexture.pixelInset.x == 175) {
								Rect inset = kasoru.guiTexture.pixelInset;
								inset.x = 56;
								kasoru.guiTexture.pixelInset = inset;
								kasoru.audio.Play ();
								lsr = 1;
							}
						}
					}
				}
			} else if (Input.GetButtonUp ("Circle")) {
				// Circle acts on release. With the hint window hidden (x = 2), the row under the
				// cursor is checked by separate ifs in order. Each branch that moves the cursor
				// sets a y that no later check matches, so only one row fires per press.
				if (lmenu.transform.position.x == 0) {
					if (hint_win.transform.position.x == 2) {
						// The top row closes the menu, the same way the shoulder button does.
						if (kasoru.guiTexture.pixelInset.y == 0) {
							audio.Play ();
							mout.audio.Play ();
							Rect inset = kasoru.guiTexture.pixelInset;
							inset.y = 1000;
							kasoru.guiTexture.pixelInset = inset;
							iTween.MoveTo (lmenu, new Vector3 (-1, 0, 2), .5f);
							iTween.MoveTo (rspec, new Vector3 (1, 0, 2), .5f);
							sw = 0;
						}
						//続ける
						if (kasoru.guiTexture.pixelInset.y == -72.5f) {
							if (l6sw == 1) {
								iTween.MoveTo (lmenu, new Vector3 (-1, 0, 2), .5f);
								iTween.MoveTo (rspec, new Vector3 (1, 0, 2), .5f);
								sw = 0;
								bugd.SendMessage ("bugdasu");
							} else if (l6sw == 0) { 
								audio.Play ();
								bugd.SendMessage ("retry");
							}

						}
						//ヒント
						if (kasoru.guiTexture.pixelInset.y == -145) {

							// With 3 hints used, only a sound plays. Otherwise the window opens at
							// x = 0.2 and the cursor goes to x = 175, y = -294, which places it on
							// the cancel choice and off every menu row.
							if (hint == 3) {
								start.audio.Play ();
								hint = 3;
							} else {
								hint_win.audio.Play ();
								Vector3 position = hint_win.transform.position;
								position.x = 0.2f;
								hint_win.transform.position = position;
								Rect inset = kasoru.guiTexture.pixelInset;
								inset.x = 175;
								kasoru.guiTexture.pixelInset = inset;
								inset = kasoru.guiTexture.pixelInset;
								inset.y = -294;
								kasoru.guiTexture.pixelInset = inset;
							}
						}
						// The bottom row fades the scene through mc and then leaves for the menu
						// scene through end().
						if (kasoru.guiTexture.pixelInset.y == -217.5f) {
							audio.Play ();
							mc.SendMessage ("fadeOut");
							StartCoroutine (end ());
						}
					}
					//ヒント画面
					else if (hint_win.transform.position.x == 0.2f) {
						//キャンセル
						if (kasoru.guiTexture.pixelInset.x == 175) {
							// x = 175 cancels: the window is hidden and the cursor returns to the
							// hint row (y = -145) with x reset to 0, leaving the hint count
							// unchanged.
							audio.Play ();
							Vector3 position = hint_win.transform.position;
							position.x = 2f;
							hint_win.transform.position = position;
							Rect inset = kasoru.guiTexture.pixelInset;
							inset.x = 0;
							kasoru.guiTexture.pixelInset = inset;
							inset = kasoru.guiTexture.pixelInset;
							inset.y = -145;
							kasoru.guiTexture.pixelInset = inset;
						} else if (kasoru.guiTexture.pixelInset.x == 56) {
							// x = 56 confirms: the count goes up by one and is stored both in
							// title.flag and in PlayerPrefs under flag plus the slot index, e.g.
							// stage 2 writes the key flag10. The window then closes the same way
							// as cancel.
							hint = hint + 1;
							title.flag [title.stage + 8] = hint;
							no = title.stage + 8;
							PlayerPrefs.SetInt ("flag"+no, title.flag [title.stage + 8]);
							PlayerPrefs.Save ();
							audio.Play ();
							Vector3 position = hint_win.transform.position;
							position.x = 2f;
							hint_win.transform.position = position;
							Rect inset = kasoru.guiTexture.pixelInset;
							inset.x = 0;
							kasoru.guiTexture.pixelInset = inset;
							inset = kasoru.guiTexture.pixelInset;
							inset.y = -145;
							kasoru.guiTexture.pixelInset = inset;
						}
					}
				}
			}else if (Input.GetButtonUp ("Cross")) {
				// Cross backs out one level: with the window hidden it closes the menu, and with
				// the window shown it hides it as cancel does. The two checks exclude each other
				// because the first never changes hint_win.
				if (lmenu.transform.position.x == 0) {
					if (hint_win.transform.position.x == 2) {
						mout.audio.Play ();
						Rect inset = kasoru.guiTexture.pixelInset;
						inset.y = 1000;
						kasoru.guiTexture.pixelInset = inset;
						iTween.MoveTo (lmenu, new Vector3 (-1, 0, 2), .5f);
						iTween.MoveTo (rspec, new Vector3 (1, 0, 2), .5f);
						sw = 0;
					}
				}
				//ヒント
				if (lmenu.transform.position.x == 0) {
					if (hint_win.transform.position.x == 0.2f) {
						rspec.audio.Play ();
						Vector3 position = hint_win.transform.position;
						position.x = 2f;
						hint_win.transform.position = position;
						Rect inset = kasoru.guiTexture.pixelInset;
						inset.x = 0;
						kasoru.guiTexture.pixelInset = inset;
						inset = kasoru.guiTexture.pixelInset;
						inset.y = -145;
						kasoru.guiTexture.pixelInset = inset;
					}
				}
			
			}
			// Latches clear only when the axis is exactly 0, so a stick resting between 0 and 0.9
			// still blocks repeats.
			if (Input.GetAxis ("Left Stick Vertical") == 0) {
				lsu = 0;
			}
			if (Input.GetAxis ("Left Stick Vertical") == 0) {
				lsd = 0;
			}
			if (Input.GetAxis ("Left Stick Horizontal") == 0) {
				lsl = 0;
			}
			if (Input.GetAxis ("Left Stick Horizontal") == 0) {
				lsr = 0;
			}
		}
	}
	/// <summary>
	/// Runs when the intro rspec tween finishes; it fades odai and unlocks the menu.
	/// </summary>
	void OnCompleteCallback(){
		iTween.FadeTo(odai,iTween.Hash("alpha",0,"time",1f));
		bsw = 1;
	}

		
	/// <summary>
	/// Setting svol first stops menu input in Update; the 1-second wait gives the fade time to play
	/// before the menu scene loads.
	/// </summary>
	IEnumerator end(){
		title.svol=1;
		yield return new WaitForSeconds(1.0f);
		Application.LoadLevel("menu");
	}
}
