/*
 * Ends the game. After the move animation ends, the door opens, and its callback waits one second,
 * then fades a white image from transparent to opaque over 2.5 seconds. When the fade completes,
 * the image is hidden and the game-clear display is requested.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Screen350 : ScreenController {

	public GameObject m_FlashImageObj;											// 白い画像を格納

	// アニメーション終了のコールバック処理
	protected override void MoveEndProc() {
		base.MoveEndProc();

		// シカケ扉のアニメーション
		GrpDoor door = GameObject.FindWithTag("Door").GetComponent<GrpDoor>();
		door.OpenDoor(OpenDoorCallback);
	}

	// 扉を開くアニメーション終了のコールバック処理
	private void OpenDoorCallback() {
		StartCoroutine("FlashImage");
	}

	// 白い画像の演出
	private IEnumerator FlashImage() {
		yield return new WaitForSeconds(1.0f);

		// 白い画像を表示する
		m_FlashImageObj.SetActive(true);

		Image image = m_FlashImageObj.GetComponent<Image>();
		image.color = new Color32(255, 255, 255, 0);

		// 白い画像を徐々に濃くする
		DOTween.To(() => image.color, color => image.color = color, new Color32(255, 255, 255, 255), 2.5f).OnComplete(() => {
			// 白い画像を非表示にする
			m_FlashImageObj.SetActive(false);

			// ゲームクリアをする
			GameObject.FindWithTag("UIController").SendMessage("DispGameClear");
		});
	}
}
