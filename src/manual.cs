/*
 * Shows an eight-page manual: page 0 to 7 selects texture m1 to m8 for aq, and left or right input
 * steps through the pages with wraparound. Cross fades out and returns to the menu scene.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class manual : MonoBehaviour {
	/// <summary>
	/// Static, so the chosen page outlives this scene and the manual reopens where it was left.
	/// </summary>
	public static int page;
	public GameObject cam;
	public GameObject aq;
	public Texture m1;
	public Texture m2;
	public Texture m3;
	public Texture m4;
	public Texture m5;
	public Texture m6;
	public Texture m7;
	public Texture m8;
	int lsr;
	int lsl;
	int vol;
	
	/// <summary>
	/// Sets flag 25 and saves it under the key flag25.
	/// </summary>
	void Start () {
		title.flag[25] = 1;
		PlayerPrefs.SetInt("flag25",title.flag[25]);
		PlayerPrefs.Save();
	}

	void Update (){
		// Once end() sets vol, input stops and the camera's music drops by 0.01 per frame; from a
		// volume of 1 that takes 100 frames.
		if (vol == 1) {
			if (cam.audio.volume > 0) {
				cam.audio.volume = cam.audio.volume - 0.01f;
			}
			
		}else if(vol != 1){
			// The texture is set before input is read, so a page change shows on the next frame.
			if (page == 0) {
				aq.guiTexture.texture = m1;
			} else if (page == 1) {
				aq.guiTexture.texture = m2;
			} else if (page == 2) {
				aq.guiTexture.texture = m3;
			} else if (page == 3) {
				aq.guiTexture.texture = m4;
			} else if (page == 4) {
				aq.guiTexture.texture = m5;
			} else if (page == 5) {
				aq.guiTexture.texture = m6;
			} else if (page == 6) {
				aq.guiTexture.texture = m7;
			} else if (page == 7) {
				aq.guiTexture.texture = m8;
			}
			if(Input.GetButtonDown("Dright")){
				//右
				aq.audio.Play();
				// Right from page 7 wraps to 0; left from page 0 wraps to 7.
				if(page == 7){
					page = 0;
				}else{
					page = page + 1;
				}
			}
			if(Input.GetButtonDown("Dleft")){
				//左
				aq.audio.Play();
					if(page == 0){
						page = 7;
					}else{
						page = page - 1;
					}
			}
			// The stick acts once per push: lsr or lsl blocks repeats until the axis returns
			// exactly to 0.
			if (Input.GetAxis ("Left Stick Horizontal") > 0.9f) {
				//右
					if(lsr==0){
				aq.audio.Play();
					if(page == 7){
						page = 0;
						lsr = 1;
					}else{
							page = page + 1;
							lsr = 1;
					}
					}
			}
			if (Input.GetAxis ("Left Stick Horizontal") < -0.9f) {
				//左
					if(lsl==0){
				aq.audio.Play();
					if(page == 0){
						page = 7;
							lsl = 1;
					}else{
						page = page - 1;
							lsl = 1;
					}
					}
			}
			
			if (Input.GetButtonDown ("Cross")) {
				//戻る
				Camera.main.SendMessage ("fadeOut");
				StartCoroutine (end ());
			}
						
			if (Input.GetAxis ("Left Stick Horizontal") == 0) {
				lsl = 0;
			}
			if (Input.GetAxis ("Left Stick Horizontal") == 0) {
				lsr = 0;
			}
		}
	}
	IEnumerator end(){
		vol=1;
		yield return new WaitForSeconds(1.0f);
		Application.LoadLevel("menu");
	}
}
