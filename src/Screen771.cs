/*
 * On start, opens the door of the object tagged Oven. When PAN_YAKUMAE is the selected item, a use
 * puts the item in the oven, saves SHIKAKE40, hides the menu, move buttons and item slot, and
 * closes the door. After a 1.5 s wait it tweens the main camera to the pose stored for screen 772.
 * When the camera arrives it shows the hidden UI again and switches to screen 772.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class Screen771 : MonoBehaviour {

	/// <summary>
	/// 画面描画時の開始処理
	/// </summary>
	void Start () {
		GameObject.FindWithTag("Oven").SendMessage("OpenTobira");
	}

	/// <summary>
	/// アイテム使用ボタンを押した時の処理
	/// </summary>
	public void OnUseItemButton() {
		// パンを選択していなければ終了
		if (ApplicationController.itemInfo[Const.Item.PAN_YAKUMAE] != Const.ItemInfo.SELECT_ITEM) { return; }

		// アイテムを置く
		GameObject.FindWithTag("ItemController").SendMessage("PutItem", Const.Item.PAN_YAKUMAE);
		GameObject.FindWithTag("Oven").SendMessage("SetYakumaePan");
		ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE40);

		GameObject.FindWithTag("UIController").SendMessage("UnDispMenuButton");
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
		GameObject.FindWithTag("UIController").SendMessage("SetActiveItemSlot", false);

		GameObject.FindWithTag("Oven").SendMessage("CloseTobira");
		// The coroutine is started by its name, so this string must match the method name.
		StartCoroutine("MoveScreen");
	}

	private IEnumerator MoveScreen() {
		// The 1.5 s wait comes before any camera motion starts.
		yield return new WaitForSeconds(1.5f);

		// オーブンの中を拡大して表示
		SetCameraPos setCameraPos = new SetCameraPos();
		ScreenCameraInfo info = setCameraPos.ScreenPos(772);
		// 画面サイズ別の値を取得
		float fov = 0;
		// The field of view for screen 772 depends on the onAspect919 flag.
		if (ApplicationController.onAspect919) {
			fov = info.camera919FOV;
		} else {
			fov = info.cameraFOV;
		}
		Sequence mySequence = DOTween.Sequence();
		// The menu and item slot hidden in OnUseItemButton come back only in this callback, once
		// the one-second move ends.
		mySequence.Append(Camera.main.gameObject.transform.DOLocalMove(info.cameraPos, 1f).OnComplete(() => {
			GameObject.FindWithTag("UIController").SendMessage("DispMenuButton");
			GameObject.FindWithTag("UIController").SendMessage("SetActiveItemSlot", true);
			GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 772);
		}));
		// Join runs the rotation at the same time as the move, with the same one-second length.
		mySequence.Join(Camera.main.gameObject.transform.DOLocalRotate(info.cameraRotate, 1f, RotateMode.Fast));
		// Tweens the field of view through a getter and setter, which read Camera.main again on
		// each step.
		mySequence.Join(DOTween.To(() => Camera.main.GetComponent<Camera>().fieldOfView, n => Camera.main.GetComponent<Camera>().fieldOfView = n, fov, 1f));
	}
}
