/*
 * Runs the stage result screen and its two-row menu. bugdasu or bugdenai shows one of two result
 * textures, shrinks this object to zero width over two seconds and dims the black overlay. iTween
 * then calls OnCompleteCallback, which moves the menu into view and unlocks input. Update moves a
 * cursor between a retry row (pixelInset.y 0) and a menu row (y -44). On Circle it fades out and,
 * one second later, reloads the current scene or loads "menu". bugdasu also records the first
 * clear of the current stage in title.flag and PlayerPrefs.
 */
using System;
using Boo.Lang;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class bugdenai_js : MonoBehaviour
{
	public UnityEngine.Texture dasu;
	
	public UnityEngine.Texture denai;
	
	public UnityEngine.GameObject bugd_menu;
	
	public UnityEngine.GameObject black;
	
	public UnityEngine.GameObject bugd_kasoru;
	
	public UnityEngine.GameObject mc;
	
	/// <summary>
	/// Stays 0 until OnCompleteCallback sets it to 1, so Update ignores input while the two-second
	/// result animation plays.
	/// </summary>
	public  int bugsw;
	
	public  int ko;
	
	public  int no;
	
	public  int hc;
	
	/// <summary>
	/// Stick latches: lsu and lsd become 1 when a stick push moves the cursor. They clear only when
	/// the axis reads exactly 0, so holding the stick moves the cursor once instead of every frame.
	/// </summary>
	int lsu;
	
	int lsd;
	
	public virtual void Start()
	{
		// Clears the lock that end1 and end2 set, so a freshly loaded scene accepts menu input
		// again.
		title.svol = 0;
	}
	
	public virtual void Update()
	{
		if (bugsw == 1 && title.svol != 1)
		{
			if (UnityEngine.Input.GetButtonDown("Ddown"))
			{
				// With only two rows, Ddown wraps: it goes to -44 from anywhere else and from -44
				// back to 0.
				if (bugd_kasoru.guiTexture.pixelInset.y != -44)
				{
					UnityEngine.Rect inset = bugd_kasoru.guiTexture.pixelInset;
					inset.y = -44;
					bugd_kasoru.guiTexture.pixelInset = inset;
					bugd_kasoru.audio.Play();
				}
				else
				{
					if (bugd_kasoru.guiTexture.pixelInset.y == -44)
					{
						UnityEngine.Rect inset = bugd_kasoru.guiTexture.pixelInset;
						inset.y = 0;
						bugd_kasoru.guiTexture.pixelInset = inset;
						bugd_kasoru.audio.Play();
					}
				}
			}
			// An axis above 0.9 acts like Ddown, and the lsd check limits it to one move per push.
			if (!(UnityEngine.Input.GetAxis("Left Stick Vertical") <= 0.9f) && lsd == 0)
			{
				if (bugd_kasoru.guiTexture.pixelInset.y != -44)
				{
					UnityEngine.Rect inset = bugd_kasoru.guiTexture.pixelInset;
					inset.y = -44;
					bugd_kasoru.guiTexture.pixelInset = inset;
					bugd_kasoru.audio.Play();
					lsd = 1;
				}
				else
				{
					if (bugd_kasoru.guiTexture.pixelInset.y == -44)
					{
						UnityEngine.Rect inset = bugd_kasoru.guiTexture.pixelInset;
						inset.y = 0;
						bugd_kasoru.guiTexture.pixelInset = inset;
						bugd_kasoru.audio.Play();
						lsd = 1;
					}
				}
			}
			if (UnityEngine.Input.GetButtonDown("Dup"))
			{
				if (bugd_kasoru.guiTexture.pixelInset.y != 0)
				{
					UnityEngine.Rect inset = bugd_kasoru.guiTexture.pixelInset;
					inset.y = 0;
					bugd_kasoru.guiTexture.pixelInset = inset;
					bugd_kasoru.audio.Play();
				}
				else
				{
					if (bugd_kasoru.guiTexture.pixelInset.y == 0)
					{
						UnityEngine.Rect inset = bugd_kasoru.guiTexture.pixelInset;
						inset.y = -44;
						bugd_kasoru.guiTexture.pixelInset = inset;
						bugd_kasoru.audio.Play();
					}
				}
			}
			// An axis below -0.9 acts like Dup, latched by lsu in the same way.
			if (!(UnityEngine.Input.GetAxis("Left Stick Vertical") >= -0.9f) && lsu == 0)
			{
				if (bugd_kasoru.guiTexture.pixelInset.y != 0)
				{
					UnityEngine.Rect inset = bugd_kasoru.guiTexture.pixelInset;
					inset.y = 0;
					bugd_kasoru.guiTexture.pixelInset = inset;
					bugd_kasoru.audio.Play();
					lsu = 1;
				}
				else
				{
					if (bugd_kasoru.guiTexture.pixelInset.y == 0)
					{
						UnityEngine.Rect inset = bugd_kasoru.guiTexture.pixelInset;
						inset.y = -44;
						bugd_kasoru.guiTexture.pixelInset = inset;
						bugd_kasoru.audio.Play();
						lsu = 1;
					}
				}
			}
			if (UnityEngine.Input.GetAxis("Left Stick Vertical") == 0)
			{
				lsu = 0;
			}
			if (UnityEngine.Input.GetAxis("Left Stick Vertical") == 0)
			{
				lsd = 0;
			}
			if (UnityEngine.Input.GetButtonDown("Circle"))
			{
				// Row 0 retries and row -44 goes to the menu. retry does not move the cursor, so
				// only one branch runs per press.
				if (bugd_kasoru.guiTexture.pixelInset.y == 0)
				{
					black.audio.Play();
					retry();
				}
				if (bugd_kasoru.guiTexture.pixelInset.y == -44)
				{
					black.audio.Play();
					mc.SendMessage("fadeOut");
					StartCoroutine_Auto(end1());
				}
			}
		}
	}
	
	/// <summary>
	/// On the first clear of a stage, while title.flag[stage] is still 0, this copies flag[stage+8]
	/// into flag[stage+16], sets flag[stage] to 1 and flag[stage+8] to 3, and saves each one. For
	/// stage 3 that saves flag19 from flag11, then flag3 = 1 and flag11 = 3.
	/// </summary>
	public virtual  void  bugdasu()
	{
		ko = 1;
		if (title.flag[title.stage] == 0)
		{
			title.flag[title.stage + 16] = title.flag[title.stage + 8];
			no = title.stage + 16;
			UnityEngine.PlayerPrefs.SetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition("flag", no), title.flag[title.stage + 16]);
			title.flag[title.stage] = 1;
			UnityEngine.PlayerPrefs.SetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition("flag", title.stage), title.flag[title.stage]);
			title.flag[title.stage + 8] = 3;
			hc = title.stage + 8;
			UnityEngine.PlayerPrefs.SetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition("flag", hc), title.flag[title.stage + 8]);
			UnityEngine.PlayerPrefs.Save();
		}
		// This all-stages check runs on every call, and it sets and saves flag 26 once flags 1 to
		// 8 all equal 1.
		if (title.flag[1] == 1 && (title.flag[2] == 1 && (title.flag[3] == 1 && (title.flag[4] == 1 && (title.flag[5] == 1 && (title.flag[6] == 1 && (title.flag[7] == 1 && title.flag[8] == 1)))))))
		{
			title.flag[26] = 1;
			UnityEngine.PlayerPrefs.SetInt("flag26", title.flag[26]);
			UnityEngine.PlayerPrefs.Save();
		}
		audio.Play();
		guiTexture.texture = dasu;
		UnityEngine.Vector3 position = gameObject.transform.position;
		position.y = 0.5f;
		gameObject.transform.position = position;
		// iTween calls OnCompleteCallback by name on this gameObject when the scale finishes, so
		// renaming that method leaves the menu locked.
		iTween.ScaleTo(gameObject, iTween.Hash(new object[]{"x", 0, "time", 2f, "oncomplete", "OnCompleteCallback", "oncompleteparams", "Complete", "oncompletetarget", gameObject}));
		iTween.FadeTo(black, iTween.Hash(new object[]{"alpha", 0.33f, "time", 2f}));
		UnityEngine.Rect inset = bugd_kasoru.guiTexture.pixelInset;
		inset.y = -44;
		bugd_kasoru.guiTexture.pixelInset = inset;
	}
	
	/// <summary>
	/// Uses the same animation as bugdasu, but plays bugd_menu's sound, changes no flags and starts
	/// the cursor on row 0 instead of -44.
	/// </summary>
	public virtual  void  bugdenai()
	{
		ko = 1;
		bugd_menu.audio.Play();
		guiTexture.texture = denai;
		UnityEngine.Vector3 position = gameObject.transform.position;
		position.y = 0.5f;
		gameObject.transform.position = position;
		iTween.ScaleTo(gameObject, iTween.Hash(new object[]{"x", 0, "time", 2f, "oncomplete", "OnCompleteCallback", "oncompleteparams", "Complete", "oncompletetarget", gameObject}));
		iTween.FadeTo(black, iTween.Hash(new object[]{"alpha", 0.33f, "time", 2f}));
		UnityEngine.Rect inset = bugd_kasoru.guiTexture.pixelInset;
		inset.y = 0;
		bugd_kasoru.guiTexture.pixelInset = inset;
	}
	
	public virtual  void  OnCompleteCallback()
	{
		UnityEngine.Vector3 position = bugd_menu.transform.position;
		position.y = -0.25f;
		bugd_menu.transform.position = position;
		bugsw = 1;
	}
	
	public virtual  void  retry()
	{
		mc.SendMessage("fadeOut");
		StartCoroutine_Auto(end2());
	}
	
	public virtual IEnumerator  end1()
	{
		// Set before the wait so that Update takes no more choices during the fade.
		title.svol = 1;
		yield return new UnityEngine.WaitForSeconds(1);
		UnityEngine.Application.LoadLevel("menu");
	}
	
	public virtual IEnumerator  end2()
	{
		title.svol = 1;
		yield return new UnityEngine.WaitForSeconds(1);
		UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
	}
	
	public virtual void  Main()
	{
	}
}
