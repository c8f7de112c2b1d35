/*
 * When the move ends, it shows the anim_bo child of the RoomController object and uses DOTween to
 * slide it to local z -5.958 over 1.5 seconds. It then hides the object and asks ItemController to
 * give item KEY1.
 */
using UnityEngine;
using DG.Tweening;

public class Screen123 : ScreenController {

	private GameObject	m_AnimBoObj;

	protected override void Start() {
		m_AnimBoObj = GameObject.FindWithTag("RoomController").transform.Find("anim_bo").gameObject;
		
		base.Start();
	}

	override protected void MoveEndProc() {
		base.MoveEndProc();

		m_AnimBoObj.SetActive(true);

		Vector3	targetPos = m_AnimBoObj.transform.localPosition;
		targetPos.z = -5.958f;

		var seq = DOTween.Sequence();

		seq.Append(m_AnimBoObj.transform.DOLocalMove(targetPos,1.5f,false)
			.OnComplete (()=> {
				m_AnimBoObj.SetActive(false);

				//鍵を渡す
				GameObject.FindWithTag("ItemController").SendMessage("GetItem",Const.Item.KEY1);
			}));
	}
}
