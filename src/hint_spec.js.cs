/*
 * Each frame rebuilds this GUIText from the hint count on lmenu's lbutton component and the stage
 * number in title.stage. For stages 1 to 8 it writes a complete block: the stage's information
 * lines, then three hint lines. The first hint entries are revealed and the rest show question
 * marks, so hint 0 reveals none and hint 3 reveals all. A stage outside 1 to 8 or a hint outside 0
 * to 3 matches no branch and leaves the earlier text in place.
 */
using System;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class hint_spec : MonoBehaviour
{
	public UnityEngine.GameObject lmenu;
	
	public virtual  void  Start()
	{
	}
	
	/// <summary>
	/// The text is reassigned on every frame that a branch matches, even when the string is
	/// unchanged.
	/// </summary>
	public virtual  void  Update()
	{
		// Read fresh each frame, so the panel follows lbutton's count without any call from
		// lbutton.
		int hint = ((lbutton) lmenu.GetComponent(typeof(lbutton))).hint;
		// Each block repeats the full text for its hint level. Editing a hint therefore means
		// changing it in every later level too; for example, stage 3's first hint appears in the
		// hint 1, 2 and 3 blocks.
		if (hint == 0)
		{
			// With no hints revealed, every stage's text ends in three placeholder lines.
			int stage = title.stage;
			// Only stage 1 describes the controls: moving the magnifying glass with the left stick
			// or direction keys and pressing Circle on the wrong spot.
			if (stage == 1)
			{
				((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とある恋愛シミュレーションゲームの一場面\n\n・画面の全体を注意深く見て、バグを探し出そう\n\n・左スティック（方向キー）で虫めがねを動かし、\n　明らかに間違っている場所で○ボタンを押そう\n\n[ ヒント ]\n■１：？？？\n\n■２：？？？\n\n■３：？？？\n";
			}
			else
			{
				// Stages 2 and 5 both define a freeze in their information lines, and stage 7
				// defines a no-progress state. These definitions recur unchanged in all four hint
				// levels.
				if (stage == 2)
				{
					((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるＲＰＧのタイトル画面\n\n・タイトル画面内でフリーズさせよう\n\n・フリーズとは、画面が止まって動きがなくなり、\n　ゲームを進められなくなる状況の事を指す\n\n[ ヒント ]\n■１：？？？\n\n■２：？？？\n\n■３：？？？\n";
				}
				else
				{
					if (stage == 3)
					{
						((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるＲＰＧのフィールド画面\n\n・街の入口でモンスターが立ち塞がっている\n\n・なんとしても街へ辿り着こう\n\n\n[ ヒント ]\n■１：？？？\n\n■２：？？？\n\n■３：？？？\n";
					}
					else
					{
						if (stage == 4)
						{
							((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるノベルゲームのゲーム画面\n\n・物語は冒頭、なにやら事件が起こりそうな場面\n\n・第一章が終わる前にバグを見つけよう\n\n\n[ ヒント ]\n■１：？？？\n\n■２：？？？\n\n■３：？？？\n";
						}
						else
						{
							if (stage == 5)
							{
								((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるＲＰＧのフィールド画面\n\n・フィールド画面内でフリーズさせよう\n\n・フリーズとは、画面が止まって動きがなくなり、\n　ゲームを進められなくなる状況の事を指す\n\n[ ヒント ]\n■１：？？？\n\n■２：？？？\n\n■３：？？？\n";
							}
							else
							{
								// Blank lines pad stage 6's two information lines so the hint
								// header falls on the ninth line of the text, as it does for every
								// stage. Stage 1 reaches nine as header, three bullets, one
								// wrapped line and three blank lines.
								if (stage == 6)
								{
									((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるアクションゲームの開発初期の画面\n\n・バグを利用し、どこかにあるゴールへ辿り着こう\n\n\n\n\n[ ヒント ]\n■１：？？？\n\n■２：？？？\n\n■３：？？？\n";
								}
								else
								{
									if (stage == 7)
									{
										((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるＲＰＧのフィールド画面、目的地はお城\n\n・フィールド画面内で進行不能バグを見つけよう\n\n・進行不能とは、ゲーム進行が出来ない状態になり\n　リセットをするしかない状況に陥る事を指す\n\n[ ヒント ]\n■１：？？？\n\n■２：？？？\n\n■３：？？？\n";
									}
									else
									{
										if (stage == 8)
										{
											((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるノベルゲームのゲーム画面\n\n・物語は終盤、犯人に気づいた主人公の行動とは\n\n・物語が終わりを迎える前にバグを見つけよう\n\n\n[ ヒント ]\n■１：？？？\n\n■２：？？？\n\n■３：？？？\n";
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Hint 1 replaces the first placeholder; the information section matches hint 0 word for
		// word.
		if (hint == 1)
		{
			int stage = title.stage;
			if (stage == 1)
			{
				((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とある恋愛シミュレーションゲームの一場面\n\n・画面の全体を注意深く見て、バグを探し出そう\n\n・左スティック（方向キー）で虫めがねを動かし、\n　明らかに間違っている場所で○ボタンを押そう\n\n[ ヒント ]\n■１：キャラクターのグラフィックにバグはない\n\n■２：？？？\n\n■３：？？？\n";
			}
			else
			{
				if (stage == 2)
				{
					((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるＲＰＧのタイトル画面\n\n・タイトル画面内でフリーズさせよう\n\n・フリーズとは、画面が止まって動きがなくなり、\n　ゲームを進められなくなる状況の事を指す\n\n[ ヒント ]\n■１：出来ることは全てやってみよう\n\n■２：？？？\n\n■３：？？？\n";
				}
				else
				{
					if (stage == 3)
					{
						((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるＲＰＧのフィールド画面\n\n・街の入口でモンスターが立ち塞がっている\n\n・なんとしても街へ辿り着こう\n\n\n[ ヒント ]\n■１：モンスターを倒すことはできない\n\n■２：？？？\n\n■３：？？？\n";
					}
					else
					{
						if (stage == 4)
						{
							((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるノベルゲームのゲーム画面\n\n・物語は冒頭、なにやら事件が起こりそうな場面\n\n・第一章が終わる前にバグを見つけよう\n\n\n[ ヒント ]\n■１：使用するのは□ボタンと○ボタンのみ\n\n■２：？？？\n\n■３：？？？\n";
						}
						else
						{
							if (stage == 5)
							{
								((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるＲＰＧのフィールド画面\n\n・フィールド画面内でフリーズさせよう\n\n・フリーズとは、画面が止まって動きがなくなり、\n　ゲームを進められなくなる状況の事を指す\n\n[ ヒント ]\n■１：通常では起こりえない状態になるバグである\n\n■２：？？？\n\n■３：？？？\n";
							}
							else
							{
								if (stage == 6)
								{
									((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるアクションゲームの開発初期の画面\n\n・バグを利用し、どこかにあるゴールへ辿り着こう\n\n\n\n\n[ ヒント ]\n■１：ゴールは下層にある\n\n■２：？？？\n\n■３：？？？\n";
								}
								else
								{
									if (stage == 7)
									{
										((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるＲＰＧのフィールド画面、目的地はお城\n\n・フィールド画面内で進行不能バグを見つけよう\n\n・進行不能とは、ゲーム進行が出来ない状態になり\n　リセットをするしかない状況に陥る事を指す\n\n[ ヒント ]\n■１：城へ行けなくなる状況を作り出そう\n\n■２：？？？\n\n■３：？？？\n";
									}
									else
									{
										if (stage == 8)
										{
											((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるノベルゲームのゲーム画面\n\n・物語は終盤、犯人に気づいた主人公の行動とは\n\n・物語が終わりを迎える前にバグを見つけよう\n\n\n[ ヒント ]\n■１：ズバリ、文字入力の場面でバグが出る\n\n■２：？？？\n\n■３：？？？\n";
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Hint 2 keeps each stage's first hint exactly as in the hint 1 block and adds the second.
		if (hint == 2)
		{
			int stage = title.stage;
			if (stage == 1)
			{
				((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とある恋愛シミュレーションゲームの一場面\n\n・画面の全体を注意深く見て、バグを探し出そう\n\n・左スティック（方向キー）で虫めがねを動かし、\n　明らかに間違っている場所で○ボタンを押そう\n\n[ ヒント ]\n■１：キャラクターのグラフィックにバグはない\n\n■２：バグは画面の下半分のどこかにある\n\n■３：？？？\n";
			}
			else
			{
				if (stage == 2)
				{
					((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるＲＰＧのタイトル画面\n\n・タイトル画面内でフリーズさせよう\n\n・フリーズとは、画面が止まって動きがなくなり、\n　ゲームを進められなくなる状況の事を指す\n\n[ ヒント ]\n■１：出来ることは全てやってみよう\n\n■２：バグが出るのは一番最初の場面\n\n■３：？？？\n";
				}
				else
				{
					if (stage == 3)
					{
						((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるＲＰＧのフィールド画面\n\n・街の入口でモンスターが立ち塞がっている\n\n・なんとしても街へ辿り着こう\n\n\n[ ヒント ]\n■１：モンスターを倒すことはできない\n\n■２：モンスターと山の隙間から入る事はできない\n\n■３：？？？\n";
					}
					else
					{
						if (stage == 4)
						{
							((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるノベルゲームのゲーム画面\n\n・物語は冒頭、なにやら事件が起こりそうな場面\n\n・第一章が終わる前にバグを見つけよう\n\n\n[ ヒント ]\n■１：使用するのは□ボタンと○ボタンのみ\n\n■２：ページ送りをする場面でバグが出る\n\n■３：？？？\n";
						}
						else
						{
							if (stage == 5)
							{
								((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるＲＰＧのフィールド画面\n\n・フィールド画面内でフリーズさせよう\n\n・フリーズとは、画面が止まって動きがなくなり、\n　ゲームを進められなくなる状況の事を指す\n\n[ ヒント ]\n■１：通常では起こりえない状態になるバグである\n\n■２：このバグを出すにはタイミングが重要\n\n■３：？？？\n";
							}
							else
							{
								if (stage == 6)
								{
									((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるアクションゲームの開発初期の画面\n\n・バグを利用し、どこかにあるゴールへ辿り着こう\n\n\n\n\n[ ヒント ]\n■１：ゴールは下層にある\n\n■２：まずは床を抜けてみよう\n\n■３：？？？\n";
								}
								else
								{
									if (stage == 7)
									{
										((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるＲＰＧのフィールド画面、目的地はお城\n\n・フィールド画面内で進行不能バグを見つけよう\n\n・進行不能とは、ゲーム進行が出来ない状態になり\n　リセットをするしかない状況に陥る事を指す\n\n[ ヒント ]\n■１：城へ行けなくなる状況を作り出そう\n\n■２：キーアイテムに注目\n\n■３：？？？\n";
									}
									else
									{
										if (stage == 8)
										{
											((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるノベルゲームのゲーム画面\n\n・物語は終盤、犯人に気づいた主人公の行動とは\n\n・物語が終わりを迎える前にバグを見つけよう\n\n\n[ ヒント ]\n■１：ズバリ、文字入力の場面でバグが出る\n\n■２：０文字の状態で決定できてしまうバグがある\n\n■３：？？？\n";
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Hint 3 fills in all three hints, and hint_menu grays its label at this same count.
		if (hint == 3)
		{
			int stage = title.stage;
			if (stage == 1)
			{
				((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とある恋愛シミュレーションゲームの一場面\n\n・画面の全体を注意深く見て、バグを探し出そう\n\n・左スティック（方向キー）で虫めがねを動かし、\n　明らかに間違っている場所で○ボタンを押そう\n\n[ ヒント ]\n■１：キャラクターのグラフィックにバグはない\n\n■２：バグは画面の下半分のどこかにある\n\n■３：メッセージをよく見てみよう\n";
			}
			else
			{
				if (stage == 2)
				{
					((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるＲＰＧのタイトル画面\n\n・タイトル画面内でフリーズさせよう\n\n・フリーズとは、画面が止まって動きがなくなり、\n　ゲームを進められなくなる状況の事を指す\n\n[ ヒント ]\n■１：出来ることは全てやってみよう\n\n■２：バグが出るのは一番最初の場面\n\n■３：操作方法にないボタンを押してみよう\n";
				}
				else
				{
					if (stage == 3)
					{
						((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるＲＰＧのフィールド画面\n\n・街の入口でモンスターが立ち塞がっている\n\n・なんとしても街へ辿り着こう\n\n\n[ ヒント ]\n■１：モンスターを倒すことはできない\n\n■２：モンスターと山の隙間から入る事はできない\n\n■３：「ここは通れないだろう」は思い込み\n";
					}
					else
					{
						if (stage == 4)
						{
							((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるノベルゲームのゲーム画面\n\n・物語は冒頭、なにやら事件が起こりそうな場面\n\n・第一章が終わる前にバグを見つけよう\n\n\n[ ヒント ]\n■１：使用するのは□ボタンと○ボタンのみ\n\n■２：ページ送りをする場面でバグが出る\n\n■３：何かをしながら、何かをする\n";
						}
						else
						{
							if (stage == 5)
							{
								((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるＲＰＧのフィールド画面\n\n・フィールド画面内でフリーズさせよう\n\n・フリーズとは、画面が止まって動きがなくなり、\n　ゲームを進められなくなる状況の事を指す\n\n[ ヒント ]\n■１：通常では起こりえない状態になるバグである\n\n■２：このバグを出すにはタイミングが重要\n\n■３：マップとメニューを同時に開いてみよう\n";
							}
							else
							{
								if (stage == 6)
								{
									((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるアクションゲームの開発初期の画面\n\n・バグを利用し、どこかにあるゴールへ辿り着こう\n\n\n\n\n[ ヒント ]\n■１：ゴールは下層にある\n\n■２：まずは床を抜けてみよう\n\n■３：下層では角に注目してみよう\n";
								}
								else
								{
									if (stage == 7)
									{
										((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるＲＰＧのフィールド画面、目的地はお城\n\n・フィールド画面内で進行不能バグを見つけよう\n\n・進行不能とは、ゲーム進行が出来ない状態になり\n　リセットをするしかない状況に陥る事を指す\n\n[ ヒント ]\n■１：城へ行けなくなる状況を作り出そう\n\n■２：キーアイテムに注目\n\n■３：何も出来なくなったらリセットをしてみよう\n";
									}
									else
									{
										// Stage 8 is the last branch, so a larger title.stage
										// leaves whatever text was written before.
										if (stage == 8)
										{
											((GUIText) GetComponent(typeof(GUIText))).text = "[ 情報 ]\n・とあるノベルゲームのゲーム画面\n\n・物語は終盤、犯人に気づいた主人公の行動とは\n\n・物語が終わりを迎える前にバグを見つけよう\n\n\n[ ヒント ]\n■１：ズバリ、文字入力の場面でバグが出る\n\n■２：０文字の状態で決定できてしまうバグがある\n\n■３：特定状況で○ボタンとＸボタンを同時に押す\n";
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	public virtual void  Main()
	{
	}
}
