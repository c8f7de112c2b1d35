/*
 * Manages the item bar and the item zoom view. ApplicationController.itemTBL holds the item number
 * in each slot, and itemInfo holds each item's state (got, selected, zoomed, put or deleted).
 * Getting an item records its state, takes the first free slot, spawns the item's prefab with
 * per-item placement from the inspector arrays, and saves the slot to PlayerPrefs. Slot taps
 * select an item on the first tap and open the zoom board on the second. Zoom and hint views spawn
 * their own copies under a separate zoom slot.
 */
using UnityEngine;

public class ItemController : MonoBehaviour {

	public GameObject m_ItemCameraObj;
	public GameObject m_ZoomItemBGObj;
	public GameObject m_GrpItemSlotObj;
	
	/// <summary>
	/// These four arrays are indexed by item number, not slot: entry n holds item n's prefab, local
	/// position, Euler rotation and scale. Every item number stored in itemTBL must have an entry
	/// in all four.
	/// </summary>
	public GameObject[] m_ItemObj = new GameObject[20];
	public Vector3[] m_ItemPos = new Vector3[20];
	public Vector3[] m_ItemRotate = new Vector3[20];
	public Vector3[] m_ItemScale = new Vector3[20];
	
	/// <summary>
	/// These arrays are indexed by slot. Every itemTBL index needs a slot, a background and a frame
	/// image here, and InitItemProc also indexes the two X-position arrays by slot.
	/// </summary>
	public GameObject[] m_ItemSlot = new GameObject[6];
	public GameObject[] m_ItemBG = new GameObject[6];
	public UnityEngine.UI.Image[] m_FrameImage = new UnityEngine.UI.Image[6];
	public GameObject m_ZoomItemSlot;
	
	Color32 selectColor = new Color32(0xFF, 0x84, 0x00, 0xFF);
	Color32 noSelectColor = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
	/// <summary>
	/// Slot X positions for the two layouts, with one entry per slot. For example, slot 0 sits at
	/// -0.458 normally and at -0.375 when onAspect919 is set.
	/// </summary>
	float[] m_Aspect916posX = {-0.458f, -0.275f, -0.090f, 0.092f, 0.275f, 0.458f};
	float[] m_Aspect919posX = {-0.375f, -0.226f, -0.076f, 0.0765f, 0.226f, 0.375f};
	AudioSource m_AudioSource;

	void Start() {
		m_GrpItemSlotObj.SetActive(true);
		m_ZoomItemBGObj.SetActive(false);
		m_AudioSource = this.gameObject.GetComponent<AudioSource>();
	}

	void SetActiveItemCamera(bool _active) {
		m_ItemCameraObj.SetActive(_active);
	}
	
	/// <summary>
	/// Rebuilds every slot from itemTBL. Old children are destroyed first so that running this
	/// again does not stack copies. A slot holding 99, the value this class treats as empty, is
	/// left blank.
	/// </summary>
	void InitItemProc() {
		SetActiveItemCamera(true);
		m_GrpItemSlotObj.SetActive(true);
		
		for (int i = 0; i < ApplicationController.itemTBL.Length; i++) {
			
			foreach (Transform child in m_ItemSlot[i].transform)
			{
				Destroy(child.gameObject);
			}
			
			if (ApplicationController.itemTBL[i] != 99) {
				GameObject itemObj = Instantiate(m_ItemObj[ApplicationController.itemTBL[i]], m_ItemSlot[i].transform);
				itemObj.transform.localPosition = m_ItemPos[ApplicationController.itemTBL[i]];
				itemObj.transform.localRotation = Quaternion.Euler(m_ItemRotate[ApplicationController.itemTBL[i]]);
				itemObj.transform.localScale = m_ItemScale[ApplicationController.itemTBL[i]];
				
				//ドリンク
				if (ApplicationController.itemTBL[i] == Const.Item.DRINK) {
					// The drink prefab fills in its glass through a SetDrink method reached by
					// name, with no argument.
					itemObj.SendMessage("SetDrink");
				}
			}
		}

		// The 919 layout narrows slot spacing, raises slots to y=-0.617, shrinks them to 0.88 and
		// sets the zoom slot scale to 6 instead of 8. Backgrounds sit at z=1.2, behind the slots
		// at z=1.
		if (ApplicationController.onAspect919) {
			for (int i = 0; i < m_ItemSlot.Length; i++) {
				m_ItemSlot[i].transform.localPosition = new Vector3(m_Aspect919posX[i], -0.617f, 1);
				m_ItemSlot[i].transform.localScale = new Vector3(0.88f, 0.88f, 0.88f);
				
				m_ItemBG[i].transform.localPosition =  new Vector3(m_Aspect919posX[i], -0.617f, 1.2f);
				m_ItemBG[i].transform.localScale = new Vector3(0.88f, 0.88f, 0.88f);
			}

			m_ZoomItemSlot.transform.localScale = new Vector3(6f, 6f, 6f);
		} else {
			for (int i = 0; i < m_ItemSlot.Length; i++) {
				m_ItemSlot[i].transform.localPosition = new Vector3(m_Aspect916posX[i], -0.665f, 1);
				m_ItemSlot[i].transform.localScale = new Vector3(1, 1, 1);
				
				m_ItemBG[i].transform.localPosition =  new Vector3(m_Aspect916posX[i], -0.665f, 1.2f);
				m_ItemBG[i].transform.localScale = new Vector3(1, 1, 1);
			}

			m_ZoomItemSlot.transform.localScale = new Vector3(8f, 8f, 8f);
		}
	}
	
	//アイテム入手
	void GetItem(int _itemNo) {
		
		// Plays the get sound before any branch, so the PAN path hears it too.
		m_AudioSource.Play();
		
		//パンは複数個入手処理
		if (_itemNo == Const.Item.PAN1) {
			GetItemProc(Const.Item.PAN1);
			GetItemProc(Const.Item.PAN2);
			GetItemProc(Const.Item.PAN3);
			GetItemProc(Const.Item.PAN4);
			
			ZoomItemInfo info = new ZoomItemInfo(Const.Item.PAN_YAITA, Const.ZoomItemType.GET_ITEM);
			GameObject.FindWithTag("UIController").SendMessage("DispZoomItemBoard" ,info);
			
			return;
		}
		
		//部屋の情報非表示
		GameObject.FindWithTag("RoomController").SendMessage("UnDispItemObj" ,_itemNo);
		
		GetItemProc(_itemNo);
		
		ZoomItemInfo zoomInfo = new ZoomItemInfo(_itemNo, Const.ZoomItemType.GET_ITEM);
		GameObject.FindWithTag("UIController").SendMessage("DispZoomItemBoard" ,zoomInfo);

	}
	
	//アイテム入手 実処理
	void GetItemProc(int _itemNo) {
		// The item's state is recorded and saved before a slot is searched for.
		ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.GET_ITEM;
		ApplicationController.SaveItemInfoProc();
		
		//アイテムテーブルの空きを探す
		int tblNo = 99;
		// The first slot holding 99 wins. For example, a table of {3, 99, 99, ...} puts the new
		// item in slot 1. If no slot is free, tblNo stays 99, the error is logged, and no model is
		// spawned.
		for (int i = 0; i < ApplicationController.itemTBL.Length; i++) {
			if (ApplicationController.itemTBL[i] == 99) {
				ApplicationController.itemTBL[i] = _itemNo;
				tblNo = i;
				break;
			}
		}
		
		if (tblNo == 99) {
			Debug.Log("*** ERROR -> ITEM OVER ***");
			return;
		}
		
		SetItemField(tblNo);
	}
	
	//アイテムテーブルののスロット部生成
	void SetItemField(int _TBLNo) {
		// Spawns into the slot GetItemProc chose, using that item's placement, then persists the
		// slot.
		GameObject itemObj = Instantiate(m_ItemObj[ApplicationController.itemTBL[_TBLNo]], m_ItemSlot[_TBLNo].transform);
		itemObj.transform.localPosition = m_ItemPos[ApplicationController.itemTBL[_TBLNo]];
		itemObj.transform.localRotation = Quaternion.Euler(m_ItemRotate[ApplicationController.itemTBL[_TBLNo]]);
		itemObj.transform.localScale = m_ItemScale[ApplicationController.itemTBL[_TBLNo]];
		
		//PrefsKeyに保存
		SaveItemField(_TBLNo);
		
	}
	
	//アイテムテーブルのPrefsKeyに保存
	void SaveItemField(int _TBLNo) {
		string prefsKey;
		// Indices 0 to 4 map to Item1 to Item5. Every other index, including 5, maps to Item6.
		switch (_TBLNo) {
		case 0:
			prefsKey = Const.PlayerPrefsKey.Item1;
			break;
		case 1:
			prefsKey = Const.PlayerPrefsKey.Item2;
			break;
		case 2:
			prefsKey = Const.PlayerPrefsKey.Item3;
			break;
		case 3:
			prefsKey = Const.PlayerPrefsKey.Item4;
			break;
		case 4:
			prefsKey = Const.PlayerPrefsKey.Item5;
			break;
		default:
			prefsKey = Const.PlayerPrefsKey.Item6;
			break;
		}
		
		// Saves the slot's item number as it currently is, so a slot emptied by DeleteItemField is
		// saved as 99.
		PlayerPrefs.SetInt( prefsKey, ApplicationController.itemTBL[_TBLNo] );
		PlayerPrefs.Save();
	}
	
	//アイテム再入手
	void GetAgainItem(int _itemNo) {
		// Unlike GetItem, this plays no sound, opens no board and leaves the room objects alone.
		GetItemProc(_itemNo);
	}
	
	//アイテム使用
	void UseItem(int _itemNo) {
		// Only clears the slot highlights; the item stays in its slot with its state unchanged.
		ClearFrameImage();
	}
	
	//アイテム放棄
	void PutItem(int _itemNo) {
		// This differs from DeleteItem only in the state recorded in itemInfo.
		ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.PUT_ITEM;
		ApplicationController.SaveItemInfoProc();
		
		DeleteItemField(_itemNo);
	}
	
	//アイテム削除
	void DeleteItem(int _itemNo) {
		ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.DELETE_ITEM;
		ApplicationController.SaveItemInfoProc();
		
		DeleteItemField(_itemNo);
	}
	
	//アイテムテーブル上の情報削除
	void DeleteItemField(int _itemNo) {
		// Every highlight is cleared first. Then only the first slot holding the item is emptied,
		// saved and cleared of its model, because the loop returns at that point.
		ClearFrameImage();
		
		for (int i = 0; i < ApplicationController.itemTBL.Length; i++) {
			if (ApplicationController.itemTBL[i] == _itemNo) {
				ApplicationController.itemTBL[i] = 99;
				
				SaveItemField(i);
				
				foreach (Transform child in m_ItemSlot[i].transform)
				{
					Destroy(child.gameObject);
				}
				
				return;
			}
		}	
	}
	
	//ボタン
	public void OnItemButton1() {
		ItemButtonProc(0);
	}
	
	/// <summary>
	/// Runs the two-tap flow. An item in got state becomes selected and highlighted; an already
	/// selected item opens the zoom board. Empty slots and an active move lock return before the
	/// tap sound plays.
	/// </summary>
	void ItemButtonProc(int _buttonNo) {
		
		//未入手
		if (ApplicationController.itemTBL[_buttonNo] == 99) {
			return;
		}
		//注視モード中
		if (ApplicationController.onMoveLock) {
			return;
		}
		
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		
		if (ApplicationController.itemInfo[ApplicationController.itemTBL[_buttonNo]] == Const.ItemInfo.GET_ITEM) {	//入手済みアイテム
			
			// Every frame is reset and every other selected item in the table is demoted to got,
			// so at most one table item is selected and highlighted.
			ClearFrameImage();
			
			//アイテム選択解除
			for (int i = 0; i < ApplicationController.itemTBL.Length; i++) {
			
				if (ApplicationController.itemTBL[i] == 99) {
					continue;
				}
			
				if (ApplicationController.itemInfo[ApplicationController.itemTBL[i]] == Const.ItemInfo.SELECT_ITEM) {
					
					ApplicationController.itemInfo[ApplicationController.itemTBL[i]] = Const.ItemInfo.GET_ITEM;
				}
			}
			
			m_FrameImage[_buttonNo].color = selectColor;
			ApplicationController.itemInfo[ApplicationController.itemTBL[_buttonNo]] = Const.ItemInfo.SELECT_ITEM;
			ApplicationController.SaveItemInfoProc();
			
		} else if (ApplicationController.itemInfo[ApplicationController.itemTBL[_buttonNo]] == Const.ItemInfo.SELECT_ITEM) {	//選択中
			
			//アイテムズーム解除
			for (int i = 0; i < ApplicationController.itemTBL.Length; i++) {
			
				// Any table item left in zoom state goes back to got before the board opens. Each
				// change is saved at once.
				if (ApplicationController.itemTBL[i] == 99) {
					continue;
				}
			
				if (ApplicationController.itemInfo[ApplicationController.itemTBL[i]] == Const.ItemInfo.ZOOM_ITEM) {
					
					ApplicationController.itemInfo[ApplicationController.itemTBL[i]] = Const.ItemInfo.GET_ITEM;
					ApplicationController.SaveItemInfoProc();
				}
			}
			
			ZoomItemInfo info = new ZoomItemInfo(ApplicationController.itemTBL[_buttonNo], Const.ZoomItemType.ZOOM_ITEM);
			GameObject.FindWithTag("UIController").SendMessage("DispZoomItemBoard" ,info);
		}
	}
	
	/// <summary>
	/// Resets each slot frame to the white, unselected color.
	/// </summary>
	void ClearFrameImage() {
		for (int i = 0; i < m_FrameImage.Length; i++) {
			m_FrameImage[i].color = noSelectColor;
		}
	}
	
	public void OnItemButton2() {
		ItemButtonProc(1);
	}
	
	public void OnItemButton3() {
		ItemButtonProc(2);
	}
	
	public void OnItemButton4() {
		ItemButtonProc(3);
	}
	
	public void OnItemButton5() {
		ItemButtonProc(4);
	}
	
	public void OnItemButton6() {
		ItemButtonProc(5);
	}
	
	//アイテムズーム
	void ZoomItemProc(int _itemNo) {
		// The previous zoom model is cleared first, so only one model shows under the zoom slot.
		DeleteZoomItemProc();
		
		GameObject itemObj = Instantiate(m_ItemObj[_itemNo], m_ZoomItemSlot.transform);
		itemObj.transform.localPosition = m_ItemPos[_itemNo];
		itemObj.transform.localRotation = Quaternion.Euler(m_ItemRotate[_itemNo]);
		itemObj.transform.localScale = m_ItemScale[_itemNo];
		
		m_ZoomItemBGObj.SetActive(true);
	}
	
	//アイテムズーム解除
	void DeleteZoomItemProc() {
		foreach (Transform child in m_ZoomItemSlot.transform)
		{
			Destroy(child.gameObject);
		}
		
		m_ZoomItemBGObj.SetActive(false);
	}
	
	//ヒントのアイテム表示
	void DispHintItem(DispHintItemInfo _info) {
		// Position and scale come from the caller; only the rotation is taken from the per-item
		// table.
		GameObject itemObj = Instantiate(m_ItemObj[_info.itemNo], m_ZoomItemSlot.transform);
		itemObj.transform.localPosition = _info.itemPos;
		itemObj.transform.localRotation = Quaternion.Euler(m_ItemRotate[_info.itemNo]);
		itemObj.transform.localScale = _info.itemScale;
	}
	
	//ヒントのアイテム解除
	void DeleteHintItem() {
		// Unlike DeleteZoomItemProc, this leaves the zoom background's visibility unchanged.
		foreach (Transform child in m_ZoomItemSlot.transform)
		{
			Destroy(child.gameObject);
		}
	}
	
	//アイテム表示切替
	void SetActiveItemSlot(bool _active) {
		m_GrpItemSlotObj.SetActive(_active);
	}
	
	public void DispHintDrink(DispHintItemInfo _info, DrinkInfo _drinkInfo) {
		GameObject itemObj = Instantiate(m_ItemObj[_info.itemNo], m_ZoomItemSlot.transform);
		itemObj.transform.localPosition = _info.itemPos;
		itemObj.transform.localRotation = Quaternion.Euler(m_ItemRotate[_info.itemNo]);
		itemObj.transform.localScale = _info.itemScale;
		
		// Passes the drink contents, so the prefab needs a SetDrink that takes a DrinkInfo, such
		// as HintDrink's.
		itemObj.SendMessage("SetDrink", _drinkInfo);
		
	}
}
