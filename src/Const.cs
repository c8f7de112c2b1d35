/*
 * Game-wide constants grouped in nested static classes: PlayerPrefs key strings, a theme colour,
 * and integer codes for sound and save flags, rewarded video kinds, items and their states, events
 * and their states, languages, zoom kinds, drinks and toppings. Every field is static readonly
 * rather than const. That fixes each value at type initialisation, but it also means none can
 * serve as a case label in a switch, so comparisons use if statements, as ClearObj does.
 */
using UnityEngine;

public static class Const {
	// PlayerPrefsキー
	public static class PlayerPrefsKey {
		/// <summary>
		/// Keys for PlayerPrefs. Renaming one means data stored under the old string is no longer
		/// found through the new key, so these strings must stay as they are for existing saves to
		/// load.
		/// </summary>
		public static readonly string			VersionNo							= "VersionNo";

		public static readonly string			SoundOn								= "SoundOn";
		public static readonly string			MusicVolume							= "MusicVolume";
		public static readonly string			EffectVolume						= "EffectVolume";
		public static readonly string			SaveGameOn							= "SaveGameOn";

		public static readonly string			EventInfo							= "EventInfo";

		public static readonly string			ItemInfo							= "ItemInfo";
		public static readonly string			Item1								= "Item1";
		public static readonly string			Item2								= "Item2";
		public static readonly string			Item3								= "Item3";
		public static readonly string			Item4								= "Item4";
		public static readonly string			Item5								= "Item5";
		public static readonly string			Item6								= "Item6";
		public static readonly string			Language							= "Language";

		/// <summary>
		/// Keys with the Save prefix form a second set that mirrors EventInfo, ItemInfo, Item1 to
		/// Item6 and the three drink keys. A key added to one set has a counterpart to add in the
		/// other.
		/// </summary>
		public static readonly string			SaveEventInfo						= "SaveEventInfo";

		public static readonly string			SaveItemInfo						= "SaveItemInfo";
		public static readonly string			SaveItem1							= "SaveItem1";
		public static readonly string			SaveItem2							= "SaveItem2";
		public static readonly string			SaveItem3							= "SaveItem3";
		public static readonly string			SaveItem4							= "SaveItem4";
		public static readonly string			SaveItem5							= "SaveItem5";
		public static readonly string			SaveItem6							= "SaveItem6";
		/// <summary>
		/// Named after the three fields of DrinkInfo.
		/// </summary>
		public static readonly string			DrinkType1							= "DrinkType1";
		public static readonly string			DrinkType2							= "DrinkType2";
		public static readonly string			DrinkTopping						= "DrinkTopping";

		public static readonly string			SaveDrinkType1						= "SaveDrinkType1";
		public static readonly string			SaveDrinkType2						= "SaveDrinkType2";
		public static readonly string			SaveDrinkTopping					= "SaveDrinkTopping";
	}

	public static class ThemeColor {
		/// <summary>
		/// Color32 takes byte channels from 0 to 255, not the 0 to 1 floats of Color. An alpha of
		/// 255 makes this colour fully opaque.
		/// </summary>
		public readonly static Color32			COLOR								= new Color32(238, 128, 128, 255);
	}

	public static class Sound {
		/// <summary>
		/// Two-valued flag codes: 0 for off and 1 for on.
		/// </summary>
		public static readonly int				SOUND_OFF							= 0;
		public static readonly int				SOUND_ON							= 1;
	}

	public static class SaveGame {
		/// <summary>
		/// DATA_NASHI is 0 and DATA_ARI is 1, the same 0/1 pattern as Sound.
		/// </summary>
		public static readonly int				DATA_NASHI							= 0;
		public static readonly int				DATA_ARI							= 1;
	}

	public static class RewardedVideoType {
		/// <summary>
		/// Numbering starts at 1, so 0 matches neither kind.
		/// </summary>
		public static readonly int				HINT								= 1;
		public static readonly int				ANSWER								= 2;

	}


	public static class Item {
		/// <summary>
		/// Item numbers run without gaps from 0 to 22, so a new item takes 23. The hint classes
		/// pass these numbers into DispHintItemInfo to choose which item the ItemController shows.
		/// </summary>
		public static readonly int				LAST_KEY							= 0;			// ラスト鍵
		public static readonly int				CARD_KEY							= 1;			// カードキー
		public static readonly int				HANA_PARTS1							= 2;			// 花部品1
		public static readonly int				HANA_PARTS2							= 3;			// 花部品2
		public static readonly int				OSARA								= 4;			// 皿
		public static readonly int				SOGANKYO							= 5;			// 双眼鏡
		public static readonly int				MENBO								= 6;			// 麺棒
		public static readonly int				MILK								= 7;			// ミルク
		public static readonly int				KEY1								= 8;			// 鍵(輪っか付き)
		public static readonly int				KEY2								= 9;			// 鍵(輪っか無し)
		public static readonly int				MITON								= 10;			// ミトン （ケース（みどり）
		public static readonly int				PAN_KIJI							= 11;			// パン生地 （ケース（きみどり）
		public static readonly int				PAN_YAKUMAE							= 12;			// パン焼く前の上生地 （ケース（木目調）
		public static readonly int				PAN1								= 13;			// パン1 （ケース（黄色のピーナツ模様）
		public static readonly int				PAN2								= 14;			// パン2 （ケース（赤白模様）
		public static readonly int				PAN3								= 15;			// パン3 （ケース（オレンジ系チェック模様）
		public static readonly int				PAN4								= 16;			// パン4 （ケース（紫水色縞模様）
		public static readonly int				TORI_BO								= 17;			// 取り棒
		public static readonly int				KOKUBAN_KESHI						= 18;			// 黒板消し
		public static readonly int				DRINK								= 19;			// ドリンク
		public static readonly int				PAN_YAITA							= 20;			// ゲーム内のみで使用　パン焼いた
		public static readonly int				MEMO_HINT_SOGANKYO					= 21;			// メモ（ヒント　双眼鏡）
		public static readonly int				DRINK_HINT		  					= 22;			// ドリンク（ヒント）
	}

    // アイテム状態
    public static class ItemInfo {
		/// <summary>
		/// Item state codes. DELETE_ITEM jumps to 9, leaving 5 to 8 unused. A range check such as
		/// state &lt;= ZOOM_ITEM would therefore exclude DELETE_ITEM. GameplayController.GameStart
		/// turns SELECT_ITEM and ZOOM_ITEM back into GET_ITEM.
		/// </summary>
		public static readonly int				NO_ITEM								= 0;
		public static readonly int				GET_ITEM							= 1;			// 取得
		public static readonly int				SELECT_ITEM							= 2;			// 選択
		public static readonly int				PUT_ITEM							= 3;			// 設置
		public static readonly int				ZOOM_ITEM							= 4;			// アップ
		public static readonly int				DELETE_ITEM							= 9;
	}

    // イベント
    public static class Event {
		/// <summary>
		/// DOOR is 0, and SHIKAKE1 to SHIKAKE60 follow with each number equal to its suffix, giving
		/// 61 values in all.
		/// </summary>
		public static readonly int				DOOR								= 0;

		public static readonly int				SHIKAKE1							= 1;			// ウォールシェルフ
		public static readonly int				SHIKAKE2							= 2;			// 子供の引き出し
		public static readonly int				SHIKAKE3							= 3;			// おもちゃボックス左下
		public static readonly int				SHIKAKE4							= 4;			// おもちゃボックス右下
		public static readonly int				SHIKAKE5							= 5;			// おもちゃボックス中央
		public static readonly int				SHIKAKE6							= 6;			// おもちゃボックス右上
		public static readonly int				SHIKAKE7							= 7;			// 中棚
		public static readonly int				SHIKAKE8							= 8;			// クマの貯金箱
		public static readonly int				SHIKAKE9							= 9;			// 冷蔵庫上の棚
		public static readonly int				SHIKAKE10							= 10;			// 上棚
		public static readonly int				SHIKAKE11							= 11;			// 辞典ケース
		public static readonly int				SHIKAKE12							= 12;			// 右側収納ボックス
		public static readonly int				SHIKAKE13							= 13;			// 右側収納ボックス左扉
		public static readonly int				SHIKAKE14							= 14;			// 右側収納ボックス右扉
		public static readonly int				SHIKAKE15							= 15;			// 右側収納ボックス左
		public static readonly int				SHIKAKE16							= 16;			// 右側収納ボックス中央
		public static readonly int				SHIKAKE17							= 17;			// 右側収納ボックス右
		public static readonly int				SHIKAKE18							= 18;			// 右側収納ボックス一番下
		public static readonly int				SHIKAKE19							= 19;			// 白線の入った棚
		public static readonly int				SHIKAKE20							= 20;			// 季節植物コーナー横
		public static readonly int				SHIKAKE21							= 21;			// 一番下棚
		public static readonly int				SHIKAKE22							= 22;			// マグネット黒板
		public static readonly int				SHIKAKE23							= 23;			// おえかきボード
		public static readonly int				SHIKAKE24							= 24;			// ひとふで屋脇
		public static readonly int				SHIKAKE25							= 25;			// 棚奥・子供の引き出し
		public static readonly int				SHIKAKE26							= 26;			// ほそなが～い箱
		public static readonly int				SHIKAKE27							= 27;			// 箱の上
		public static readonly int				SHIKAKE28							= 28;			// 恐竜の足跡
		public static readonly int				SHIKAKE29							= 29;			// 恐竜の卵
		public static readonly int				SHIKAKE30							= 30;			// 洗面台の引き出し一番上
		public static readonly int				SHIKAKE31							= 31;			// 洗面台の引き出し上から2番目
		public static readonly int				SHIKAKE32							= 32;			// 洗面台の引き出し下から一番目
		public static readonly int				SHIKAKE33							= 33;			// 小鳥の籠
		public static readonly int				SHIKAKE34							= 34;			// 横に棚ケース
		public static readonly int				SHIKAKE35							= 35;			// ヴィンテージカラーボックスの上の棚
		public static readonly int				SHIKAKE36							= 36;			// カラーボックス一番上
		public static readonly int				SHIKAKE37							= 37;			// カラーボックス真ん中
		public static readonly int				SHIKAKE38							= 38;			// 白いケース
		public static readonly int				SHIKAKE39							= 39;			// いろいろ補充途中棚
		public static readonly int				SHIKAKE40							= 40;			// 棚一番上
		public static readonly int				SHIKAKE41							= 41;			// 大人の引き出し一番上
		public static readonly int				SHIKAKE42							= 42;			// 大人の引き出し上から2番目
		public static readonly int				SHIKAKE43							= 43;			// 大人の引き出し下から2番目
		public static readonly int				SHIKAKE44							= 44;			// 大人の引き出し一番下
		public static readonly int				SHIKAKE45							= 45;			// たくさんマグネット
		public static readonly int				SHIKAKE46							= 46;			// 保存食棚上
		public static readonly int				SHIKAKE47							= 47;			// チラシ棚横
		public static readonly int				SHIKAKE48							= 48;			// 調理器具一番上
		public static readonly int				SHIKAKE49							= 49;			// 調理器具上から2番目
		public static readonly int				SHIKAKE50							= 50;			// 調理器具一番下
		public static readonly int				SHIKAKE51							= 51;			// 冷蔵庫右上
		public static readonly int				SHIKAKE52							= 52;			// 冷蔵庫右下
		public static readonly int				SHIKAKE53							= 53;			// 商品ケース
		public static readonly int				SHIKAKE54							= 54;			// お花クリーム
		public static readonly int				SHIKAKE55							= 55;			// 青いひとふで
		public static readonly int				SHIKAKE56							= 56;			// 覗き込むところ
		public static readonly int				SHIKAKE57							= 57;			// 見えない棚
		public static readonly int				SHIKAKE58							= 58;			// 右の棚
		public static readonly int				SHIKAKE59							= 59;			// 中段灰色
		/// <summary>
		/// SHIKAKE60 is the last event, so a new one takes 61.
		/// </summary>
		public static readonly int				SHIKAKE60							= 60;			// 売り場棚左上
	}

    // イベント状態
    public static class EventInfo {
		/// <summary>
		/// Event state codes: 0 for OFF and 1 for ON.
		/// </summary>
		public static readonly int				OFF									= 0;
		public static readonly int				ON									= 1;
	}

	public static class Language {
		/// <summary>
		/// Language codes 0 to 11. ClearObj compares ApplicationController.language with ARABIC to
		/// pick its separate text object.
		/// </summary>
		public static readonly int				ENGLISH								= 0;
		public static readonly int				JAPANESE							= 1;
		public static readonly int				CHINESE_SIMPLIFIED					= 2;
		public static readonly int				CHINESE_TRADITIONAL					= 3;
		public static readonly int				KOREAN								= 4;
		public static readonly int				SPANISH								= 5;
		public static readonly int				GERMAN								= 6;
		public static readonly int				FRENCH								= 7;
		public static readonly int				RUSSIAN								= 8;
		public static readonly int				ITALIAN								= 9;
		public static readonly int				PORTUGUESE							= 10;
		public static readonly int				ARABIC								= 11;
	}

	public static class ZoomItemType {
		/// <summary>
		/// Shares the names GET_ITEM and ZOOM_ITEM with ItemInfo but uses other numbers: 0 and 1
		/// here, 1 and 4 there. A value from one set must not be compared against the other.
		/// </summary>
		public static readonly int				GET_ITEM							= 0;
		public static readonly int				ZOOM_ITEM							= 1;
	}

	public static class DrinkType {
		/// <summary>
		/// Drink codes with None at 0. DrinkInfo stores two of these, and the drink hint classes
		/// pass None for both.
		/// </summary>
		public static readonly int				None								= 0;
		public static readonly int				Milk								= 1;
		public static readonly int				Ichigo								= 2;
		public static readonly int				Coffee								= 3;
		public static readonly int				Meron								= 4;
		public static readonly int				Grapefruit							= 5;
		public static readonly int				Grape								= 6;
	}

	public static class ToppingType {
		/// <summary>
		/// Topping codes, again with None at 0. Ichigo is 1 here but 2 in DrinkType, so same-named
		/// drink and topping values differ.
		/// </summary>
		public static readonly int				None								= 0;
		public static readonly int				Ichigo								= 1;
		public static readonly int				Harb								= 2;
		public static readonly int				Lime								= 3;
		public static readonly int				Cherry								= 4;
	}
}
