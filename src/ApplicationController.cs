using UnityEngine;

/// <summary>
/// Holds the game state that the other scripts read as static members, loads it from and saves it
/// to PlayerPrefs, and opens the title at launch. Sits on the object tagged ApplicationController.
/// </summary>
public class ApplicationController : MonoBehaviour
{
	// アイテム状態（Const.Item毎）
	public static int[] itemInfo = new int[Const.Item.DRINK_HINT + 1];
	// イベント状態（Const.Event毎）
	public static int[] eventInfo = new int[Const.Event.SHIKAKE60 + 1];
	// アイテムスロット（99は空き）
	public static int[] itemTBL = new int[] {99, 99, 99, 99, 99, 99};

	// ドリンク
	public static int drinkType1;
	public static int drinkType2;
	public static int drinkTopping;

	// 画面
	public static int nowScreenNo;
	public static int beforeScreenNo;
	public static int hintNo;
	public static int language;

	public static bool onAspect34;
	public static bool onAspect919;
	public static bool onMoveLock;
	// タップ領域を表示する（開発用）
	public static bool m_OnDispButtonArea = false;

	/// <summary>
	/// Puzzle inputs, one entry per wheel, switch, dial or digit. They are not saved: every room
	/// set-up puts them back to rest, as the models are put back to rest.
	/// </summary>
	public static int[] shikake7Pass = new int[4];
	public static int[] shikake9Pass = new int[5];
	public static int[] shikake12Pass = new int[4];
	public static int[] shikake14Pass = new int[3];
	public static int[] shikake21Pass = new int[4];
	public static int[] shikake23Pass = new int[3];
	public static int[] shikake37Pass = new int[4];
	public static int[] shikake45Pass = new int[] {6, 6, 6, 6};

	public GameObject m_DebugObj;

	void Start()
	{
		//画面サイズ
		GetAspect getAspect = new GetAspect();
		onAspect919 = getAspect.CheckAspect919();
		onAspect34 = getAspect.CheckAspect34();

		LoadGameData();

		GameObject.FindWithTag("UIController").SendMessage("InitUI");
		GameObject.FindWithTag("UIController").SendMessage("DispTitle");
		GameObject.FindWithTag("AdController").SendMessage("InitAdProc");
	}

	/// <summary>
	/// Reads the save; what is missing takes its new-game value.
	/// </summary>
	void LoadGameData()
	{
		LoadInfo(Const.PlayerPrefsKey.ItemInfo, itemInfo, Const.ItemInfo.NO_ITEM);
		LoadInfo(Const.PlayerPrefsKey.EventInfo, eventInfo, Const.EventInfo.OFF);

		itemTBL[0] = PlayerPrefs.GetInt(Const.PlayerPrefsKey.Item1, 99);
		itemTBL[1] = PlayerPrefs.GetInt(Const.PlayerPrefsKey.Item2, 99);
		itemTBL[2] = PlayerPrefs.GetInt(Const.PlayerPrefsKey.Item3, 99);
		itemTBL[3] = PlayerPrefs.GetInt(Const.PlayerPrefsKey.Item4, 99);
		itemTBL[4] = PlayerPrefs.GetInt(Const.PlayerPrefsKey.Item5, 99);
		itemTBL[5] = PlayerPrefs.GetInt(Const.PlayerPrefsKey.Item6, 99);

		drinkType1 = PlayerPrefs.GetInt(Const.PlayerPrefsKey.DrinkType1, Const.DrinkType.None);
		drinkType2 = PlayerPrefs.GetInt(Const.PlayerPrefsKey.DrinkType2, Const.DrinkType.None);
		drinkTopping = PlayerPrefs.GetInt(Const.PlayerPrefsKey.DrinkTopping, Const.ToppingType.None);

		language = PlayerPrefs.GetInt(Const.PlayerPrefsKey.Language, Const.Language.ENGLISH);
	}

	static void LoadInfo(string _key, int[] _info, int _newValue)
	{
		string[] values = PlayerPrefs.GetString(_key, "").Split(',');
		for (int i = 0; i < _info.Length; i++)
		{
			int value;
			if (i < values.Length && int.TryParse(values[i], out value))
			{
				_info[i] = value;
			}
			else
			{
				_info[i] = _newValue;
			}
		}
	}

	static void SaveInfo(string _key, int[] _info)
	{
		PlayerPrefs.SetString(_key, string.Join(",", _info));
		PlayerPrefs.Save();
	}

	public static void SaveItemInfoProc()
	{
		SaveInfo(Const.PlayerPrefsKey.ItemInfo, itemInfo);
	}

	public static void SaveEventInfoProc(int _eventNo)
	{
		eventInfo[_eventNo] = Const.EventInfo.ON;
		SaveInfo(Const.PlayerPrefsKey.EventInfo, eventInfo);
	}

	public static void SaveEventInfoProc(int _eventNo1, int _eventNo2)
	{
		eventInfo[_eventNo1] = Const.EventInfo.ON;
		eventInfo[_eventNo2] = Const.EventInfo.ON;
		SaveInfo(Const.PlayerPrefsKey.EventInfo, eventInfo);
	}

	/// <summary>
	/// RoomController sends this at every room set-up. The puzzle inputs go back to rest; with no
	/// save a new game is made and saved.
	/// </summary>
	void NoSaveGameDataInit()
	{
		InitShikakePass();

		if (PlayerPrefs.GetInt(Const.PlayerPrefsKey.SaveGameOn, Const.SaveGame.DATA_NASHI) == Const.SaveGame.DATA_ARI)
		{
			return;
		}

		for (int i = 0; i < itemInfo.Length; i++)
		{
			itemInfo[i] = Const.ItemInfo.NO_ITEM;
		}
		for (int i = 0; i < eventInfo.Length; i++)
		{
			eventInfo[i] = Const.EventInfo.OFF;
		}
		for (int i = 0; i < itemTBL.Length; i++)
		{
			itemTBL[i] = 99;
		}
		drinkType1 = Const.DrinkType.None;
		drinkType2 = Const.DrinkType.None;
		drinkTopping = Const.ToppingType.None;

		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item1, itemTBL[0]);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item2, itemTBL[1]);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item3, itemTBL[2]);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item4, itemTBL[3]);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item5, itemTBL[4]);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item6, itemTBL[5]);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.DrinkType1, drinkType1);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.DrinkType2, drinkType2);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.DrinkTopping, drinkTopping);
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveGameOn, Const.SaveGame.DATA_ARI);
		SaveItemInfoProc();
		SaveInfo(Const.PlayerPrefsKey.EventInfo, eventInfo);
	}

	/// <summary>
	/// Rest values match the models at rest: the clock hands at 12 and the oven dials at 0
	/// degrees, which is value 6 of Screen772's angle table.
	/// </summary>
	static void InitShikakePass()
	{
		System.Array.Clear(shikake7Pass, 0, shikake7Pass.Length);
		System.Array.Clear(shikake9Pass, 0, shikake9Pass.Length);
		System.Array.Clear(shikake12Pass, 0, shikake12Pass.Length);
		System.Array.Clear(shikake14Pass, 0, shikake14Pass.Length);
		System.Array.Clear(shikake21Pass, 0, shikake21Pass.Length);
		System.Array.Clear(shikake23Pass, 0, shikake23Pass.Length);
		System.Array.Clear(shikake37Pass, 0, shikake37Pass.Length);
		for (int i = 0; i < shikake45Pass.Length; i++)
		{
			shikake45Pass[i] = 6;
		}
	}

	void SetActiveDebugObj(bool _active)
	{
		m_DebugObj.SetActive(_active);
	}
}
