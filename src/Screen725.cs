/*
 * Lets the player use the KOKUBAN_KESHI item on this screen, only while it is the selected item. A
 * use removes the item, saves event SHIKAKE57 and plays a sound. It then runs a short tween on an
 * animation object, after which it hides that object and sends SetChuboKokuban to the room
 * controller. Start must have run before any button press, because it caches the animation object.
 */
using UnityEngine;
using DG.Tweening;

public class Screen725 : MonoBehaviour {

	private GameObject m_AnimKokubankeshiObj;

	void Start() {
		// The child is looked up once here and reused on every use. If the RoomController tag or
		// the child is missing, this line throws.
		m_AnimKokubankeshiObj = GameObject.FindWithTag("RoomController").transform.Find("anim_kokubankeshi").gameObject;
	}

	/// <summary>
	/// アイテム使用ボタンを押した時の処理
	/// </summary>
	public void OnUseItemButton() {
		// 黒板消しを選択していなければ終了
		if (ApplicationController.itemInfo[Const.Item.KOKUBAN_KESHI] != Const.ItemInfo.SELECT_ITEM) { return; }

		// アイテムを消す
		GameObject.FindWithTag("ItemController").SendMessage("DeleteItem", Const.Item.KOKUBAN_KESHI);
		ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE57);

		// 黒板を消す
		KokubanKesuProc();
	}

	/// <summary>
	/// 黒板消し使用処理
	/// </summary>
	private void KokubanKesuProc() {
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayKokubanKesuSound");

		m_AnimKokubankeshiObj.SetActive(true);
		// The object is moved back to the start point on every use, so the sequence always begins
		// from the same place.
		m_AnimKokubankeshiObj.transform.localPosition = new Vector3(4.083f, 1.9058f,-9.2404f);

		Sequence mySequence = DOTween.Sequence();
		mySequence.Append(m_AnimKokubankeshiObj.transform.DOLocalMove(new Vector3(4.083f, 1.471f, -8.999f), 0.5f));
		mySequence.Append(m_AnimKokubankeshiObj.transform.DOLocalMove(new Vector3(4.083f, 1.823f, -9.524f), 0.5f));		
		// The callback sits only on the last of three appended 0.5 s moves, so it fires about 1.5
		// s after the sequence starts.
		mySequence.Append(m_AnimKokubankeshiObj.transform.DOLocalMove(new Vector3(4.083f, 1.443f, -9.565f), 0.5f).OnComplete(() => {
			m_AnimKokubankeshiObj.SetActive(false);
			GameObject.FindWithTag("RoomController").SendMessage("SetChuboKokuban");
		}));
	}
}
