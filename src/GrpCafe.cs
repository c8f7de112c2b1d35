using UnityEngine;
using System.Collections;
using PathologicalGames;

public class GrpCafe : MonoBehaviour {

	public GameObject m_UndoButtonObj;
	public Material m_MilkMaterial;
	public Material m_IchigoMaterial;
	public Material m_CoffeeMaterial;

	public Material m_MeronMaterial;
	public Material m_GrapeFruitMaterial;
	public Material m_GrapeMaterial;

	public Material m_IchigoMilkMaterial;
	public Material m_CoffeeMilkMaterial;
	public Material m_CoffeeDorodoroMaterial;

	private GameObject m_GrpDrinkObj;
	private GameObject m_DrinkGlassJuiceObj;
	private GameObject m_DrinkGlassJuiceHarfObj;
	private Vector3 m_GrpDrinkPosBK;
	private GameObject m_DrinkGlassCherryObj;
	private GameObject m_DrinkGlassHarbObj;
	private GameObject m_DrinkGlassLimeObj;
	private GameObject m_DrinkGlassIchigoObj;

	private GameObject m_SosoguMilkObj;
	private GameObject m_SosoguIchigoObj;
	private GameObject m_SosoguCoffeeObj;

	private GameObject m_SosoguMeronObj;
	private GameObject m_SosoguGrapeFruitObj;
	private GameObject m_SosoguGrapeObj;

	private GameObject m_DrinkbarDrinkMilkObj;
	private GameObject m_DrinkbarDrinkMilkEmptyObj;

	private GameObject m_CoasterBatsu1Obj;
	private GameObject m_CoasterBatsu2Obj;
	private GameObject m_CoasterBatsu3Obj;
	private GameObject m_CoasterBatsu4Obj;
	private GameObject m_SetDrink1Obj;
	private GameObject m_SetDrink2Obj;
	private GameObject m_SetDrink3Obj;
	private GameObject m_SetDrink4Obj;


	void Awake () 
	{
		m_GrpDrinkObj 				= gameObject.transform.Find("Grp_drink_glass").gameObject;
		m_DrinkGlassJuiceObj 		= gameObject.transform.Find("Grp_drink_glass/drink_glass_juice").gameObject;
		m_DrinkGlassJuiceHarfObj 	= gameObject.transform.Find("Grp_drink_glass/drink_glass_juice_harf").gameObject;
		m_GrpDrinkPosBK 			= m_GrpDrinkObj.transform.localPosition;
		m_DrinkGlassCherryObj 		= gameObject.transform.Find("Grp_drink_glass/drink_glass_cherry").gameObject;
		m_DrinkGlassHarbObj 		= gameObject.transform.Find("Grp_drink_glass/drink_glass_harb").gameObject;
		m_DrinkGlassLimeObj 		= gameObject.transform.Find("Grp_drink_glass/drink_glass_lime").gameObject;
		m_DrinkGlassIchigoObj 		= gameObject.transform.Find("Grp_drink_glass/drink_glass_ichigo").gameObject;

		m_SosoguMilkObj 			= gameObject.transform.Find("drink_sosogu_milk").gameObject;
		m_SosoguIchigoObj 			= gameObject.transform.Find("drink_sosogu_ichigo").gameObject;
		m_SosoguCoffeeObj 			= gameObject.transform.Find("drink_sosogu_coffee").gameObject;
		m_SosoguMeronObj 			= gameObject.transform.Find("drink_sosogu_meron").gameObject;
		m_SosoguGrapeFruitObj 		= gameObject.transform.Find("drink_sosogu_grapeFruit").gameObject;
		m_SosoguGrapeObj 			= gameObject.transform.Find("drink_sosogu_grape").gameObject;

		m_DrinkbarDrinkMilkObj 		= gameObject.transform.Find("drinkbar_drink_milk").gameObject;
		m_DrinkbarDrinkMilkEmptyObj = gameObject.transform.Find("drinkbar_drink_milk_empty").gameObject;

		m_CoasterBatsu1Obj 			= gameObject.transform.Find("cafe_coaster_batsu1").gameObject;
		m_CoasterBatsu2Obj 			= gameObject.transform.Find("cafe_coaster_batsu2").gameObject;
		m_CoasterBatsu3Obj 			= gameObject.transform.Find("cafe_coaster_batsu3").gameObject;
		m_CoasterBatsu4Obj 			= gameObject.transform.Find("cafe_coaster_batsu4").gameObject;
		m_SetDrink1Obj 				= gameObject.transform.Find("set_drink_glass1").gameObject;
		m_SetDrink2Obj 				= gameObject.transform.Find("set_drink_glass2").gameObject;
		m_SetDrink3Obj 				= gameObject.transform.Find("set_drink_glass3").gameObject;
		m_SetDrink4Obj 				= gameObject.transform.Find("set_drink_glass4").gameObject;
	}


	void SetInitProc()
	{
		// 各ボタン表示物を無効化
		m_UndoButtonObj.SetActive(false);

		// ドリンク初期設定
		SetInitDrink();

		// ソソグオブジェクトを無効化
		m_SosoguMilkObj.SetActive(false);
		m_SosoguIchigoObj.SetActive(false);
		m_SosoguCoffeeObj.SetActive(false);
		m_SosoguMeronObj.SetActive(false);
		m_SosoguGrapeFruitObj.SetActive(false);
		m_SosoguGrapeObj.SetActive(false);

		// ドリンクバーのミルクを設定
		SetDrinkbarMilk();

		// 飛びだすオブジェクトを無効化
		m_CoasterBatsu1Obj.SetActive(false);
		m_CoasterBatsu2Obj.SetActive(false);
		m_CoasterBatsu3Obj.SetActive(false);
		m_CoasterBatsu4Obj.SetActive(false);
		SetCoasterDrink();
	}


	// ドリンクバーのミルクを設定
	void SetDrinkbarMilk()
	{
		m_DrinkbarDrinkMilkObj.SetActive( ApplicationController.itemInfo[Const.Item.MILK] == Const.ItemInfo.DELETE_ITEM );	// 削除していた場合
		m_DrinkbarDrinkMilkEmptyObj.SetActive( !m_DrinkbarDrinkMilkObj.activeSelf );	// 削除していない場合
	}


	// ドリンク初期設定
	void SetInitDrink()
	{
		UnDispDrink();
		if( ApplicationController.itemInfo[Const.Item.DRINK] == Const.ItemInfo.GET_ITEM
			|| ApplicationController.itemInfo[Const.Item.DRINK] == Const.ItemInfo.SELECT_ITEM
			|| ApplicationController.itemInfo[Const.Item.DRINK] == Const.ItemInfo.ZOOM_ITEM
		){ return; }

		// 重ね31通過の場合
		if( ApplicationController.eventInfo[Const.Event.SHIKAKE31] == Const.EventInfo.ON )
		{
			return;
		}

		SetDrink();
	}


	void DispEmptyDrink()
	{
		// からのコップを表示
		ApplicationController.drinkType1 = Const.DrinkType.None;
		ApplicationController.drinkType2 = Const.DrinkType.None;
		ApplicationController.drinkTopping = Const.ToppingType.None;
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.DrinkType1, ApplicationController.drinkType1);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.DrinkType2, ApplicationController.drinkType2);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.DrinkTopping, ApplicationController.drinkTopping);
		PlayerPrefs.Save();
		SetDrink();
	}


	void SetDrink()
	{
		m_GrpDrinkObj.SetActive(true);
		m_GrpDrinkObj.transform.localPosition = m_GrpDrinkPosBK;	// ドリンクの座標を初期化
		SetJuice();
	}


	void SetJuice()
	{
		// ジュース表示を停止
		m_DrinkGlassJuiceObj.SetActive(false);
		m_DrinkGlassJuiceHarfObj.SetActive(false);

		if( ApplicationController.drinkType2 == Const.DrinkType.None )	// ジュースが1つの場合
		{ 
			if( ApplicationController.drinkType1 != Const.DrinkType.None )
			{
				// ジュースハーフの表示
				m_DrinkGlassJuiceHarfObj.SetActive(true);
				DrinkInfo drinkInfo = new DrinkInfo(ApplicationController.drinkType1, ApplicationController.drinkType2, ApplicationController.drinkTopping);
				m_DrinkGlassJuiceHarfObj.GetComponent<MeshRenderer>().material = SetJuiceType("harf", drinkInfo);
			}
		}
		else	// ジュースが2つの場合
		{
			// ジュースフルの表示
			m_DrinkGlassJuiceObj.SetActive(true);
			DrinkInfo drinkInfo = new DrinkInfo(ApplicationController.drinkType1, ApplicationController.drinkType2, ApplicationController.drinkTopping);
			m_DrinkGlassJuiceObj.GetComponent<MeshRenderer>().material = SetJuiceType("full", drinkInfo);
		}
		SetTopping();
	}


	public Material SetJuiceType(string _type, DrinkInfo _info)
	{
		if(_type == "harf")
			return SetJuiceTypeHarf(_info);
		else
			return SetJuiceTypeFull(_info);
	}


	// ジュースの種類をセットハーフ
	Material SetJuiceTypeHarf(DrinkInfo _info)
	{
		//--------------------------------------------
		// 飲物1
		//--------------------------------------------
		if(_info.drinkType1 == Const.DrinkType.Milk)			// ジュース：ミルク
			return m_MilkMaterial;
		else if(_info.drinkType1 == Const.DrinkType.Ichigo)		// ジュース：イチゴ
			return m_IchigoMaterial;
		else if(_info.drinkType1 == Const.DrinkType.Meron)		// ジュース：メロン
			return m_MeronMaterial;
		else if(_info.drinkType1 == Const.DrinkType.Grapefruit)	// ジュース：グレープフルーツ
			return m_GrapeFruitMaterial;
		else if(_info.drinkType1 == Const.DrinkType.Grape)		// ジュース：ぶどう
			return m_GrapeMaterial;
		else												// ジュース：コーヒー
			return m_CoffeeMaterial;
	}


	// ジュースの種類をセットフル
	Material SetJuiceTypeFull(DrinkInfo _info)
	{
		//--------------------------------------------
		// 飲物1
		//--------------------------------------------
		// ジュース：ミルク
		if(_info.drinkType1 == Const.DrinkType.Milk)								
			return SetJuiceTypeFullMilk(_info);

		else if(_info.drinkType1 == Const.DrinkType.Ichigo)				// ジュース：イチゴ
			return SetJuiceTypeFullIchigo(_info);
		else if(_info.drinkType1 == Const.DrinkType.Meron)				// ジュース：メロン
			return SetJuiceTypeFullMeron(_info);
		else if(_info.drinkType1 == Const.DrinkType.Grapefruit)			// ジュース：グレープフルーツ
			return SetJuiceTypeFullGrapeFruit(_info);
		else if(_info.drinkType1 == Const.DrinkType.Grape)				// ジュース：ぶどう
			return SetJuiceTypeFullGrape(_info);
		else															// ジュース：コーヒー
			return SetJuiceTypeFullCoffee(_info);
	}


	// ジュースの種類を表示用マテリアルにセットフル_ミルク
	Material SetJuiceTypeFullMilk(DrinkInfo _info)
	{
		if(_info.drinkType2 == Const.DrinkType.Ichigo)				// ジュース：イチゴ
			return m_IchigoMilkMaterial;
		else if(_info.drinkType2 == Const.DrinkType.Coffee)			// ジュース：コーヒー
			return m_CoffeeMilkMaterial;
		else if(_info.drinkType2 == Const.DrinkType.Milk)			// ジュース：ミルク
			return m_MilkMaterial;
		else return
			m_CoffeeDorodoroMaterial;
	}


	// ジュースの種類を表示用マテリアルにセットフル_ミルク以外（イチゴ）
	Material SetJuiceTypeFullIchigo(DrinkInfo _info)
	{
		if(_info.drinkType2 == Const.DrinkType.Milk)				// ジュース：ミルク
			return m_IchigoMilkMaterial;
		else if(_info.drinkType2 == Const.DrinkType.Ichigo)			// ジュース：イチゴ
			return m_IchigoMaterial;
		else return
			m_CoffeeDorodoroMaterial;
	}


	// ジュースの種類を表示用マテリアルにセットフル_ミルク以外（コーヒー）
	Material SetJuiceTypeFullCoffee(DrinkInfo _info)
	{
		if(_info.drinkType2 == Const.DrinkType.Milk)				// ジュース：ミルク
			return m_CoffeeMilkMaterial;
		else if(_info.drinkType2 == Const.DrinkType.Coffee)			// ジュース：コーヒー
			return m_CoffeeMaterial;
		else return
			m_CoffeeDorodoroMaterial;
	}


	// ジュースの種類を表示用マテリアルにセットフル_ミルク以外（メロン）
	Material SetJuiceTypeFullMeron(DrinkInfo _info)
	{
		if(_info.drinkType2 == Const.DrinkType.Meron)				// ジュース：メロン
			return m_MeronMaterial;
		else return
			m_CoffeeDorodoroMaterial;
	}


	// ジュースの種類を表示用マテリアルにセットフル_ミルク以外（グレープフルーツ）
	Material SetJuiceTypeFullGrapeFruit(DrinkInfo _info)
	{
		if(_info.drinkType2 == Const.DrinkType.Grapefruit)			// ジュース：グレープフルーツ
			return m_GrapeFruitMaterial;
		else return
			m_CoffeeDorodoroMaterial;
	}


	// ジュースの種類を表示用マテリアルにセットフル_ミルク以外（ぶどう）
	Material SetJuiceTypeFullGrape(DrinkInfo _info)
	{
		if(_info.drinkType2 == Const.DrinkType.Grape)				// ジュース：ぶどう
			return m_GrapeMaterial;
		else return
			m_CoffeeDorodoroMaterial;
	}


	// トッピングをセット
	void SetTopping()
	{
		m_DrinkGlassCherryObj.SetActive(ApplicationController.drinkTopping == Const.ToppingType.Cherry);	// トッピング：チェリー
		m_DrinkGlassHarbObj.SetActive(ApplicationController.drinkTopping == Const.ToppingType.Harb);		// トッピング：ハーブ
		m_DrinkGlassIchigoObj.SetActive(ApplicationController.drinkTopping == Const.ToppingType.Ichigo);	// トッピング：イチゴ
		m_DrinkGlassLimeObj.SetActive(ApplicationController.drinkTopping == Const.ToppingType.Lime);		// トッピング：ライム
	}


	// ドリンクコースター上のドリンクを表示を設定
	void SetCoasterDrink()
	{
		m_SetDrink1Obj.SetActive( ApplicationController.eventInfo[Const.Event.SHIKAKE27] == Const.EventInfo.ON );
		m_SetDrink2Obj.SetActive( ApplicationController.eventInfo[Const.Event.SHIKAKE28] == Const.EventInfo.ON );
		m_SetDrink3Obj.SetActive( ApplicationController.eventInfo[Const.Event.SHIKAKE29] == Const.EventInfo.ON );
		m_SetDrink4Obj.SetActive( ApplicationController.eventInfo[Const.Event.SHIKAKE30] == Const.EventInfo.ON );
	}


	// ドリンク非表示
	void UnDispDrink()
	{
		m_GrpDrinkObj.SetActive(false);
	}


	// ドリンクコースター上のドリンクすべて配置しているか
	void CheckAllDrinkOnCoaster()
	{
		if( ApplicationController.eventInfo[Const.Event.SHIKAKE27] == Const.EventInfo.ON
			&& ApplicationController.eventInfo[Const.Event.SHIKAKE28] == Const.EventInfo.ON
			&& ApplicationController.eventInfo[Const.Event.SHIKAKE29] == Const.EventInfo.ON
			&& ApplicationController.eventInfo[Const.Event.SHIKAKE30] == Const.EventInfo.ON	
		){
			GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");
			StartCoroutine("MoveScreen");
		}else{
			DispEmptyDrink();
			ApplicationController.itemInfo[Const.Item.DRINK] = Const.ItemInfo.NO_ITEM;
			ApplicationController.SaveItemInfoProc();
		}
	}
	IEnumerator MoveScreen()
	{
		yield return new WaitForSeconds(1.0f);
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", 675);
	}


	// ドリンクをアンドゥ
	void UndoDrink()
	{
		StartCoroutine(CoUndoDrink());
	}
	IEnumerator CoUndoDrink()
	{
		ApplicationController.onMoveLock = true;

		// メニューボタンとインベントリを非表示
		GameObject.FindWithTag("UIController").SendMessage("UnDispMenuButton");
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");

		// Drink初期化
		m_GrpDrinkObj.SetActive(true);
		m_GrpDrinkObj.transform.localPosition = new Vector3(-5.825f ,1.000f, -5.684f);

		// ドリンクの中身の更新
		SetJuice();

		// ドリンクを元の位置に戻す
		m_GrpDrinkObj.transform.localPosition = new Vector3(-5.825f ,1.537f, -5.313f);

		// ドリンクデータ初期化
		ApplicationController.drinkType1 = Const.DrinkType.None;
		ApplicationController.drinkType2 = Const.DrinkType.None;
		ApplicationController.drinkTopping = Const.ToppingType.None;
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.DrinkType1, ApplicationController.drinkType1);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.DrinkType2, ApplicationController.drinkType2);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.DrinkTopping, ApplicationController.drinkTopping);
		PlayerPrefs.Save();

		yield return new WaitForSeconds(0.8f);

		// ジュース停止
		SetJuice();

		Transform poofPrefab = PoolManager.Pools["Effect"].prefabs["CFXM_MagicPoof"];
		PoolManager.Pools["Effect"].Spawn(poofPrefab, new Vector3(-5.825f, 1.654f, -5.313f), Quaternion.identity);

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayToppingSound");
		GameObject.FindWithTag("ItemDrink").SendMessage("SetDrink");

		yield return new WaitForSeconds(1.0f);

		// ドリンクを非表示
		m_GrpDrinkObj.SetActive(false);

		// メニューボタンとインベントリを表示
		GameObject.FindWithTag("UIController").SendMessage("DispMenuButton");
		GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");
		ApplicationController.onMoveLock = false;
	}


	// アンドゥボタンの表示設定
	void SetActiveUndoButton(bool _active)
	{
		m_UndoButtonObj.SetActive(_active);
	}


	// トッピングをアンドゥ
	void UndoTopping()
	{
		StartCoroutine(CoUndoTopping());
	}
	IEnumerator CoUndoTopping()
	{
		ApplicationController.onMoveLock = true;
		// メニューボタンとインベントリを非表示
		GameObject.FindWithTag("UIController").SendMessage("UnDispMenuButton");
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");

		// Drink初期化
		m_GrpDrinkObj.SetActive(true);
		m_GrpDrinkObj.transform.localPosition = new Vector3(-5.825f ,1f, -5.684f);

		// ドリンクの中身の更新
		SetJuice();

		// ドリンクを元の位置に戻す
		m_GrpDrinkObj.transform.localPosition = new Vector3(-6.684f ,1.537f, -5.935f);

		// ドリンクデータ初期化
		ApplicationController.drinkTopping = Const.ToppingType.None;
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.DrinkTopping, ApplicationController.drinkTopping);
		PlayerPrefs.Save();

		yield return new WaitForSeconds(0.8f);

		// トッピング停止
		SetTopping();

		Transform poofPrefab = PoolManager.Pools["Effect"].prefabs["CFXM_MagicPoof"];
		PoolManager.Pools["Effect"].Spawn(poofPrefab, new Vector3(-6.717f, 1.654f, -5.935f), Quaternion.identity);

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayToppingSound");
		GameObject.FindWithTag("ItemDrink").SendMessage("SetDrink");

		yield return new WaitForSeconds(1.0f);

		// ドリンクを非表示
		m_GrpDrinkObj.SetActive(false);

		// メニューボタンとインベントリを表示
		GameObject.FindWithTag("UIController").SendMessage("DispMenuButton");
		GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");
		ApplicationController.onMoveLock = false;
	}
}
