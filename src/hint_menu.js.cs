/*
 * Each frame reads hint from the lbutton component on lmenu and updates this GUIText. Values 0 to
 * 2 show a white label offering hint number hint + 1, and any other value leaves the label
 * unchanged.
 */
using System;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class hint_menu : MonoBehaviour
{
	public UnityEngine.GameObject lmenu;
	
	public virtual  void  Start()
	{
	}
	
	public virtual  void  Update()
	{
		int hint = ((lbutton) lmenu.GetComponent(typeof(lbutton))).hint;
		if (hint == 0)
		{
			((GUIText) GetComponent(typeof(GUIText))).color = UnityEngine.Color.white;
			((GUIText) GetComponent(typeof(GUIText))).text = "ヒント[１]を表示する";
		}
		if (hint == 1)
		{
			((GUIText) GetComponent(typeof(GUIText))).color = UnityEngine.Color.white;
			((GUIText) GetComponent(typeof(GUIText))).text = "ヒント[２]を表示する";
		}
		if (hint == 2)
		{
			((GUIText) GetComponent(typeof(GUIText))).color = UnityEngine.Color.white;
			((GUIText) GetComponent(typeof(GUIText))).text = "ヒント[３]を表示する";
		}
		// At 3 every hint has been shown, so the label turns gray and says so.
		if (hint == 3)
		{
			((GUIText) GetComponent(typeof(GUIText))).color = UnityEngine.Color.gray;
			((GUIText) GetComponent(typeof(GUIText))).text = "全ヒント表示済み";
		}
	}
	
	public virtual void  Main()
	{
	}
}
