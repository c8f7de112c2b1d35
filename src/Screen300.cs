/*
 * Routes two view buttons. Either one goes to screen 301 while the binoculars are selected and
 * SHIKAKE10 is on. Otherwise the first goes to screen 211, and the second picks the furthest
 * painting stage reached: 350 when SHIKAKE58 is on, else 340 when SHIKAKE54 is on, else 330.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Screen300 : MonoBehaviour {
	// 美術コーナーを見る
	public void OnScreen211Button() {
        // 双眼鏡で鳥を見る画面に遷移させる
        if (ApplicationController.itemInfo[Const.Item.SOGANKYO] == Const.ItemInfo.SELECT_ITEM &&
            ApplicationController.eventInfo[Const.Event.SHIKAKE10] == Const.EventInfo.ON) {

            // The binocular check comes first in both handlers, so it overrides every other route.
            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 301);

        } else {
            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 211);
        }
	}

    // 絵画Aを見る
    public void OnScreen320Button() {
        // 双眼鏡で鳥を見る画面に遷移させる
        if (ApplicationController.itemInfo[Const.Item.SOGANKYO] == Const.ItemInfo.SELECT_ITEM &&
            ApplicationController.eventInfo[Const.Event.SHIKAKE10] == Const.EventInfo.ON) {

            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 301);

        } else if (ApplicationController.eventInfo[Const.Event.SHIKAKE58] == Const.EventInfo.ON) {
            // シカケ表示表
            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 350);

        } else if (ApplicationController.eventInfo[Const.Event.SHIKAKE54] == Const.EventInfo.ON) {
            // 絵画Bを見る
            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 340);
        } else {
            // 絵画Aを見る
            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 330);
        }
    }
}
