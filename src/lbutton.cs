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
	public int sw;
	public int bsw;
	public int hint;
	public int l6sw;
	public int no;
	int lsu;
	int lsd;
	int lsl;
	int lsr;
	int sekitome;
	
	void Start () {
		float a = -0.35f;
		Vector3 pos = lmenu.transform.position;
		pos.x = a;
		lmenu.transform.position = pos;
		// Hint count for this stage is kept in title.flag at stage + 8, and that slot is written
		// back whenever a hint is taken.
		hint = title.flag[title.stage + 8];
		l6sw = 0;
		// Flag 25 is set and persisted every time this scene starts.
		title.flag[25] = 1;
		PlayerPrefs.SetInt("flag25",title.flag[25]);
		PlayerPrefs.Save();
	}

	void Update (){
		int bugdsw;
		bugdsw = bugd.GetComponent<bugdenai_js>().ko;
		// sekitome latches so this intro can fire only once per scene load, even though bsw stays
		// 0 until the tween finishes.
		if(bsw == 0 && Input.GetButtonDown("Circle") && sekitome == 0){ 
			audio.Play();
			// OnCompleteCallback sets bsw to 1 when this move ends, which is what unlocks the menu
			// input below.
			iTween.MoveTo(rspec, iTween.Hash("x",1,"y",0,"z",2,"time",1f,"oncomplete","OnCompleteCallback","oncompleteparams", "Complete", "oncompletetarget",gameObject));
			float pos_x;
			pos_x = 2;
			Vector3 lspos;
			lspos = start.transform.position;
			lspos.x = pos_x;
			start.transform.position = lspos;
			iTween.FadeTo(black,iTween.Hash("alpha",0,"time",1f));
			title.sound_on = 1;
			sekitome = 1;
		}
		// The input checks form one else-if chain, so at most one action is handled per frame, in
		// this priority order.
		if (bsw == 1 && bugdsw == 0 && title.svol != 1) {
			if (Input.GetButtonUp ("Left Shoulder")) {
				// Menu state is read from object positions: hint_win at x 0.2 means the hint
				// window is open, at x 2 it is closed. Equality on floats works only because x is
				// assigned these exact literals.
				if (hint_win.transform.position.x != 0.2f) {
					if (sw == 0) {
						min.audio.Play ();
						int a = 0;
						Rect bf;
						// Cursor row is encoded in pixelInset.y: 0 resume, -72.5 retry, -145 hint,
						// -217.5 return to menu, and 1000 parks it off screen while the menu is
						// hidden.
						bf = kasoru.guiTexture.pixelInset;
						bf.y = a;
						kasoru.guiTexture.pixelInset = bf;
						// Opening the menu puts the cursor on the first row before the slide
						// starts.
						iTween.MoveTo (lmenu, new Vector3 (0, 0, 2), .5f);
						iTween.MoveTo (rspec, new Vector3 (0.189f, 0, 2), .5f);
						sw = 1;
					} else if (sw == 1) {
						mout.audio.Play ();
						int b = 1000;
						Rect bs;
						bs = kasoru.guiTexture.pixelInset;
						bs.y = b;
						kasoru.guiTexture.pixelInset = bs;
						iTween.MoveTo (lmenu, new Vector3 (-1, 0, 2), .5f);
						iTween.MoveTo (rspec, new Vector3 (1, 0, 2), .5f);
						sw = 0;
					}
				}
			} else if (Input.GetButtonDown ("Dup")) {
				//上
				if (hint_win.transform.position.x != 0.2f) {
					if (kasoru.guiTexture.pixelInset.y != 0) {
						// Cursor moves only once lmenu has finished sliding to x 0, so input
						// during the tween is ignored.
						if (lmenu.transform.position.x == 0) {
							// Moving up adds one 72.5 step, for example -145 becomes -72.5; from
							// the top row (0) it wraps to -217.5.
							float a = kasoru.guiTexture.pixelInset.y + 72.5f;
							Rect bu;
							bu = kasoru.guiTexture.pixelInset;
							bu.y = a;
							kasoru.guiTexture.pixelInset = bu;
							kasoru.audio.Play ();
						}
					} else if (kasoru.guiTexture.pixelInset.y == 0) {
						//下
						if (lmenu.transform.position.x == 0) {
							float a = -217.5f;
							Rect bw;
							bw = kasoru.guiTexture.pixelInset;
							bw.y = a;
							kasoru.guiTexture.pixelInset = bw;
							kasoru.audio.Play ();
						}
					}
				}
			}else if (Input.GetAxis ("Left Stick Vertical") < -0.9f) {
				// lsu latches a stick flick to a single step; it is cleared only when the vertical
				// axis returns exactly to 0.
				if (lsu == 0) {
					//上
					if (hint_win.transform.position.x != 0.2f) {
						if (kasoru.guiTexture.pixelInset.y != 0) {
							if (lmenu.transform.position.x == 0) {
								float a = kasoru.guiTexture.pixelInset.y + 72.5f;
								Rect bu;
								bu = kasoru.guiTexture.pixelInset;
								bu.y = a;
								kasoru.guiTexture.pixelInset = bu;
								kasoru.audio.Play ();
								lsu = 1;
							}
						} else if (kasoru.guiTexture.pixelInset.y == 0) {
							//下
							if (lmenu.transform.position.x == 0) {
								float a = -217.5f;
								Rect az;
								az = kasoru.guiTexture.pixelInset;
								az.y = a;
								kasoru.guiTexture.pixelInset = az;
								kasoru.audio.Play ();
								lsu = 1;
							}
						}
					}
				}
			} else if (Input.GetButtonDown ("Ddown")) {
				if (hint_win.transform.position.x != 0.2f) {
					// Moving down subtracts 72.5, for example -72.5 becomes -145; from -217.5 it
					// wraps back to 0.
					if (kasoru.guiTexture.pixelInset.y != -217.5f) {
						if (lmenu.transform.position.x == 0) {
							float a = kasoru.guiTexture.pixelInset.y - 72.5f;
							Rect cc;
							cc = kasoru.guiTexture.pixelInset;
							cc.y = a;
							kasoru.guiTexture.pixelInset = cc;
							kasoru.audio.Play ();
						}
					} else if (kasoru.guiTexture.pixelInset.y == -217.5f) {
						if (lmenu.transform.position.x == 0) {
							int a = 0;
							Rect ce;
							ce = kasoru.guiTexture.pixelInset;
							ce.y = a;
							kasoru.guiTexture.pixelInset = ce;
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
								float a = kasoru.guiTexture.pixelInset.y - 72.5f;
								Rect cg;
								cg = kasoru.guiTexture.pixelInset;
								cg.y = a;
								kasoru.guiTexture.pixelInset = cg;
								kasoru.audio.Play ();
								lsd = 1;
							}
						} else if (kasoru.guiTexture.pixelInset.y == -217.5f) {
							if (lmenu.transform.position.x == 0) {
								int a = 0;
								Rect ci;
								ci = kasoru.guiTexture.pixelInset;
								ci.y = a;
								kasoru.guiTexture.pixelInset = ci;
								kasoru.audio.Play ();
								lsd = 1;
							}
						}
					}
				}
			} else if (Input.GetButtonDown ("Dleft")) {
				//左
				if (lmenu.transform.position.x == 0) {
					if (hint_win.transform.position.x == 0.2f) {
						// In the hint window pixelInset.x toggles between 56 (confirm) and 175
						// (cancel); left and right do the same thing since there are only two
						// choices.
						if (kasoru.guiTexture.pixelInset.x == 56) {
							int a = 175;
							Rect ck;
							ck = kasoru.guiTexture.pixelInset;
							ck.x = a;
							kasoru.guiTexture.pixelInset = ck;
							kasoru.audio.Play ();
						} else if (kasoru.guiTexture.pixelInset.x == 175) {
							int a = 56;
							Rect cm;
							cm = kasoru.guiTexture.pixelInset;
							cm.x = a;
							kasoru.guiTexture.pixelInset = cm;
							kasoru.audio.Play ();
						}
					}
				}
			} else if (Input.GetButtonDown ("Dright")) {
				//右
				if (lmenu.transform.position.x == 0) {
					if (hint_win.transform.position.x == 0.2f) {
						if (kasoru.guiTexture.pixelInset.x == 56) {
							int a = 175;
							Rect co;
							co = kasoru.guiTexture.pixelInset;
							co.x = a;
							kasoru.guiTexture.pixelInset = co;
							kasoru.audio.Play ();
						} else if (kasoru.guiTexture.pixelInset.x == 175) {
							int a = 56;
							Rect cq;
							cq = kasoru.guiTexture.pixelInset;
							cq.x = a;
							kasoru.guiTexture.pixelInset = cq;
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
								int a = 175;
								Rect cs;
								cs = kasoru.guiTexture.pixelInset;
								cs.x = a;
								kasoru.guiTexture.pixelInset = cs;
								kasoru.audio.Play ();
								lsl = 1;
							} else if (kasoru.guiTexture.pixelInset.x == 175) {
								int a = 56;
								Rect cu;
								cu = kasoru.guiTexture.pixelInset;
								cu.x = a;
								kasoru.guiTexture.pixelInset = cu;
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
								int a = 175;
								Rect cw;
								cw = kasoru.guiTexture.pixelInset;
								cw.x = a;
								kasoru.guiTexture.pixelInset = cw;
								kasoru.audio.Play ();
								lsr = 1;
							} else if (kasoru.guiTexture.pixelInset.x == 175) {
								int a = 56;
								Rect cy;
								cy = kasoru.guiTexture.pixelInset;
								cy.x = a;
								kasoru.guiTexture.pixelInset = cy;
								kasoru.audio.Play ();
								lsr = 1;
							}
						}
					}
				}
			} else if (Input.GetButtonUp ("Circle")) {
				if (lmenu.transform.position.x == 0) {
					if (hint_win.transform.position.x == 2) {
						// The row checks below are separate ifs, not else-ifs; the hint branch
						// changes y to -294, which matches none of the later rows, so only one
						// action runs.
						if (kasoru.guiTexture.pixelInset.y == 0) {
							audio.Play ();
							mout.audio.Play ();
							Rect ca;
							ca = kasoru.guiTexture.pixelInset;
							ca.y = 1000;
							kasoru.guiTexture.pixelInset = ca;
							iTween.MoveTo (lmenu, new Vector3 (-1, 0, 2), .5f);
							iTween.MoveTo (rspec, new Vector3 (1, 0, 2), .5f);
							sw = 0;
						}
						//続ける
						if (kasoru.guiTexture.pixelInset.y == -72.5f) {
							// l6sw is set to 0 in Start and is not changed here, so retry normally
							// sends "retry"; a value of 1 closes the menu and sends "bugdasu"
							// instead.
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

							// Three hints is the cap; at 3 only a sound plays and the window does
							// not open.
							if (hint == 3) {
								start.audio.Play ();
								hint = 3;
							} else {
								hint_win.audio.Play ();
								float a = 0.2f;
								Vector3 hw;
								hw = hint_win.transform.position;
								hw.x = a;
								hint_win.transform.position = hw;
								// Opening the hint window puts the cursor on cancel (x 175) in the
								// window's own row (y -294).
								int b = 175;
								Rect hx;
								hx = kasoru.guiTexture.pixelInset;
								hx.x = b;
								kasoru.guiTexture.pixelInset = hx;
								int c = -294;
								Rect hz;
								hz = kasoru.guiTexture.pixelInset;
								hz.y = c;
								kasoru.guiTexture.pixelInset = hz;
							}
						}
						if (kasoru.guiTexture.pixelInset.y == -217.5f) {
							audio.Play ();
							mc.SendMessage ("fadeOut");
							// Setting title.svol to 1 inside end blocks all further menu input
							// during the one-second fade before the scene loads.
							StartCoroutine (end ());
						}
					}
					//ヒント画面
					else if (hint_win.transform.position.x == 0.2f) {
						//キャンセル
						if (kasoru.guiTexture.pixelInset.x == 175) {
							audio.Play ();
							float a = 2f;
							Vector3 hw;
							hw = hint_win.transform.position;
							hw.x = a;
							hint_win.transform.position = hw;
							int b = 0;
							Rect ib;
							ib = kasoru.guiTexture.pixelInset;
							ib.x = b;
							kasoru.guiTexture.pixelInset = ib;
							int c = -145;
							Rect isq;
							isq = kasoru.guiTexture.pixelInset;
							isq.y = c;
							kasoru.guiTexture.pixelInset = isq;
						} else if (kasoru.guiTexture.pixelInset.x == 56) {
							// Confirming uses up one hint and saves it at once under the key
							// "flag" + (stage + 8), so the count survives a quit.
							hint = hint + 1;
							title.flag [title.stage + 8] = hint;
							no = title.stage + 8;
							PlayerPrefs.SetInt ("flag"+no, title.flag [title.stage + 8]);
							PlayerPrefs.Save ();
							audio.Play ();
							float a = 2f;
							Vector3 hw;
							hw = hint_win.transform.position;
							hw.x = a;
							hint_win.transform.position = hw;
							// Both ways of leaving the hint window put the cursor back on the hint
							// row at x 0.
							int b = 0;
							Rect ir;
							ir = kasoru.guiTexture.pixelInset;
							ir.x = b;
							kasoru.guiTexture.pixelInset = ir;
							int c = -145;
							Rect it;
							it = kasoru.guiTexture.pixelInset;
							it.y = c;
							kasoru.guiTexture.pixelInset = it;
						}
					}
				}
			}else if (Input.GetButtonUp ("Cross")) {
				if (lmenu.transform.position.x == 0) {
					// With the hint window closed, Cross hides the menu; with it open, the second
					// block below closes only the window.
					if (hint_win.transform.position.x == 2) {
						mout.audio.Play ();
						int a = 1000;
						Rect iu;
						iu = kasoru.guiTexture.pixelInset;
						iu.y = a;
						kasoru.guiTexture.pixelInset = iu;
						iTween.MoveTo (lmenu, new Vector3 (-1, 0, 2), .5f);
						iTween.MoveTo (rspec, new Vector3 (1, 0, 2), .5f);
						sw = 0;
					}
				}
				//ヒント
				if (lmenu.transform.position.x == 0) {
					if (hint_win.transform.position.x == 0.2f) {
						rspec.audio.Play ();
						float a = 2f;
						Vector3 iy;
						iy = hint_win.transform.position;
						iy.x = a;
						hint_win.transform.position = iy;
						int b = 0;
						Rect ja;
						ja = kasoru.guiTexture.pixelInset;
						ja.x = b;
						kasoru.guiTexture.pixelInset = ja;
						int c = -145;
						Rect jc;
						jc = kasoru.guiTexture.pixelInset;
						jc.y = c;
						kasoru.guiTexture.pixelInset = jc;
					}
				}
			
			}
			// Each axis clears both of its latches when centred, so a flick in either direction
			// must return to exactly 0 before it can step again.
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
	void OnCompleteCallback(){
		// Fades odai out and enables menu input once the intro slide is done.
		iTween.FadeTo(odai,iTween.Hash("alpha",0,"time",1f));
		bsw = 1;
	}

		
	IEnumerator end(){
		title.svol=1;
		yield return new WaitForSeconds(1.0f);
		Application.LoadLevel("menu");
	}
}
