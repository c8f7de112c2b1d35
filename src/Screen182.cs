/*
 * Opens the counter drawer on the Regi-tagged object as soon as the screen's move animation
 * starts.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Screen182 : ScreenController {

    // アニメーション開始のコールバック処理
    protected override void MoveStartProc() {
        base.MoveStartProc();

        // 引き出しを開けるアニメーション
        GameObject.FindWithTag("Regi").SendMessage("OpenCounterHikidashi");
    }
}
