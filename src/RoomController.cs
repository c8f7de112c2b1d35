/*
 * Switches the room's props between a title layout and a playable room layout, and animates a few
 * props on request. Awake caches child objects and the rest poses of the gate doors, blind,
 * kitchen door and sliding cabinet door. SetRoom then places each prop from those poses and from
 * the flags in ApplicationController.eventInfo and itemInfo, and sends SetInitProc to other tagged
 * objects. The cafe gate runs in three steps: LightCardReader hides the panel wall and turns the
 * reader green, OpenCafeGate stores a callback and starts a timer, and Update swings both doors
 * until the timer passes 0.75 seconds, then shows the panel wall and calls the callback. Effects
 * and birds are spawned from PathologicalGames pools and are found again by tag when they are
 * removed.
 */
using UnityEngine;
using DG.Tweening;
using PathologicalGames;

/// <summary>
/// Three flags, m_OnCafeGateOpen, m_OnEffSteam and m_OnOpenNagashiYokoTobira, stop their actions
/// from starting twice; SetRoom clears all three.
/// </summary>
public class RoomController : MonoBehaviour
{
	//==========================================================================================
	// 変数
	//==========================================================================================

	private GameObject		m_TitleBlindObj;
	private GameObject		m_CardLeaderLightObj;
	private GameObject		m_CafeGateRightObj;
	private GameObject		m_CafeGateRightGridObj;
	/// <summary>
	/// Right door's local position as placed in the scene, read in Awake before any swing so
	/// SetCafeGate can put the door back closed.
	/// </summary>
	private Vector3			m_CafeGateRightPosBK;
	private Quaternion		m_CafeGateRightRotationBK;
	private GameObject		m_CafeGateLeftObj;
	private GameObject		m_CafeGateLeftGridObj;
	/// <summary>
	/// Left door's closed local position from Awake, used the same way as the right door's.
	/// </summary>
	private Vector3			m_CafeGateLeftPosBK;
	private Quaternion		m_CafeGateLeftRotationBK;
	/// <summary>
	/// Set by OpenCafeGate and invoked by Update when the swing ends; it is not cleared afterwards.
	/// </summary>
	private onOpenCafeGateComplete m_OpenCafeGateCallback;
	/// <summary>
	/// True only while the gate swing runs; Update does no gate work while it is false.
	/// </summary>
	private bool			m_OnCafeGateOpen;
	/// <summary>
	/// Seconds since OpenCafeGate was called, accumulated in Update and compared with 0.75.
	/// </summary>
	private float			m_Timer;
	private GameObject		m_BlindObj;
	/// <summary>
	/// Rest position of the blind; SetBlind either restores it or keeps its x and z and raises y to
	/// 5.4.
	/// </summary>
	private Vector3			m_BlindPosBK;
	private GameObject		m_SetHanaParts1Obj;
	private GameObject		m_SetHanaParts2Obj;
	private GameObject		m_ChuboDoorObj;
	/// <summary>
	/// Rest position of the kitchen door group; SetChuboDoor either restores it or keeps y and z
	/// and sets x to 2.6.
	/// </summary>
	private Vector3			m_ChuboDoorPosBK;
	private GameObject		m_SetItemPankijiObj;
	private GameObject		m_BawlObj;
	private GameObject		m_SetItemPan1Obj;
	private GameObject		m_SetItemPan2Obj;
	private GameObject		m_SetItemPan3Obj;
	private GameObject		m_SetItemPan4Obj;
	/// <summary>
	/// Lets DispEffTeaSteam spawn its four steam effects at most once until DeleteEffTeaSteam
	/// clears it.
	/// </summary>
	private bool			m_OnEffSteam;

	private GameObject		m_PanPrice1Obj;
	private GameObject		m_PanPrice2Obj;
	private GameObject		m_PanPrice3Obj;
	private GameObject		m_PanPrice4Obj;
	private GameObject		m_PanPrice2ToriObj;
	private GameObject		m_PanPrice4ToriObj;

	private GameObject		m_ChuboKokubanObj;
	/// <summary>
	/// Assigned in the Inspector; SetChuboKokuban uses this texture when SHIKAKE57 is OFF and the
	/// next one otherwise.
	/// </summary>
	public Texture			m_ChuboKokubanTexture;
	public Texture			m_ChuboKokubanKeshitaTexture;

	private GameObject		m_AnimKokubankeshiObj;

	private GameObject		m_ChuboNagashiYokoTobiraObj;
	/// <summary>
	/// Rest position of the sliding cabinet door; opening tweens to this minus 0.7 on z, closing
	/// tweens back to it.
	/// </summary>
	private Vector3			m_ChuboNagashiYokoTobiraPosBK;
	/// <summary>
	/// Set when an open tween starts and cleared when a close starts, not when either tween ends.
	/// </summary>
	private bool			m_OnOpenNagashiYokoTobira;


	private GameObject		m_GlassPaintOmoteObj;
	private GameObject		m_GlassPaintUraObj;

	private GameObject		m_GRPovenObj;
	private GameObject		m_GRPchuboReizokoObj;
	private GameObject		m_GRPtanaAObj;
	private GameObject		m_GRPcafeObj;
	private GameObject		m_GRPregiObj;
	private GameObject		m_GRPcafeTableObj;
	private GameObject		m_GRPchuboDoorObj;
	private GameObject		m_GRPchuboDeskObj;
	private GameObject		m_GRPkabeSwitchObj;
	private GameObject		m_GRPtokeiObj;
	/// <summary>
	/// Found under the object tagged Room rather than under this transform, yet toggled together
	/// with the room groups.
	/// </summary>
	private GameObject		m_RoomGRPtitleUndispObj;


	/// <summary>
	/// Uses the same indexes as ApplicationController.itemInfo, and null slots are skipped. Because
	/// the field is public, Unity fills it from serialized Inspector data, which replaces the
	/// 20-slot initializer.
	/// </summary>
	public GameObject[]		m_ItemObj=new GameObject[20];
	/// <summary>
	/// Filled in Awake with kabe_switch1 to kabe_switch5; SetKabeSwitch indexes it with the
	/// positions of shikake9Pass.
	/// </summary>
	private GameObject[]	m_KabeSwitchObj=new GameObject[5];
	
	
	//==========================================================================================
	// 初期化
	//==========================================================================================

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Awake ()
	{
		// Transform.Find returns null for a missing path, so a renamed child makes the .gameObject
		// access throw and halts the rest of Awake.
		m_TitleBlindObj=transform.Find("title_blind").gameObject;
		m_CardLeaderLightObj=transform.Find("GRP_cafe/card_reader_light").gameObject;
		m_CafeGateRightObj=transform.Find("GRP_cafe/cafe_gate_R").gameObject;
		m_CafeGateLeftObj=transform.Find ("GRP_cafe/cafe_gate_L").gameObject;
		m_CafeGateRightGridObj=transform.Find ("GRP_cafe/cafe_gate_R_GRID").gameObject;
		m_CafeGateLeftGridObj=transform.Find ("GRP_cafe/cafe_gate_L_GRID").gameObject;
		// Read here, before any swing, so these hold the closed poses that SetCafeGate restores.
		m_CafeGateRightPosBK=m_CafeGateRightObj.transform.localPosition;
		m_CafeGateRightRotationBK=m_CafeGateRightObj.transform.localRotation;
		m_CafeGateLeftPosBK=m_CafeGateLeftObj.transform.localPosition;
		m_CafeGateLeftRotationBK=m_CafeGateLeftObj.transform.localRotation;

		m_KabeSwitchObj[0]=transform.Find("GRP_kabe_switch/kabe_switch1").gameObject;
		m_KabeSwitchObj[1]=transform.Find("GRP_kabe_switch/kabe_switch2").gameObject;
		m_KabeSwitchObj[2]=transform.Find("GRP_kabe_switch/kabe_switch3").gameObject;
		m_KabeSwitchObj[3]=transform.Find("GRP_kabe_switch/kabe_switch4").gameObject;
		m_KabeSwitchObj[4]=transform.Find("GRP_kabe_switch/kabe_switch5").gameObject;


		m_BlindObj=transform.Find("blind").gameObject;
		m_BlindPosBK=m_BlindObj.transform.localPosition;

		m_SetHanaParts1Obj=transform.Find("GRP_chubo_door/set_item_hanaparts1").gameObject;
		m_SetHanaParts2Obj=transform.Find("GRP_chubo_door/set_item_hanaparts2").gameObject;
		m_ChuboDoorObj=transform.Find ("GRP_chubo_door").gameObject;
		m_ChuboDoorPosBK=m_ChuboDoorObj.transform.localPosition;

		m_SetItemPankijiObj=transform.Find("GRP_chubo_desk/set_item_pankiji").gameObject;
		m_BawlObj=transform.Find("GRP_chubo_desk/bawl").gameObject;

		m_SetItemPan1Obj=transform.Find("set_item_pan1").gameObject;
		m_SetItemPan2Obj=transform.Find("set_item_pan2").gameObject;
		m_SetItemPan3Obj=transform.Find("set_item_pan3").gameObject;
		m_SetItemPan4Obj=transform.Find("set_item_pan4").gameObject;

		m_PanPrice1Obj=transform.Find("pan_price_setpan1").gameObject;
		m_PanPrice2Obj=transform.Find("pan_price_setpan2").gameObject;
		m_PanPrice3Obj=transform.Find("pan_price_setpan3").gameObject;
		m_PanPrice4Obj=transform.Find("pan_price_setpan4").gameObject;
		m_PanPrice2ToriObj=transform.Find("pan_price_setpan2_tori").gameObject;
		m_PanPrice4ToriObj=transform.Find ("pan_price_setpan4_tori").gameObject;

		m_ChuboKokubanObj=transform.Find("chubo_kokuban").gameObject;
		m_AnimKokubankeshiObj=transform.Find("anim_kokubankeshi").gameObject;

		m_ChuboNagashiYokoTobiraObj=transform.Find("chubo_nagashi_yoko_dai_tobira").gameObject;
		m_ChuboNagashiYokoTobiraPosBK=m_ChuboNagashiYokoTobiraObj.transform.localPosition;

		m_GlassPaintOmoteObj=transform.Find ("glass_paint_omote").gameObject;
		m_GlassPaintUraObj=transform.Find ("glass_paint_ura").gameObject;

		m_GRPovenObj=transform.Find("GRP_oven").gameObject;
		m_GRPchuboReizokoObj=transform.Find("GRP_chubo_reizoko").gameObject;
		m_GRPtanaAObj=transform.Find("GRP_tana_a").gameObject;
		m_GRPcafeObj=transform.Find("GRP_cafe").gameObject;
		m_GRPregiObj=transform.Find("GRP_regi").gameObject;
		m_GRPcafeTableObj=transform.Find("GRP_cafe_table").gameObject;
		m_GRPchuboDoorObj=transform.Find ("GRP_chubo_door").gameObject;
		m_GRPchuboDeskObj=transform.Find ("GRP_chubo_desk").gameObject;
		m_GRPkabeSwitchObj=transform.Find("GRP_kabe_switch").gameObject;
		m_GRPtokeiObj=transform.Find("GRP_tokei").gameObject;
		// Needs an object tagged Room to exist when Awake runs; FindWithTag returns null
		// otherwise.
		m_RoomGRPtitleUndispObj=GameObject.FindWithTag("Room").transform.Find("GRP_title_undisp").gameObject;

		InitProc();
	}

	/// <summary>
	/// 初期化処理
	/// </summary>
	private void InitProc()
	{
		// Clears only the gate and steam flags; m_Timer and the sliding door flag are left
		// unchanged.
		m_OnCafeGateOpen=false;

		m_OnEffSteam=false;
	}

	//==========================================================================================
	// 更新
	//==========================================================================================

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update ()
	{
		// Both doors turn at 80 × 1.5 = 120 degrees per second, in opposite senses, about their
		// pivot objects' positions. The time check comes after the turn, so each door reaches
		// about 90 degrees by 0.75 seconds, a little more when the last frame overshoots the
		// limit.
		if(m_OnCafeGateOpen==true){
			// 経過時間を計測
			m_Timer+=Time.deltaTime;	

			// 回転
			m_CafeGateLeftObj.transform.RotateAround(m_CafeGateLeftGridObj.transform.localPosition, transform.up, -80.0f*Time.deltaTime*1.5f);
			m_CafeGateRightObj.transform.RotateAround(m_CafeGateRightGridObj.transform.localPosition, -transform.up, -80.0f*Time.deltaTime*1.5f);

			// The flag is cleared before the callback, so the swing stops on the next frame; the
			// panel wall message goes out before the callback runs.
			if(m_Timer>=0.75f){
				m_OnCafeGateOpen=false;
				// パネル壁を出す
				GameObject.FindWithTag ("PanelWall").SendMessage("DispMoveButton");
				// 終了通知
				m_OpenCafeGateCallback();
			}
		}
	}

	//==========================================================================================
	// ゲーム初期化
	//==========================================================================================

	/// <summary>
	/// タイトルにセットする
	/// </summary>
	private void SetTitle()
	{
		// タイトルカーテン表示
		m_TitleBlindObj.SetActive(true);

		// Hides the room blind while the separate title blind is shown.
		SetActiveBlind(false);

		m_GlassPaintOmoteObj.SetActive(true);
		m_GlassPaintUraObj.SetActive(false);

		// Spawns two more birds each time it runs; only UnDispBird, called from SetRoom, removes
		// them.
		DispTitleBird();

		// Hides every group listed in SetActiveTitleObj, including the one under the object tagged
		// Room.
		SetActiveTitleObj(false);
	}

	/// <summary>
	/// 部屋の各オブジェクトをアクティブ/非アクティブを設定する
	/// </summary>
	private void SetActiveTitleObj(bool _active)
	{
		// Sets ten groups under this transform and one found through the Room tag to the same
		// state; SetTitle passes false and SetRoom passes true.
		m_GRPovenObj.SetActive(_active);
		m_GRPchuboReizokoObj.SetActive(_active);
		m_GRPtanaAObj.SetActive(_active);
		m_GRPcafeObj.SetActive(_active);
		m_GRPregiObj.SetActive(_active);
		m_GRPcafeTableObj.SetActive(_active);
		m_GRPchuboDoorObj.SetActive(_active);
		m_GRPchuboDeskObj.SetActive(_active);
		m_GRPkabeSwitchObj.SetActive(_active);
		m_GRPtokeiObj.SetActive(_active);

		m_RoomGRPtitleUndispObj.SetActive(_active);
	}

	/// <summary>
	/// 部屋にセットする
	/// </summary>
	private void SetRoom()
	{
		// This message goes out before any of the setters below read
		// ApplicationController.eventInfo and itemInfo.
		GameObject.FindWithTag ("ApplicationController").SendMessage("NoSaveGameDataInit");

		// タイトルカーテン非表示
		m_TitleBlindObj.SetActive(false);

		// Activates the room groups before the setters run, since several props they touch sit
		// under those groups.
		SetActiveTitleObj(true);

		// Removes every object tagged Bird, the title birds included.
		UnDispBird();


		// Steam spawned earlier is despawned before InitProc resets its flag.
		DeleteEffTeaSteam();
		InitProc();
		SetItem ();
		SetCafeGate();
		SetKabeSwitch ();
		SetBlind ();
		SetHanaParts ();
		SetChuboDoor ();
		SetPankijiAndBawl ();
		SetTanaNoPan ();
		SetPanPrice ();
		SetChuboKokuban ();
		m_AnimKokubankeshiObj.SetActive(false);
		// Puts the sliding door straight back at its rest pose and clears its flag, with no tween
		// or sound.
		m_ChuboNagashiYokoTobiraObj.transform.localPosition=m_ChuboNagashiYokoTobiraPosBK;
		m_OnOpenNagashiYokoTobira=false;

		// Swaps the glass paint the opposite way from SetTitle: back side shown, front side
		// hidden.
		m_GlassPaintOmoteObj.SetActive (false);
		m_GlassPaintUraObj.SetActive (true);

		// カフェテーブル
		GameObject.FindWithTag("CafeTable").gameObject.SendMessage("SetInitProc");
		// 厨房デスク引き出し
		GameObject.FindWithTag("ChuboDeskHikidashi").gameObject.SendMessage("SetInitProc");
		// ドア
		GameObject.FindWithTag("Door").gameObject.SendMessage("SetInitProc");
		// オーブン
		GameObject.FindWithTag("Oven").SendMessage("SetInitProc");
		// レジ
		GameObject.FindWithTag("Regi").gameObject.SendMessage("SetInitProc");
		// 冷蔵庫
		GameObject.FindWithTag("Reizoko").gameObject.SendMessage("SetInitProc");
		// 棚A
		GameObject.FindWithTag("TanaA").gameObject.SendMessage("SetInitProc");
		// 棚B
		GameObject.FindWithTag("TanaB").gameObject.SendMessage("SetInitProc");
		// 時計
		GameObject.FindWithTag("Tokei").gameObject.SendMessage("SetInitProc");
		// カフェスキット
		GameObject.FindWithTag("Cafe").gameObject.SendMessage("SetInitProc");
	}

	/// <summary>
	/// 部屋のアイテム設定をセットする
	/// </summary>
	private void SetItem()
	{
		// Shows slot i when itemInfo[i] is NO_ITEM and hides it for any other value; itemInfo
		// needs at least as many entries as m_ItemObj.
		for(int i=0;i<m_ItemObj.Length;i++){
			if(m_ItemObj[i]==null){ continue; }
			if(ApplicationController.itemInfo[i]==Const.ItemInfo.NO_ITEM){
				m_ItemObj[i].SetActive(true);
			}else{
				m_ItemObj[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// カフェゲートをセットする
	/// </summary>
	private void SetCafeGate()
	{
		// Renderer.material gives this renderer its own material copy, so only the reader light
		// changes. With SHIKAKE2 OFF the light is red and both doors return to their Awake poses;
		// with any other value the light is green and the doors take fixed open poses.
		Renderer cardLeaderLightRenderer=m_CardLeaderLightObj.GetComponent<Renderer>();

		// カードリーダー
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE2]==Const.EventInfo.OFF){
			// カードリーダーライト（赤）
			cardLeaderLightRenderer.material.SetColor("_Color",new Color32(255, 0, 0, 255));
			cardLeaderLightRenderer.material.SetColor("_EmissionColor", new Color(0.9f, 0.2f, 0.2f));

			// 右扉
			m_CafeGateRightObj.transform.localPosition=m_CafeGateRightPosBK;
			m_CafeGateRightObj.transform.localRotation=m_CafeGateRightRotationBK;

			// 左扉
			m_CafeGateLeftObj.transform.localPosition=m_CafeGateLeftPosBK;
			m_CafeGateLeftObj.transform.localRotation=m_CafeGateLeftRotationBK;

		}else{
			cardLeaderLightRenderer.material.SetColor("_Color",new Color32(30, 255, 0, 255));
			cardLeaderLightRenderer.material.SetColor("_EmissionColor", new Color(0.2f, 0.9f, 0.2f));
			
			// 右扉
			m_CafeGateRightObj.transform.localPosition=new Vector3(-4.901f, 0.778f, 0.063f);
			// The open poses are fixed local values and do not follow the rest poses captured in
			// Awake.
			m_CafeGateRightObj.transform.localRotation=Quaternion.Euler(new Vector3(-90, 0, 90));
			
			// 左扉
			m_CafeGateLeftObj.transform.localPosition=new Vector3(-3.613f, 0.767f, 0.053f);
			m_CafeGateLeftObj.transform.localRotation=Quaternion.Euler(new Vector3(-90, 0, -90));
		}
	}

	/// <summary>
	/// 壁スイッチをセットする
	/// </summary>
	private void SetKabeSwitch()
	{
		// With SHIKAKE9 OFF, each switch follows its shikake9Pass entry: -68 degrees on x for 0
		// and -110 for any other value. Otherwise a fixed five-switch pattern is applied.
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE9]==Const.EventInfo.OFF){
			for(int i=0;i<ApplicationController.shikake9Pass.Length;i++){
				if(ApplicationController.shikake9Pass[i]==0){
					m_KabeSwitchObj[i].transform.localRotation=Quaternion.Euler(new Vector3(-68, 0, 0));
				}else{
					m_KabeSwitchObj[i].transform.localRotation=Quaternion.Euler(new Vector3(-110, 0, 0));
				}
			}
		}else{
			// ログイン中にカフェに戻れるようにした場合に、
			// 壁スイッチの位置に注意して下さい。
			m_KabeSwitchObj[0].transform.localRotation=Quaternion.Euler(new Vector3(-110, 0, 0));
			m_KabeSwitchObj[1].transform.localRotation=Quaternion.Euler(new Vector3(-68, 0, 0));
			m_KabeSwitchObj[2].transform.localRotation=Quaternion.Euler(new Vector3(-110, 0, 0));
			m_KabeSwitchObj[3].transform.localRotation=Quaternion.Euler(new Vector3(-110, 0, 0));
			m_KabeSwitchObj[4].transform.localRotation=Quaternion.Euler(new Vector3(-68, 0, 0));
		}
	}


	/// <summary>
	/// ブラインドをセットする
	/// </summary>
	private void SetBlind()
	{
		// The blind is always activated first, because SetTitle leaves it inactive.
		SetActiveBlind(true);

		if(ApplicationController.eventInfo[Const.Event.SHIKAKE9]==Const.EventInfo.OFF){
			m_BlindObj.transform.localPosition=m_BlindPosBK;
		}else{
			Vector3 position=m_BlindPosBK;
			// Only y changes; for example, a rest pose of (x, 2, z) becomes (x, 5.4, z).
			position.y=5.4f;
			m_BlindObj.transform.localPosition=position;
		}
	}

	/// <summary>
	/// 花パーツをセットする
	/// </summary>
	private void SetHanaParts()
	{
		// Each part is shown only when its item is DELETE_ITEM; any other value hides it.
		m_SetHanaParts1Obj.SetActive(ApplicationController.itemInfo[Const.Item.HANA_PARTS1]==Const.ItemInfo.DELETE_ITEM);
		m_SetHanaParts2Obj.SetActive (ApplicationController.itemInfo[Const.Item.HANA_PARTS2]==Const.ItemInfo.DELETE_ITEM);
	}

	/// <summary>
	/// 厨房ドアをセットする
	/// </summary>
	private void SetChuboDoor()
	{
		// With SHIKAKE17 OFF the door is at its rest pose; any other value moves it to x = 2.6.
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE17]==Const.EventInfo.OFF){
			m_ChuboDoorObj.transform.localPosition=m_ChuboDoorPosBK;
		}else{
			Vector3 position=m_ChuboDoorPosBK;
			position.x=2.6f;
			m_ChuboDoorObj.transform.localPosition=position;
		}
	}

	/// <summary>
	/// パン起と麺棒をセットする
	/// </summary>
	private void SetPankijiAndBawl()
	{
		// Both objects are shown only when SHIKAKE38 is not OFF and the MENBO item is not
		// DELETE_ITEM; every other case hides both.
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE38]==Const.EventInfo.OFF){
			m_SetItemPankijiObj.SetActive(false);
			m_BawlObj.SetActive(false);
		}else{
			if(ApplicationController.itemInfo[Const.Item.MENBO]==Const.ItemInfo.DELETE_ITEM){
				m_SetItemPankijiObj.SetActive(false);
				m_BawlObj.SetActive(false);
			}else{
				m_SetItemPankijiObj.SetActive(true);
				m_BawlObj.SetActive(true);
			}
		}
	}

	/// <summary>
	/// 棚にパンをセットする
	/// </summary>
	private void SetTanaNoPan()
	{
		// Each shelf pan is shown only when its item is DELETE_ITEM.
		m_SetItemPan1Obj.SetActive(ApplicationController.itemInfo[Const.Item.PAN1]==Const.ItemInfo.DELETE_ITEM);
		m_SetItemPan2Obj.SetActive(ApplicationController.itemInfo[Const.Item.PAN2]==Const.ItemInfo.DELETE_ITEM);
		m_SetItemPan3Obj.SetActive(ApplicationController.itemInfo[Const.Item.PAN3]==Const.ItemInfo.DELETE_ITEM);
		m_SetItemPan4Obj.SetActive(ApplicationController.itemInfo[Const.Item.PAN4]==Const.ItemInfo.DELETE_ITEM);
	}

	/// <summary>
	/// パンの値段
	/// </summary>
	private void SetPanPrice()
	{
		// あんパン
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE48]==Const.EventInfo.OFF){
			// The two rotations differ by 180 degrees on y, which turns the price card over; card
			// 4 uses 270 on z but the same y flip.
			m_PanPrice1Obj.transform.localRotation=Quaternion.Euler(new Vector3(270, 180, 180));
		}else{
			m_PanPrice1Obj.transform.localRotation=Quaternion.Euler(new Vector3(270, 0, 180));
		}
		
		// つくねパン
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE49]==Const.EventInfo.OFF){
			// The bird tags on cards 2 and 4 are shown only in the flipped state.
			m_PanPrice2Obj.transform.localRotation=Quaternion.Euler(new Vector3(270, 180, 180));

			// 鳥の値札非表示
			m_PanPrice2ToriObj.SetActive(false);
		}else{
			m_PanPrice2Obj.transform.localRotation=Quaternion.Euler(new Vector3(270, 0, 180));

			// 鳥の値札表示
			m_PanPrice2ToriObj.SetActive(true);
		}
		
		// カレーパン
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE50]==Const.EventInfo.OFF){
			m_PanPrice3Obj.transform.localRotation=Quaternion.Euler(new Vector3(270, 180, 180));
		}else{
			m_PanPrice3Obj.transform.localRotation=Quaternion.Euler(new Vector3(270, 0, 180));
		}
		
		// アップルパイ
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE51]==Const.EventInfo.OFF){
			m_PanPrice4Obj.transform.localRotation=Quaternion.Euler(new Vector3(270, 180, 270));

			// 鳥の値札非表示
			m_PanPrice4ToriObj.SetActive(false);
		}else{
			m_PanPrice4Obj.transform.localRotation=Quaternion.Euler(new Vector3(270, 0, 270));

			// 鳥の値札表示
			m_PanPrice4ToriObj.SetActive(true);
		}
	}

	/// <summary>
	/// 厨房黒板
	/// </summary>
	private void SetChuboKokuban()
	{
		// Swaps the main texture on this renderer's own material copy, using the two Inspector
		// textures.
		Material chuboKokubanMaterial=m_ChuboKokubanObj.GetComponent<MeshRenderer>().material;

		if(ApplicationController.eventInfo[Const.Event.SHIKAKE57]==Const.EventInfo.OFF){
			// 黒板
			chuboKokubanMaterial.mainTexture=m_ChuboKokubanTexture; 
		}else{
			// 黒板・消し
			chuboKokubanMaterial.mainTexture=m_ChuboKokubanKeshitaTexture; 
		}

	}

	//==========================================================================================
	// メソッド
	//==========================================================================================

	/// <summary>
	/// アイテムを非表示
	/// </summary>
	private void UnDispItemObj(int _itemNo)
	{
		// nullならリターン
		if(m_ItemObj[_itemNo]==null){ return; }
		
		// 非表示
		m_ItemObj[_itemNo].SetActive(false);
	}
	
	// カードを光らせてOKの合図
	public void LightCardReader(onLightCardReaderComplete callback)
	{
		// パネル壁を消す
		GameObject.FindWithTag ("PanelWall").SendMessage("UnDispMoveButton");

		// Uses the same green values as SetCafeGate's open branch. The callback then runs at once,
		// with no wait.
		Renderer cardLeaderLightRenderer=m_CardLeaderLightObj.GetComponent<Renderer>();
		
		// カードリーダーライト（緑）に変更
		cardLeaderLightRenderer.material.SetColor("_Color",new Color32(30, 255, 0, 255));
		cardLeaderLightRenderer.material.SetColor("_EmissionColor", new Color(0.2f, 0.9f, 0.2f));

		// 終了通知
		callback();
	}
	
	// カフェゲートを開く
	public void OpenCafeGate(onOpenCafeGateComplete callback)
	{
		// コールバック登録
		m_OpenCafeGateCallback=callback;
		
		// 平木戸を開ける音
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");
		
		// タイマースタート
		m_Timer=0;
		
		// フラグオン
		m_OnCafeGateOpen=true;
	}
	
	// パン起と麺棒を非表示
	private void SetActivePankijiAndBawl(bool _active)
	{
		// Sets both desk objects to one state without the event and item checks in
		// SetPankijiAndBawl.
		m_SetItemPankijiObj.SetActive(_active);
		m_BawlObj.SetActive(_active);
	}
	
	// ぴかぴかマーク
	private void DispEffStar()
	{
		// エフェクト表示
		Transform EFFshinyStarPrefab=PoolManager.Pools["Effect"].prefabs["ShinyStarEffect"];
		// Spawns one star at a fixed world position on each call, so repeated calls add more.
		// DeleteEffStar removes every object tagged EFFStar.
		PoolManager.Pools["Effect"].Spawn(EFFshinyStarPrefab, new Vector3(6.736f, 2.282f, -5.815f), Quaternion.identity);
	}
	
	// ぴかぴかマーク非表示
	private void DeleteEffStar()
	{
		GameObject[] EFFobj=GameObject.FindGameObjectsWithTag("EFFStar");
		for(int i=0;i<EFFobj.Length;i++){
			PoolManager.Pools["Effect"].Despawn(EFFobj[i].transform);
		}
	}
	
	// ティーカップの湯気を表示
	private void DispEffTeaSteam()
	{
		// Returns while steam is already up, so at most one set of four exists at a time.
		if(m_OnEffSteam==true){ return; }
		m_OnEffSteam=true;
		
		// エフェクト表示
		Transform EFFsteamPrefab=PoolManager.Pools["Effect"].prefabs["EFF_tea_steam"];
		// Four steam effects at fixed world positions, each rotated -90 degrees on x.
		PoolManager.Pools["Effect"].Spawn(EFFsteamPrefab, new Vector3(-6.9f, 1.36f, -2.369f), Quaternion.Euler(new Vector3(-90, 0, 0)));
		PoolManager.Pools["Effect"].Spawn(EFFsteamPrefab, new Vector3(-6.075f, 1.36f, -1.826f), Quaternion.Euler(new Vector3(-90, 0, 0)));
		PoolManager.Pools["Effect"].Spawn(EFFsteamPrefab, new Vector3(-2.896f, 1.4f, -5.224f), Quaternion.Euler(new Vector3(-90, 0, 0)));
		PoolManager.Pools["Effect"].Spawn(EFFsteamPrefab, new Vector3(-1.974f, 1.4f, -4.802f), Quaternion.Euler(new Vector3(-90, 0, 0)));
	}
	
	// ティーカップの湯気を非表示
	private void DeleteEffTeaSteam()
	{
		// Returns when no steam was spawned, so SetRoom can call it unconditionally. Targets are
		// found by the EFFSteam tag, not from a stored list.
		if(m_OnEffSteam==false){ return; }
		m_OnEffSteam=false;
		
		GameObject[] EFFobj=GameObject.FindGameObjectsWithTag("EFFSteam");
		for(int i=0;i<EFFobj.Length;i++){
			PoolManager.Pools["Effect"].Despawn(EFFobj[i].transform);
		}
	}
	
	// 鳥を表示
	private void DispBird()
	{
		// ぱんたの部屋
		Transform bird_ver1Prefab=PoolManager.Pools["Bird"].prefabs["bird_ver1"];
		// Five birds from one prefab, spaced 0.18 apart on x from 8.8 to 9.52 at the same height
		// and depth.
		GameObject birdObj1=PoolManager.Pools["Bird"].Spawn(bird_ver1Prefab, new Vector3(8.8f, 4.33f, 84.37f), Quaternion.Euler(new Vector3(0, 90, 0))).gameObject;
		// Scale is set after each spawn because the same pool also serves the 1.4-scale title
		// birds, and a reused instance would keep its last scale.
		birdObj1.transform.localScale=new Vector3(1.0f, 1.0f, 1.0f);
		GameObject birdObj2=PoolManager.Pools["Bird"].Spawn(bird_ver1Prefab, new Vector3(8.98f, 4.33f, 84.37f), Quaternion.Euler(new Vector3(0, 230, 0))).gameObject;
		birdObj2.transform.localScale=new Vector3(1.0f, 1.0f, 1.0f);
		GameObject birdObj3=PoolManager.Pools["Bird"].Spawn(bird_ver1Prefab, new Vector3(9.16f, 4.33f, 84.37f), Quaternion.Euler(new Vector3(0, 230, 0))).gameObject;
		birdObj3.transform.localScale=new Vector3(1.0f, 1.0f, 1.0f);
		GameObject birdObj4=PoolManager.Pools["Bird"].Spawn(bird_ver1Prefab, new Vector3(9.34f, 4.33f, 84.37f), Quaternion.Euler(new Vector3(0, 130, 0))).gameObject;
		birdObj4.transform.localScale=new Vector3(1.0f, 1.0f, 1.0f);
		GameObject birdObj5=PoolManager.Pools["Bird"].Spawn(bird_ver1Prefab, new Vector3(9.52f, 4.33f, 84.37f), Quaternion.Euler(new Vector3(0, 270, 0))).gameObject;
		birdObj5.transform.localScale=new Vector3(1.0f, 1.0f, 1.0f);
		
		// StartStay is sent only after all five birds are placed and scaled.
		birdObj1.SendMessage("StartStay");
		birdObj2.SendMessage("StartStay");
		birdObj3.SendMessage("StartStay");
		birdObj4.SendMessage("StartStay");
		birdObj5.SendMessage("StartStay");
	}

	// タイトルの鳥を表示
	private void DispTitleBird()
	{
		// ぱんたの部屋
		Transform bird_ver1Prefab=PoolManager.Pools["Bird"].prefabs["bird_ver1"];
		// Two title birds at 1.4 scale, 0.255 apart on x, facing each other at 80 and 270 degrees.
		GameObject birdObj1=PoolManager.Pools["Bird"].Spawn(bird_ver1Prefab, new Vector3(-0.694f, 0.017f, 4.883f), Quaternion.Euler(new Vector3(0, 80, 0))).gameObject;
		birdObj1.transform.localScale=new Vector3(1.4f, 1.4f, 1.4f);
		GameObject birdObj2=PoolManager.Pools["Bird"].Spawn(bird_ver1Prefab, new Vector3(-0.439f, 0.017f, 4.883f), Quaternion.Euler(new Vector3(0, 270, 0))).gameObject;
		birdObj2.transform.localScale=new Vector3(1.4f, 1.4f, 1.4f);

		birdObj1.SendMessage("StartStay");
		birdObj2.SendMessage("StartStay");
	}


	// 鳥を非表示
	private void UnDispBird()
	{
		// Despawns every active object tagged Bird, whichever method spawned it.
		GameObject[] birdObj=GameObject.FindGameObjectsWithTag("Bird");
		for(int i=0;i<birdObj.Length;i++){
			PoolManager.Pools["Bird"].Despawn(birdObj[i].transform);
		}
	}

	// パンの値段をひっくり返す
	private void TurnPanPrice(int _pan)
	{
		// 音
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayToppingSound");

		// Any value other than 1, 2 or 3 selects card 4.
		GameObject panPriceObj;
		switch(_pan){
		case 1 : panPriceObj=m_PanPrice1Obj; break;
		case 2 : panPriceObj=m_PanPrice2Obj; break;
		case 3 : panPriceObj=m_PanPrice3Obj; break;
		default : panPriceObj=m_PanPrice4Obj; break;
		}
		
		// The target adds 180 to the current y Euler angle; for example, 180 becomes 360, a half
		// turn over 0.5 seconds.
		Vector3 angle=panPriceObj.transform.localRotation.eulerAngles;
		angle.y+=180;
		
		Sequence sq = DOTween.Sequence();
		// When the turn ends, both bird tags are set from whether SHIKAKE49 and SHIKAKE51 are ON,
		// whichever card turned, so those flags must be set before the tween completes.
		sq.Append(panPriceObj.transform.DOLocalRotate(angle,0.5f,RotateMode.Fast).OnComplete(()=>{
			// 鳥表示
			m_PanPrice2ToriObj.SetActive(ApplicationController.eventInfo[Const.Event.SHIKAKE49]==Const.EventInfo.ON);
			m_PanPrice4ToriObj.SetActive(ApplicationController.eventInfo[Const.Event.SHIKAKE51]==Const.EventInfo.ON);
		}));
	}
	
	// 厨房の扉を開ける
	private void OpenNagashiYokoTobira()
	{
		// Returns if an open has already started, so repeated calls neither replay the sound nor
		// restart the tween.
		if(m_OnOpenNagashiYokoTobira==true){ return; }
		m_OnOpenNagashiYokoTobira=true;

		Vector3 endpos=m_ChuboNagashiYokoTobiraPosBK;
		// For example, a rest z of 1.0 gives an open z of 0.3.
		endpos.z-=0.7f;
	
		// ひきだしを開ける音
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");

		Sequence sq = DOTween.Sequence();
		sq.Append(m_ChuboNagashiYokoTobiraObj.transform.DOLocalMove(endpos,0.75f,false));
	}
	
	// 厨房の扉を閉める
	private void CloseNagashiYokoTobira()
	{
		// Returns unless an open has started; the flag is cleared at once, before the 0.75-second
		// tween back finishes.
		if(m_OnOpenNagashiYokoTobira==false){ return; }
		m_OnOpenNagashiYokoTobira=false;

		// ひきだしを開ける音
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");

		Sequence sq = DOTween.Sequence();
		sq.Append(m_ChuboNagashiYokoTobiraObj.transform.DOLocalMove(m_ChuboNagashiYokoTobiraPosBK,0.75f,false));
	}
	
	/// <summary>
	/// ブラインド表示
	/// </summary>
	private void SetActiveBlind(bool _active)
	{
		// SetTitle calls this to hide the blind and SetBlind calls it to show it.
		m_BlindObj.SetActive(_active);
	}
	
	/// <summary>
	/// Callback types with no arguments; LightCardReader calls its callback at once, while the gate
	/// callback is stored and called from Update.
	/// </summary>
	public delegate void onLightCardReaderComplete();
	public delegate void onOpenCafeGateComplete();
}
