/*
 * Drives the game's screen states and pop-up boards. It switches between the title, play and clear
 * screens by toggling its assigned GameObjects and posing the main camera. It also tells tagged
 * scene objects (RoomController, ItemController, GameController, PanelWall, Door) what to do
 * through SendMessage. SendMessage reaches private methods by name, which is how the zoom boards
 * call the menu-button methods here. Every FindWithTag target must exist and Camera.main must be
 * set, or the chained calls throw NullReferenceException. The debug entry points hide UI and bring
 * it back after a 5-second coroutine.
 */
using System.Collections;
using UnityEngine;

public class UIController : MonoBehaviour
{
	/// <summary>
	/// These are the root objects of the three screens. DispTitle, DispGamePlay and DispGameClear
	/// each leave exactly one of these three active.
	/// </summary>
	public GameObject m_TitleUIObj;
	public GameObject m_GameObj;
	public GameObject m_ClearObj;
	public GameObject m_GameButtonGroupObj;
	public GameObject m_PanelWallCanvasObj;
	/// <summary>
	/// Lock overlay. InitUI positions it and DispGamePlay hides it. DispLockImage and
	/// UnlockLockImage show it and send LockKey or UnlockKey to it.
	/// </summary>
	public GameObject m_LockImageObj;
	/// <summary>
	/// Menu, help, language, sound, ads, confirm, hint, answer and error boards are parented here.
	/// The zoom item, memo and book boards go under itemCanvasParent instead.
	/// </summary>
	public RectTransform canvasParent;
	public RectTransform itemCanvasParent;
	public GameObject m_MenuBoardPrefab;
	public GameObject m_HowToPlayBoardPrefab;
	public GameObject m_LanguageBoardPrefab;
	public GameObject m_SoundBoardPrefab;
	public GameObject m_ZoomItemBoardPrefab;
	public GameObject m_ZoomMemoBoardPrefab;
	public GameObject m_ZoomBookBoardPrefab;
	public GameObject m_WatchAdsBoardPrefab;
	public GameObject m_WatchAdsAnswerBoardPrefab;
	public GameObject m_NewGameKakuninBoardPrefab;
	public GameObject m_HintBoardPrefab;
	public GameObject m_AnswerBoardPrefab;
	public GameObject m_ErrorAdsBoardPrefab;

	public GameObject m_TitleObj;
	public GameObject m_ARTitleObj;
	public GameObject m_TitleButtonObj;
	public GameObject m_TitleMenuButtonObj;
	public GameObject m_MyAdsBannerButtonObj;
	public GameObject m_TitleBrarodexBannerButtonObj;
	public GameObject m_MenuObj;
	public GameObject m_MoveButtonObj;
	public GameObject m_ItemObj;
	public GameObject m_ClearMyAdsBannerButtonObj;
	public GameObject m_ClearButtonObj;
	public GameObject m_BrarodexBannerButtonObj;
	public GameObject m_MenuButtonObj;
	public GameObject m_MusicButtonObj;
	public GameObject m_HintButtonObj;

	GameObject m_DebugObj;
	/// <summary>
	/// DispGamePlay sets this true; DispTitle and SetDebugTitle set it false.
	/// </summary>
	bool m_OnRotateSkybox = false;

	// 画面サイズに応じて、各UIの位置を決める
	void InitUI()
	{
		// Repositions the layout for two aspect flags. onAspect34 is tested first, so if both
		// flags are set only its branch runs. When neither flag is set, every element keeps its
		// prefab position.
		if (ApplicationController.onAspect34 == true)
		{
			//メニューボタン
			m_MenuButtonObj.transform.localPosition = new Vector3(-310.0f, 0.0f, 0.0f);
			//音楽ボタン
			m_MusicButtonObj.transform.localPosition = new Vector3(-210.0f, 0.0f, 0.0f);
			//ヒントボタン
			m_HintButtonObj.transform.localPosition = new Vector3(310.0f, 0.0f, 0.0f);
		}
		else if (ApplicationController.onAspect919 == true)
		{
			//創作ゲーム　注意書
			m_TitleObj.transform.localPosition = new Vector3(0.0f, 140.0f, 0.0f);
			//AR創作ゲーム　注意書
			m_ARTitleObj.transform.localPosition = new Vector3(0.0f, 140.0f, 0.0f);
			//トップ画面のボタン位置
			m_TitleButtonObj.transform.localPosition = new Vector3(0.0f, -250.0f, 0.0f);
			//トップ画面のオプションボタン位置
			m_TitleMenuButtonObj.transform.localPosition = new Vector3(0.0f, -350.0f, 0.0f);
			//タイトル中の上部マイ広告ボタン
			m_MyAdsBannerButtonObj.transform.localPosition = new Vector3(0.0f, 470.0f, 0.0f);
			//タイトル中の下部わかば広告ボタン
			m_TitleBrarodexBannerButtonObj.transform.localPosition = new Vector3(0.0f, -500.0f, 0.0f);

			//GameButtonGroup
			{
				//メニューボタンのグループ位置
				m_MenuObj.transform.localPosition = new Vector3(0.0f, 468.0f, 0.0f);
				//アイテムのロックのPosition指定
				m_LockImageObj.transform.localPosition = new Vector3(0.0f, 468.0f, 0.0f);
				//移動ボタン位置
				m_MoveButtonObj.transform.localPosition = new Vector3(0.0f, -320.0f, 0.0f);
				//アイテムスロットの位置
				m_ItemObj.transform.localPosition = new Vector3(0.0f, -428.0f, 0.0f);
			}

			//クリア画面
			{
				//クリア中の上部マイ広告ボタン
				m_ClearMyAdsBannerButtonObj.transform.localPosition = new Vector3(0.0f, 470.0f, 0.0f);
				//クリア下部のボタン位置
				m_ClearButtonObj.transform.localPosition =new Vector3(0.0f,-340.0f,0.0f);
				//クリア中の下部わかば広告ボタン
				m_BrarodexBannerButtonObj.transform.localPosition = new Vector3(0.0f, -470.0f, 0.0f);
			}
		}
	}

	void Update()
	{
	}

	//タイトルで使用する処理
	void DispTitle()
	{
		//メモリの開放
		Resources.UnloadUnusedAssets();

		//ドアの初期化
		GameObject.FindWithTag("Door").gameObject.SendMessage("SetInitProc");

		//シーンを初期化
		GameObject.FindWithTag("RoomController").SendMessage("SetTitle");

		//パネルの表示を全て消す
		GameObject.FindWithTag("PanelWall").SendMessage("ClearScreen");

		//カメラ位置を前に戻す
		GameObject kamera = Camera.main.gameObject;
		// Title pose: the camera sits 0.8 units up and 9 along z, yawed 180° to look back toward
		// -z, with a 90° vertical field of view.
		kamera.transform.localPosition = new Vector3(0.0f, 0.8f, 9.0f);
		kamera.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 180.0f, 0.0f));
		kamera.GetComponent<Camera>().fieldOfView = 90.0f;

		//画面の場所を保存
		ApplicationController.nowScreenNo = 0;
		//タイトル画面の表示に変更
		m_TitleUIObj.SetActive(true);
		m_GameObj.SetActive(false);
		m_ClearObj.SetActive(false);
		//アイテムカメラを非表示にする
		GameObject.FindWithTag("ItemController").SendMessage("SetActiveItemCamera", false);
		//音の再生を止める
		GameObject.FindWithTag("GameController").SendMessage("StopMusic");

		m_OnRotateSkybox = false;
	}

	//ゲームプレイで使用する処理
	void DispGamePlay()
	{
		//シーンを初期化
		GameObject.FindWithTag("RoomController").SendMessage("SetRoom");
		//ゲーム画面の表示に変更
		m_TitleUIObj.SetActive(false);
		m_GameObj.SetActive(true);
		m_ClearObj.SetActive(false);
		// The lock overlay starts hidden in each play session until DispLockImage(true) shows it.
		m_LockImageObj.SetActive(false);
		//アイテム状態を初期化する
		GameObject.FindWithTag("ItemController").SendMessage("InitItemProc");
		// GameStart is sent after InitItemProc, so the game begins with the item state already
		// reset.
		GameObject.FindWithTag("GameController").SendMessage("GameStart");
		m_OnRotateSkybox = true;
	}

	//ゲームプレイUIを消す処理
	void UnDispGamePlay()
	{
		//ゲーム画面の表示中止
		m_GameObj.SetActive(false);
	}

	//無地の背景の処理
	void DispHintUI()
	{
		// DispHintUI and UnDispHintUI form a pair: one hides the play UI and PanelWall's screen,
		// the other restores exactly those two.
		m_GameObj.SetActive(false);
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispScreen");
	}

	//無地の背景に戻す処理
	void UnDispHintUI()
	{
		m_GameObj.SetActive(true);
		GameObject.FindWithTag("PanelWall").SendMessage("DispScreen");
	}

	//クリア画面を表示する処理
	void DispGameClear()
	{
		//クリア画面の表示に変更
		m_TitleUIObj.SetActive(false);
		m_GameObj.SetActive(false);
		m_ClearObj.SetActive(true);
		//アイテムカメラを非表示にする
		GameObject.FindWithTag("ItemController").SendMessage("SetActiveItemCamera", false);
		//カメラ位置を変更する
		GameObject kamera = Camera.main.gameObject;
		// Clear-screen pose: the camera moves to (4.48, 1.5, -5.6), pitched 20° down and yawed
		// 320°. Unlike DispTitle, this path sends no StopMusic.
		kamera.transform.localPosition = new Vector3(4.48f, 1.50f, -5.60f);
		kamera.transform.localRotation = Quaternion.Euler(new Vector3(20.0f, 320.0f, 0.0f));
		kamera.GetComponent<Camera>().fieldOfView = 90.0f;

	}

	/// <summary>
	/// These two methods toggle only the game button group. The ZoomBoard variants below also
	/// toggle the panel wall's lock objects.
	/// </summary>
	void DispMenuButton()
	{
		m_GameButtonGroupObj.SetActive(true);
	}

	void UnDispMenuButton()
	{
		m_GameButtonGroupObj.SetActive(false);
	}

	void DispMenuButtonForZoomBoard()
	{
		m_GameButtonGroupObj.SetActive(true);
		// The loop walks two levels. For each direct child of the panel wall canvas, every one of
		// that child's own children is shown, while the direct children are left as they are. For
		// example, Canvas/PanelA/Lock1 and Lock2 become active, but PanelA does not change.
		foreach (Transform _child in m_PanelWallCanvasObj.gameObject.transform)
		{
			//アイテムのロック処理
			foreach (Transform lockObj in _child)
			{
				lockObj.gameObject.SetActive(true);
			}
		}
	}

	void UnDispMenuButtonForZoomBoard()
	{
		m_GameButtonGroupObj.SetActive(false);
		// Mirror of the loop above: it hides the same grandchildren while a zoom board is open.
		foreach (Transform _child in m_PanelWallCanvasObj.gameObject.transform)
		{
			//アイテムのロック処理
			foreach (Transform lockObj in _child)
			{
				lockObj.gameObject.SetActive(false);
			}
		}
	}

	void DispLockImage(bool _onDisp)
	{
		m_LockImageObj.SetActive(_onDisp);

		// With false, the method only hides the overlay. With true, it activates the overlay
		// first, because SendMessage does not reach inactive objects, and then sends LockKey.
		if (_onDisp)
		{
			m_LockImageObj.SendMessage("LockKey");
		}
	}

	void UnlockLockImage()
	{
		// Activates the overlay if needed so that UnlockKey, sent next, reaches it; inactive
		// objects receive no messages.
		if (m_LockImageObj.activeSelf == false)
		{
			m_LockImageObj.SetActive(true);
		}
		m_LockImageObj.SendMessage("UnlockKey");
	}

	//アイテムスロットを表示する処理
	void SetActiveItemSlot(bool _active)
	{
		// Keeps the item camera and the slot UI in the same on or off state.
		GameObject.FindWithTag("ItemController").SendMessage("SetActiveItemCamera", _active);
		m_ItemObj.SetActive(_active);
	}

	void DispMenuBoard()
	{
		// Board pattern: each call instantiates a fresh copy with no duplicate check, so two calls
		// leave two boards. SetParent with worldPositionStays false keeps the prefab's local
		// layout relative to the canvas, and a zero localPosition puts the board at the parent's
		// origin.
		GameObject kanban = Instantiate(m_MenuBoardPrefab);
		kanban.transform.SetParent(canvasParent, false);
		kanban.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	void DispHowToPlayBoard()
	{
		GameObject kanban = Instantiate(m_HowToPlayBoardPrefab);
		kanban.transform.SetParent(canvasParent, false);
		kanban.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	void DispLanguageBoard()
	{
		GameObject kanban = Instantiate(m_LanguageBoardPrefab);
		kanban.transform.SetParent(canvasParent, false);
		kanban.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	void DispSoundBoard()
	{
		GameObject kanban = Instantiate(m_SoundBoardPrefab);
		kanban.transform.SetParent(canvasParent, false);
		kanban.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	void DispZoomItemBoard(ZoomItemInfo _info)
	{
		//アイテム状態の変更
		ApplicationController.itemInfo[_info.itemNo] = Const.ItemInfo.ZOOM_ITEM;
		ApplicationController.SaveItemInfoProc();

		//残っている場合は削除する
		GameObject _delObj = GameObject.FindWithTag("ZoomItemBoard");
		// Only one ZoomItemBoard-tagged object is removed. Destroy is deferred to the end of the
		// frame, so the old board's OnDestroy runs after the slot above was already marked
		// ZOOM_ITEM. That OnDestroy turns the first ZOOM_ITEM slot back to GET_ITEM.
		if (_delObj != null)
		{
			Destroy(_delObj);
		}

		GameObject kanban = Instantiate(m_ZoomItemBoardPrefab);
		kanban.transform.SetParent(itemCanvasParent, false);
		kanban.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		// DispItem is delivered right after Instantiate, before the new board's Start has run.
		kanban.SendMessage("DispItem", _info);
	}

	void DispZoomMemoBoard()
	{
		//残っている場合は削除する
		GameObject _delObj = GameObject.FindWithTag("ZoomItemBoard");
		// Closes an open zoom item board before the memo opens, using the same tag check as
		// DispZoomItemBoard.
		if (_delObj != null)
		{
			Destroy(_delObj);
		}
		GameObject kanban = Instantiate(m_ZoomMemoBoardPrefab);
		kanban.transform.SetParent(itemCanvasParent, false);
		kanban.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}


	void DispZoomBookBoard()
	{
		// There is no existing-board check here, unlike DispZoomItemBoard and DispZoomMemoBoard.
		GameObject kanban = Instantiate(m_ZoomBookBoardPrefab);
		kanban.transform.SetParent(itemCanvasParent, false);
		kanban.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	void DispWatchAdsBoard()
	{
		GameObject kanban = Instantiate(m_WatchAdsBoardPrefab);
		kanban.transform.SetParent(canvasParent, false);
		kanban.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	void DispWatchAdsAnswerBoard()
	{
		GameObject kanban = Instantiate(m_WatchAdsAnswerBoardPrefab);
		kanban.transform.SetParent(canvasParent, false);
		kanban.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	void DispNewGameKakuninBoard()
	{
		GameObject kanban = Instantiate(m_NewGameKakuninBoardPrefab);
		kanban.transform.SetParent(canvasParent, false);
		kanban.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	void DispHintBoard()
	{
		GameObject _hintBoardObj = GameObject.FindWithTag("HintBoard");
		// Returns early if a HintBoard-tagged object already exists, so repeated requests never
		// stack hint boards.
		if (_hintBoardObj != null)
		{
			return;
		}
		GameObject kanban = Instantiate(m_HintBoardPrefab);
		kanban.transform.SetParent(canvasParent, false);
		kanban.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	void DispAnswerBoard()
	{
		GameObject _answerBoardObj = GameObject.FindWithTag("AnswerBoard");
		// Same single-instance guard as DispHintBoard, using the AnswerBoard tag.
		if (_answerBoardObj != null)
		{
			return;
		}

		GameObject kanban = Instantiate(m_AnswerBoardPrefab);
		kanban.transform.SetParent(canvasParent, false);
		kanban.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		// After the answer board is placed, any open hint board is asked to close through
		// CloseProc, so the answer replaces the hint.
		GameObject _hintBoardObj = GameObject.FindWithTag("HintBoard");
		if (_hintBoardObj != null)
		{
			_hintBoardObj.SendMessage("CloseProc");
		}
	}

	void DispErrorAdsBoard()
	{
		GameObject kanban = Instantiate(m_ErrorAdsBoardPrefab);
		kanban.transform.SetParent(canvasParent, false);
		kanban.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}

	void DispDebugTitle()
	{
		//メモリの開放
		Resources.UnloadUnusedAssets();

		//ドアの初期化
		GameObject.FindWithTag("Door").gameObject.SendMessage("SetInitProc");

		// DispDebugTitle and DispDebugShare both end in SetDebugTitle. This path resets the door
		// with SetInitProc; the share path opens it with SetOpenDoor instead and skips
		// UnloadUnusedAssets.
		SetDebugTitle();
	}

	void SetDebugTitle()
	{
		//シーンを初期化
		GameObject.FindWithTag("RoomController").SendMessage("SetTitle");

		//パネルの表示を全て消す
		GameObject.FindWithTag("PanelWall").SendMessage("ClearScreen");

		//カメラ位置を前に戻す
		GameObject kamera = Camera.main.gameObject;
		// This pose differs from DispTitle's only in height: 1.4 instead of 0.8.
		kamera.transform.localPosition = new Vector3(0.0f, 1.4f, 9.0f);
		kamera.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 180.0f, 0.0f));
		kamera.GetComponent<Camera>().fieldOfView = 90.0f;

		//画面の場所を保存
		ApplicationController.nowScreenNo = 0;
		m_GameObj.SetActive(false);
		m_ClearObj.SetActive(false);
		//アイテムカメラを非表示にする
		GameObject.FindWithTag("ItemController").SendMessage("SetActiveItemCamera", false);
		//音の再生を止める
		GameObject.FindWithTag("GameController").SendMessage("StopMusic");

		m_OnRotateSkybox = false;

		// transform.Find returns null when no child named title_blind exists, and the chained
		// gameObject access then throws.
		GameObject.FindWithTag("RoomController").gameObject.transform.Find(
			@"title_blind").gameObject.SetActive(false);

		GameObject.FindWithTag("ApplicationController").SendMessage("SetActiveDebugObj", false);
		GameObject.FindWithTag("RoomController").SendMessage("SetActiveTitleObj", true);

		// The title UI is hidden here and shown again by DispDelayTitleUI after 5 seconds.
		m_TitleUIObj.SetActive(false);
		StartCoroutine(DispDelayTitleUI());
	}

	IEnumerator DispDelayTitleUI()
	{
		// WaitForSeconds uses scaled time, so a zero Time.timeScale holds the wait. The coroutine
		// also stops if this GameObject is deactivated or destroyed, which leaves the title UI and
		// the debug object hidden.
		yield return new WaitForSeconds(5);
		//タイトル画面の表示に変更
		m_TitleUIObj.SetActive(true);
		GameObject.FindWithTag("ApplicationController").gameObject.SendMessage("SetActiveDebugObj", true);

	}

	void DispDebugShare()
	{
		//ドアの搬入口が開く
		GameObject.FindWithTag("Door").SendMessage("SetOpenDoor");

		SetDebugTitle();
	}

	void DispDebugScreenShot()
	{
		// Hides the debug object for 5 seconds and leaves everything else unchanged.
		GameObject.FindWithTag("ApplicationController").SendMessage("SetActiveDebugObj", false);
		StartCoroutine(DispDelayUI());
	}

	IEnumerator DispDelayUI()
	{
		yield return new WaitForSeconds(5);
		GameObject.FindWithTag("ApplicationController").gameObject.SendMessage("SetActiveDebugObj", true);
	}


	void SetDebugIcon()
	{
		//カメラ位置を変更する
		GameObject kamera = Camera.main.gameObject;
		// Icon pose: the camera is placed at a fixed point, pitched about 19.7° down and yawed
		// about 71°, with a 90° field of view.
		kamera.transform.localPosition = new Vector3(4.0985f, 2.8827f, -0.0158f);
		kamera.transform.localRotation = Quaternion.Euler(new Vector3(19.656f, 70.963f, 0.0f));
		kamera.GetComponent<Camera>().fieldOfView = 90.0f;

		m_GameObj.SetActive(false);
		//アイテムカメラを非表示にする
		GameObject.FindWithTag("ItemController").SendMessage("SetActiveItemCamera", false);
		//音の再生を止める
		GameObject.FindWithTag("GameController").SendMessage("StopMusic");

		GameObject.FindWithTag("ApplicationController").SendMessage("SetActiveDebugObj", false);

		//上の窓灯り当たり判定
		GameObject.FindWithTag("Room").gameObject.transform.Find(
			@"GRP_tenjo/tenjo_turi_light2").gameObject.SetActive(false);
		//上の窓の明かり
		GameObject.FindWithTag("Room").gameObject.transform.Find(
			@"GRP_tenjo/tenjo_turi_light_akari").gameObject.SetActive(false);
		// The title UI is hidden here, but DispDelayIconUI does not show it again; it re-enables
		// the play UI instead.
		m_TitleUIObj.SetActive(false);
		StartCoroutine(DispDelayIconUI());
	}

	IEnumerator DispDelayIconUI()
	{
		// After 5 seconds, this restores the play UI, the two GRP_tenjo children and the debug
		// object that SetDebugIcon hid.
		yield return new WaitForSeconds(5);
		m_GameObj.SetActive(true);
		//上の窓灯り当たり判定
		GameObject.FindWithTag("Room").gameObject.transform.Find(
			@"GRP_tenjo/tenjo_turi_light2").gameObject.SetActive(true);
		//上の窓の明かり
		GameObject.FindWithTag("Room").gameObject.transform.Find(
			@"GRP_tenjo/tenjo_turi_light_akari").gameObject.SetActive(true);
		GameObject.FindWithTag("ApplicationController").gameObject.SendMessage("SetActiveDebugObj", true);
	}

}
