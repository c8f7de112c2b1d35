/*
 * Base class for screens. On Start it sets up the move buttons, records an event if asked to, and
 * brings the main camera to the stored position for ApplicationController.nowScreenNo, either with
 * a one-second DOTween sequence or by snapping. MoveStartProc and MoveEndProc are hooks for
 * subclasses; MoveEndProc runs once the camera is in place, either inside Start when snapping or
 * from the tween's completion callback. The screens here do their own setup first and call
 * base.Start last.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class ScreenController : MonoBehaviour 
{
	//--左ボタンで移動するスクリーン
	public int m_LeftScreenNo;

	//--右ボタンで移動するスクリーン
	public int m_RightScreenNo;

	//--戻るボタンで移動するスクリーン
	public int m_BackScreenNo;

	//--カメラ移動するならtrue
	public bool m_OnMoveCamera = true;

	//--イベント情報を保存するなら、ture
	public bool m_OnSaveEvent;

	//--保存するイベントNo
	public int m_SaveEventNo;

	//--戻る先が前のスクリーンならtrue
	public bool m_OnBeforeBack;

	//--特殊な戻り先を使用するならtrue
	public bool m_OnEventBack;

	//--参照するイベントNo
	public int m_EventNo;

	//--参照したときの戻りスクリーン
	public int m_EventBackScreenNo;

	//--カメラ移動を無視するスクリーンNo
	public int[] m_IgnoreMoveCameraScreen;

	/// <summary>
	/// マイアニメーションシーケンス
	/// </summary>
	private Sequence m_MySequence;

	/// <summary>
	/// 移動中かどうかのフラグ。true…移動中 false…移動中ではない
	/// </summary>
	private bool m_OnMove;

	protected virtual void Start()
	{
		// The move buttons stay hidden until the camera snaps, or until 0.5 s into the tween.
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");

		MoveStartProc();

		//-- 新しい行動情報を取得するならtrue
		if (m_OnSaveEvent && ApplicationController.eventInfo[m_SaveEventNo] == Const.EventInfo.OFF)
		{
			ApplicationController.SaveEventInfoProc(m_SaveEventNo);
		}

		//--戻るスクリーンを前のスクリーンにする
		if (m_OnBeforeBack)
		{
			// When m_OnBeforeBack is set, this replaces the inspector value on every Start.
			m_BackScreenNo = ApplicationController.beforeScreenNo;
		}

		//--移動ボタン情報セット
		MoveButtonInfo moveButton = new MoveButtonInfo(m_LeftScreenNo, m_RightScreenNo, m_BackScreenNo, m_OnEventBack, m_EventNo, m_EventBackScreenNo);
		GameObject.FindWithTag("PanelWall").SendMessage("SetMoveButton", moveButton);

		//--カメラ情報取得
		SetCameraPos setCamera = new SetCameraPos();
		// The camera target comes from the current screen number, not from fields on this
		// component.
		ScreenCameraInfo info = setCamera.ScreenPos(ApplicationController.nowScreenNo);

		//--移動中フラグOFF
		m_OnMove = false;

		//--カメラ移動するならtrue
		if (m_OnMoveCamera && !CheckIgnoreMoveScreen())
		{
			//--カメラ移動
			MoveCameraProc(info);
		}
		else
		{
			// Snapping path, taken when m_OnMoveCamera is false or when arriving from a screen in
			// m_IgnoreMoveCameraScreen. It skips the tween, shows the buttons and runs MoveEndProc
			// at once.
			NoMoveCameraProc(info);

			//--移動ボタンを表示
			GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");

			//--移動終了後の処理
			MoveEndProc();
		}
	}

	/// <summary>
	/// オブジェクトが破棄された時に呼び出されます。
	/// </summary>
	private void OnDestroy()
	{
		//--移動中なら中断する（カメラ移動中に別スクリーンに飛んだ場合にエラー発生させない用）
		if (m_OnMove)
		{
			// m_OnMove is true only from building the sequence until the position tween completes,
			// so a finished sequence is not killed again.
			m_MySequence.Kill();
		}
	}

	//--カメラを移動しないスクリーンかをチェック
	bool CheckIgnoreMoveScreen()
	{
		bool result = false;

		// An empty list returns false; a match with the previous screen number stops the scan
		// early.
		for (int i = 0; i < m_IgnoreMoveCameraScreen.Length; i++)
		{
			//--前のスクリーンが判定スクリーンならカメラを動かさない
			if (m_IgnoreMoveCameraScreen[i] == ApplicationController.beforeScreenNo)
			{
				result = true;
				break;
			}
		}

		return result;
	}

	//--カメラを移動する
	void MoveCameraProc(ScreenCameraInfo _info)
	{
		//--移動ボタンを遅れて有効
		StartCoroutine("CoDispMoveButton");

		//--カメラFOVセット
		float camFOV = 0f;
		if (ApplicationController.onAspect919)
		{
			camFOV = _info.camera919FOV;
		}
		else
		{
			camFOV = _info.cameraFOV;
		}

		//--移動中フラグON
		m_OnMove = true;

		m_MySequence = DOTween.Sequence();

		// Only the position tween carries OnComplete, so MoveEndProc runs once, when the
		// one-second move ends. Rotation and FOV are joined to run alongside it over the same
		// second.
		m_MySequence.Append(Camera.main.gameObject.transform.DOLocalMove(_info.cameraPos, 1f, false).OnComplete(() => {
			m_OnMove = false;
			MoveEndProc();
		}));

		m_MySequence.Join(Camera.main.gameObject.transform.DOLocalRotate(_info.cameraRotate, 1f, RotateMode.Fast));

		// FOV is tweened through a getter and setter on Camera.main, starting from the camera's
		// current value.
		m_MySequence.Join(DOTween.To(() => Camera.main.GetComponent<Camera>().fieldOfView,
		                             (float n) => Camera.main.GetComponent<Camera>().fieldOfView = n,
		                             camFOV,
		                             1f));
	}

	//--移動ボタン表示
	private IEnumerator CoDispMoveButton()
	{
		//--0.5秒待つ
		yield return new WaitForSeconds(0.5f);
		//--移動ボタンを有効
		GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");
	}

	//--カメラを移動しない
	void NoMoveCameraProc(ScreenCameraInfo _info)
	{
		//--カメラ位置、角度、FOVをセットする
		Camera.main.transform.localPosition = _info.cameraPos;
		// Snapping sets the same position, rotation and FOV the tween would end on, without
		// waiting.
		Camera.main.transform.localRotation = Quaternion.Euler(_info.cameraRotate);

		if (ApplicationController.onAspect919)
		{
			Camera.main.GetComponent<Camera>().fieldOfView = _info.camera919FOV;
		}
		else
		{
			Camera.main.GetComponent<Camera>().fieldOfView = _info.cameraFOV;
		}

	}

	//--移動開始時の処理
	protected virtual void MoveStartProc()
	{
	}

	//--移動終了時の処理
	protected virtual void MoveEndProc()
	{
	}
}
