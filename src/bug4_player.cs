/*
 * Animates and controls a sprite player every frame, and opens or closes an overlay menu and map.
 * Audio is started or faded from static flags on title. Everything else runs only while lb's
 * lbutton reports bsw 1 and sw 0 and bugd's bugdenai_js reports ko 0. Three private flags decide
 * what input does: tbsw marks the menu open, sbsw marks the map open, and atime marks an iTween
 * fade in progress. Only the OnCompleteCallback fade callback clears atime. Pressing Square and
 * Triangle on the same frame fades all panels and leads through OnCompleteCallback1 and end to a
 * bugdasu message to bugd.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bug4_player : MonoBehaviour  {
	public GameObject bugd;
	public GameObject lb;
	public GameObject menu;
	public GameObject map;
	public GameObject yubi;
	public GameObject can;
	public GameObject boo;
	public Texture2D[] framesf;
	public Texture2D[] framesb;
	public Texture2D[] framesl;
	public Texture2D[] framesr;
	public float framesPerSecond = 10.0f;
	/// <summary>
	/// Picks the frame set, where 1 uses framesf, 2 framesb, 3 framesl and 4 framesr; it keeps the
	/// last direction moved, so that loop keeps playing while standing still.
	/// </summary>
	private int news;
	private int tbsw;
	private int sbsw;
	/// <summary>
	/// Set to 1 when a fade starts and back to 0 by OnCompleteCallback, so open and close presses
	/// are ignored until the fade ends.
	/// </summary>
	private int atime;
	/// <summary>
	/// lsu and lsd latch a full stick tilt so one push moves the cursor one row; they are cleared
	/// only when the vertical axis reads exactly 0.
	/// </summary>
	private int lsu;
	private int lsd;

	void  Start(){
		news = 1;
	}
	
	void  Update(){
		// sound_on is a one-shot request; clearing it stops the clip from restarting on every
		// frame.
		if(title.sound_on == 1){
			audio.Play();
			title.sound_on = 0;
		}
		// Volume drops 0.01 per frame while svol is 1, so from 1.0 it reaches 0 after about 100
		// frames.
		if(title.svol == 1){
			if(audio.volume > 0){
				audio.volume = audio.volume - 0.01f;
			}
		}
		var bsw = lb.GetComponent<lbutton>().bsw;
		var sw = lb.GetComponent<lbutton>().sw;
		var ko = bugd.GetComponent<bugdenai_js>().ko;
		if(bsw == 1 && ko == 0 && sw == 0){
			// The index comes from global time rather than from when walking began; at 10 fps and
			// 2.35 s it is 23, and with 8 frames 23 % 8 gives frame 7.
			int index = (int)(Time.time * framesPerSecond);
			switch(news){
			case 1:
				index = index % framesf.Length;
				renderer.material.mainTexture = framesf[index];
				break;
			case 2:
				index = index % framesb.Length;
				renderer.material.mainTexture = framesb[index];
				break;
			case 3:
				index = index % framesl.Length;
				renderer.material.mainTexture = framesl[index];
				break;
			case 4:
				index = index % framesr.Length;
				renderer.material.mainTexture = framesr[index];
				break;
			}
			// Later checks overwrite news, so holding up and right together moves diagonally and
			// shows the back frames.
			if(tbsw == 0 && sbsw == 0 && atime == 0){
				if(Input.GetButton("Dleft")|| Input.GetAxis("Left Stick Horizontal")< -0.5f){
					transform.Translate (transform.right * -0.03f);
					news = 3;
				}
				if(Input.GetButton("Dright") || Input.GetAxis("Left Stick Horizontal")> 0.5f){
					transform.Translate (transform.right * 0.03f);
					news = 4;
				}
				if(Input.GetButton("Dup") || Input.GetAxis("Left Stick Vertical")< -0.5f){
					transform.Translate (transform.forward * 0.03f);
					news = 2;
				}
				if(Input.GetButton("Ddown") || Input.GetAxis("Left Stick Vertical")> 0.5f){
					transform.Translate (transform.forward * -0.03f);
					news = 1;
				}
			}else{
				// The cursor only moves once the menu fade has set yubi's alpha to exactly 0.43.
				if(yubi.guiTexture.color.a == 0.43f){
					if(Input.GetButtonDown("Dup")){
						// Rows sit at y 0, -42, -84, -126 and -168; going up from 0 wraps to -168,
						// and going down from -168 wraps to 0.
						if(yubi.guiTexture.pixelInset.y != 0){
							Rect inset = yubi.guiTexture.pixelInset;
							inset.y = inset.y + 42;
							yubi.guiTexture.pixelInset = inset;
							yubi.audio.Play ();
						}else if(yubi.guiTexture.pixelInset.y == 0){
							Rect inset = yubi.guiTexture.pixelInset;
							inset.y = -168;
							yubi.guiTexture.pixelInset = inset;
							yubi.audio.Play ();						
						}
						
					}
					if(Input.GetButtonDown("Ddown")){
						if(yubi.guiTexture.pixelInset.y != -168){
							Rect inset = yubi.guiTexture.pixelInset;
							inset.y = inset.y - 42;
							yubi.guiTexture.pixelInset = inset;
							yubi.audio.Play ();	
						}else if(yubi.guiTexture.pixelInset.y == -168){
							Rect inset = yubi.guiTexture.pixelInset;
							inset.y = 0;
							yubi.guiTexture.pixelInset = inset;
							yubi.audio.Play ();	
						}
					}
					
					
					
					//lstick
					
					
					if(Input.GetAxis("Left Stick Vertical")< -0.9f && lsu == 0){
						if(yubi.guiTexture.pixelInset.y != 0){
							Rect inset = yubi.guiTexture.pixelInset;
							inset.y = inset.y + 42;
							yubi.guiTexture.pixelInset = inset;
							yubi.audio.Play();
							lsu = 1;
						}else if(yubi.guiTexture.pixelInset.y == 0){
							Rect inset = yubi.guiTexture.pixelInset;
							inset.y = -168;
							yubi.guiTexture.pixelInset = inset;
							yubi.audio.Play();	
							lsu = 1;
						}
					}
					if(Input.GetAxis("Left Stick Vertical")> 0.9f && lsd == 0){
						if(yubi.guiTexture.pixelInset.y != -168){
							Rect inset = yubi.guiTexture.pixelInset;
							inset.y = inset.y - 42;
							yubi.guiTexture.pixelInset = inset;
							yubi.audio.Play();	
							lsd = 1;
						}else if(yubi.guiTexture.pixelInset.y == -168){
							Rect inset = yubi.guiTexture.pixelInset;
							inset.y = 0;
							yubi.guiTexture.pixelInset = inset;
							yubi.audio.Play();	
							lsd = 1;
						}
					}
				}
			}
			// Acts on release and puts the cursor back on the top row before fading the menu in.
			if(Input.GetButtonUp("Triangle") && atime == 0 && tbsw == 0 && sbsw == 0){
				map.audio.Play();
				Rect inset = yubi.guiTexture.pixelInset;
				inset.y = 0;
				yubi.guiTexture.pixelInset = inset;
				iTween.FadeTo(menu, iTween.Hash("alpha",0.43f, "time", 1f, "oncomplete", "OnCompleteCallback", "oncompleteparams", "Complete", "oncompletetarget", gameObject));
				iTween.FadeTo(yubi, iTween.Hash("alpha",0.43f, "time", 1f));
				tbsw = 1;
				atime = 1;
			}
			if(Input.GetButtonUp("Square") && atime == 0 && sbsw == 0 && tbsw == 0){
				map.audio.Play();
				iTween.FadeTo(map, iTween.Hash("alpha", 0.5f, "time", 1f, "oncomplete", "OnCompleteCallback", "oncompleteparams", "Complete", "oncompletetarget", gameObject));
				sbsw = 1;
				atime = 1;
			}
			// Both buttons must go down on the same frame; setting tbsw and sbsw blocks the
			// single-button releases that follow.
			if(Input.GetButtonDown("Square") && Input.GetButtonDown("Triangle") && atime == 0 && sbsw == 0 && tbsw == 0){
				map.audio.Play();
				sbsw = 1;
				tbsw = 1;
				iTween.FadeTo(menu, iTween.Hash("alpha", 0.2f, "time", 1f, "oncomplete", "OnCompleteCallback1", "oncompleteparams", "Complete", "oncompletetarget", gameObject));
				iTween.FadeTo(yubi, iTween.Hash("alpha", 0.2f, "time", 1f));
				iTween.FadeTo(map, iTween.Hash("alpha", 0.2f, "time", 1f));
			}
			// Closes whichever single panel is open; with both open, neither branch matches.
			if(Input.GetButtonDown("Cross") && atime == 0){
				if(sbsw == 1 && tbsw == 0){
					can.audio.Play();
					iTween.FadeTo(map, iTween.Hash("alpha",0, "time", 1f, "oncomplete", "OnCompleteCallback", "oncompleteparams", "Complete", "oncompletetarget", gameObject));
					sbsw = 0;
					atime = 1;
				}else if(tbsw == 1 && sbsw == 0){
					can.audio.Play();
					iTween.FadeTo(menu, iTween.Hash("alpha",0, "time", 1f, "oncomplete", "OnCompleteCallback", "oncompleteparams", "Complete", "oncompletetarget", gameObject));
					iTween.FadeTo(yubi, iTween.Hash("alpha",0, "time", 1f));
					tbsw = 0;
					atime = 1;
				}
			}
			if(Input.GetButtonDown("Circle")){
				// Rows 0 to -126 only play the boo sound, while the bottom row closes the menu the
				// way Cross does.
				if(yubi.guiTexture.color.a == 0.43f){
					if(yubi.guiTexture.pixelInset.y == 0){
						boo.audio.Play();
					}else if(yubi.guiTexture.pixelInset.y == -42){
						boo.audio.Play();
					}else if(yubi.guiTexture.pixelInset.y == -84){
						boo.audio.Play();
					}else if(yubi.guiTexture.pixelInset.y == -126){
						boo.audio.Play();
					}else if(yubi.guiTexture.pixelInset.y == -168){
						menu.audio.Play();
						iTween.FadeTo(menu, iTween.Hash("alpha",0, "time", 1f, "oncomplete", "OnCompleteCallback", "oncompleteparams", "Complete", "oncompletetarget", gameObject));
						iTween.FadeTo(yubi, iTween.Hash("alpha",0, "time", 1f));
						tbsw = 0;
						atime = 1;
					}
				}
			}
			if(Input.GetAxis("Left Stick Vertical")== 0){
				lsu = 0;
			}
			if(Input.GetAxis("Left Stick Vertical")== 0){
				lsd = 0;
			}
		}
	}
	
	/// <summary>
	/// Named as the oncomplete target of every fade that sets atime, so finishing any of them
	/// allows input again.
	/// </summary>
	public void OnCompleteCallback() {
		atime = 0;
	}
	public void OnCompleteCallback1() {
		audio.Stop();
		StartCoroutine(end());
	}
	/// <summary>
	/// Setting ko to 1 fails Update's ko == 0 gate, which freezes animation and input for the 5 s
	/// before bugdasu is sent.
	/// </summary>
	public IEnumerator end(){
		bugd.GetComponent<bugdenai_js>().ko = 1;
		yield return new WaitForSeconds(5.0f);
		bugd.SendMessage("bugdasu");
	}
}
