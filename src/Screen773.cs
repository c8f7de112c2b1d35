/*
 * Bakes the bread as soon as this screen is reached, then moves on to screen 774. From Start until
 * the end of BakePanProc, screen moves are locked and the menu button and item slot are hidden, so
 * the sequence runs for about four seconds with those controls off.
 */
using UnityEngine;
using System.Collections;

public class Screen773 : ScreenController
{
	private GameObject m_OvenObj;

	protected override void Start()
	{
		m_OvenObj = GameObject.FindWithTag("Oven").gameObject;

		// No move until the bread is baked and the screen goes on to 774.
		ApplicationController.onMoveLock = true;

		base.Start();
	}

	//--移動終了時に動かす
	protected override void MoveEndProc()
	{
		// The bake starts here, either after the camera move or straight from base.Start when
		// there is no move.
		StartCoroutine("BakePanProc");
	}

	//--パン焼き処理
	IEnumerator BakePanProc()
	{
		GameObject.FindWithTag("UIController").SendMessage("UnDispMenuButton");
		GameObject.FindWithTag("UIController").SendMessage("SetActiveItemSlot", false);
		m_OvenObj.SendMessage("SetActiveOvenPointLight", true);

		yield return new WaitForSeconds(3f);
		
		//--パン焼き完了
		m_OvenObj.SendMessage("BakePan");
		
		// The oven light is on only during the three-second wait.
		m_OvenObj.SendMessage("SetActiveOvenPointLight", false);
		
		//--パン焼き音
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayPanYaketaSound");
		
		yield return new WaitForSeconds(1f);

		//--メニューボタンを表示
		GameObject.FindWithTag("UIController").SendMessage("DispMenuButton");
		GameObject.FindWithTag("UIController").SendMessage("SetActiveItemSlot", true);

		//--次のスクリーン774へ移動
		ApplicationController.onMoveLock = false;
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 774);
	}
}
