// The example's scene: it builds the objects that the game's scene would hold, with the tags and
// scripts the code finds them by. Objects that only need to exist are made blank by the engine
// stand-in where the code finds them; art is not made.
using System;
using System.Collections.Generic;
using System.Reflection;
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build creates every object in one call; the Make, Prefab and Sound helpers at the end create
/// objects, assets and named audio sources.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Build sets this before BuildUI and the app object use it as their parent.
	/// </summary>
	static Transform s_Canvas;

	// The screen each puzzle is seen from, by its event number: the hint and answer pages look at
	// the room from 100, then at the puzzle.
	static readonly Dictionary<int, int> s_PuzzleScreen = new Dictionary<int, int>
	{
		{ 2, 521 }, { 7, 150 }, { 9, 171 }, { 13, 125 }, { 14, 421 }, { 15, 130 }, { 16, 131 }, { 17, 175 },
		{ 23, 165 }, { 24, 611 }, { 27, 671 }, { 28, 672 }, { 29, 673 }, { 30, 674 }, { 32, 675 }, { 38, 700 },
		{ 39, 700 }, { 40, 771 }, { 45, 772 }, { 47, 774 }, { 48, 441 }, { 49, 211 }, { 50, 213 }, { 51, 221 },
		{ 54, 330 }, { 55, 122 }, { 56, 412 }, { 57, 725 }, { 59, 726 }
	};
	// Pages beyond two, where a hint or answer script poses a later page.
	static readonly Dictionary<string, int> s_PageCount = new Dictionary<string, int>
	{
		{ "Hint16", 4 }, { "Hint17", 4 }, { "Hint27", 4 }, { "Hint28", 4 }, { "Hint29", 4 }, { "Hint30", 4 },
		{ "Answer9", 3 }, { "Answer27", 4 }, { "Answer28", 4 }, { "Answer29", 4 }, { "Answer30", 3 }, { "Answer45", 5 }
	};

	public static void Build()
	{
		// The assembly and folder scripts are registered before any resource can load.
		// PrepareResource relies on the Screen folder prefix and on the HintBase and AnswerBase
		// types set here.
		Engine.BeginLoad();
		Engine.s_ScriptAssemblies.Add(typeof(ApplicationController).Assembly);
		Resources.s_FolderScripts["Screen"] = typeof(ScreenController);
		Resources.s_FolderScripts["Hint"] = typeof(HintBase);
		Resources.s_FolderScripts["Answer"] = typeof(AnswerBase);
		// Every prefab that Resources gives is passed, with its path, to PrepareResource.
		Resources.s_Prepare = PrepareResource;

		GameObject camera = Make("Main Camera", null, "MainCamera");
		camera.AddComponent<Camera>();

		s_Canvas = Make("Canvas", null, null, true).transform;
		BuildUI();
		BuildItems();

		GameObject game = Make("GameController", null, "GameController");
		GameplayController gameplay = game.AddComponent<GameplayController>();
		// Runner.State reports this source's isPlaying as the music state.
		gameplay.m_AudioSource = Sound(Make("BGM", game.transform), "bgm");

		GameObject mixer = Make("AudioMixerController", null, "AudioMixerController");
		// The AudioSource goes on first, since AudioMixerController's Awake fetches it from the
		// same object.
		mixer.AddComponent<AudioSource>();
		AudioMixerController sounds = mixer.AddComponent<AudioMixerController>();
		// Type.GetFields returns public fields only, so the private source is skipped. Each public
		// field is cast to AudioClip and named after its field without m_, so m_TapSound gives
		// TapSound.
		foreach (FieldInfo f in typeof(AudioMixerController).GetFields())
		{
			((AudioClip)f.GetValue(sounds)).name = f.Name.Substring(2);
		}

		GameObject ads = Make("AdController", null, "AdController");
		ads.AddComponent<AdController>();
		ads.AddComponent<AdmobBanner>();
		ads.AddComponent<AdmobInterstitial>();
		ads.AddComponent<AdmobRewardedVideo>();
		ads.AddComponent<AdgeneBanner>();

		Make("ReviewManager", null).AddComponent<ReviewManager>();
		Make("Room", null, "Room");
		// BuildRoom comes after BuildUI because it hands the PanelWall undo button to the cafe
		// group.
		BuildRoom();
		BuildPools();

		// Made last, so that every other Start has run when it opens the title.
		GameObject app = Make("ApplicationController", null, "ApplicationController");
		// The debug buttons hang under the canvas; SetActiveDebugObj shows or hides them.
		app.AddComponent<ApplicationController>().m_DebugObj = Make("DebugButtons", s_Canvas);

		Engine.EndLoad();
	}

	static void BuildUI()
	{
		GameObject title = Make("TitleUI", s_Canvas);
		GameObject gameUI = Make("GameUI", s_Canvas);
		GameObject buttonGroup = Make("GameButtonGroup", gameUI.transform);
		GameObject menu = Make("Menu", buttonGroup.transform);
		GameObject moveButtons = Make("MoveButton", buttonGroup.transform);
		GameObject itemUI = Make("Item", buttonGroup.transform);
		Make("UseItemSampleButton", gameUI.transform).AddComponent<UseItemSample>();
		GameObject lockImage = Make("LockImage", gameUI.transform);
		lockImage.AddComponent<Image>();
		lockImage.AddComponent<LockImageObj>().m_LockImage = lockImage.GetComponent<Image>();
		// This object is made with a RectTransform, as are the two board canvases, so the
		// RectTransform casts below succeed; a plain Transform would throw there.
		GameObject panelCanvas = Make("PanelWallCanvas", s_Canvas, null, true);

		GameObject clear = Make("ClearUI", s_Canvas);
		ClearObj clearObj = clear.AddComponent<ClearObj>();
		clearObj.m_TextObj = Make("Text", clear.transform);
		clearObj.m_ARTextObj = Make("ARText", clear.transform);
		GameObject clearButtons = Make("ClearButton", clear.transform);
		// ClearButtonObj sits on ClearUI itself, while its two images are children of ClearButton.
		ClearButtonObj clearButtonObj = clear.AddComponent<ClearButtonObj>();
		clearButtonObj.m_TitleImageObj = Make("TitleImage", clearButtons.transform);
		clearButtonObj.m_ReviewImageObj = Make("ReviewImage", clearButtons.transform);
		// ClearUI starts hidden, so State shows clear off until the game turns it on.
		clear.SetActive(false);

		GameObject ui = Make("UIController", null, "UIController");
		UIController c = ui.AddComponent<UIController>();
		c.m_TitleUIObj = title;
		c.m_GameObj = gameUI;
		c.m_ClearObj = clear;
		c.m_GameButtonGroupObj = buttonGroup;
		c.m_PanelWallCanvasObj = panelCanvas;
		c.m_LockImageObj = lockImage;
		c.canvasParent = (RectTransform)Make("BoardCanvas", s_Canvas, null, true).transform;
		c.itemCanvasParent = (RectTransform)Make("ItemBoardCanvas", s_Canvas, null, true).transform;
		c.m_TitleObj = Make("TitleText", title.transform);
		c.m_ARTitleObj = Make("ARTitleText", title.transform);
		c.m_TitleButtonObj = Make("TitleButton", title.transform);
		c.m_TitleMenuButtonObj = Make("TitleMenuButton", title.transform);
		c.m_MyAdsBannerButtonObj = Make("MyAdsBannerButton", title.transform);
		c.m_TitleBrarodexBannerButtonObj = Make("BrarodexBannerButton", title.transform);
		c.m_TitleBrarodexBannerButtonObj.AddComponent<BrarodexButton>();
		c.m_MenuObj = menu;
		c.m_MoveButtonObj = moveButtons;
		c.m_ItemObj = itemUI;
		// The title and clear screens each get their own MyAdsBannerButton and
		// BrarodexBannerButton: same names under different parents, held in separate fields.
		c.m_ClearMyAdsBannerButtonObj = Make("MyAdsBannerButton", clear.transform);
		c.m_ClearButtonObj = clearButtons;
		c.m_BrarodexBannerButtonObj = Make("BrarodexBannerButton", clear.transform);
		c.m_BrarodexBannerButtonObj.AddComponent<BrarodexButton>();
		c.m_MenuButtonObj = Make("MenuButton", menu.transform);
		c.m_MusicButtonObj = Make("MusicButton", menu.transform);
		c.m_HintButtonObj = Make("HintButton", menu.transform);

		// Board prefabs given no scripts carry neither tag nor component. The zoom, answer and
		// hint boards get their script, and the item, answer and hint boards also get a tag.
		c.m_MenuBoardPrefab = Prefab("MenuBoard", null);
		c.m_HowToPlayBoardPrefab = Prefab("HowToPlayBoard", null);
		c.m_LanguageBoardPrefab = Prefab("LanguageBoard", null);
		c.m_SoundBoardPrefab = Prefab("SoundBoard", null);
		c.m_WatchAdsBoardPrefab = Prefab("WatchAdsBoard", null);
		c.m_WatchAdsAnswerBoardPrefab = Prefab("WatchAdsAnswerBoard", null);
		c.m_NewGameKakuninBoardPrefab = Prefab("NewGameKakuninBoard", null);
		c.m_ErrorAdsBoardPrefab = Prefab("ErrorAdsBoard", null);
		c.m_ZoomItemBoardPrefab = Prefab("ZoomItemBoard", "ZoomItemBoard", typeof(ZoomItemBoard));
		GameObject memo = Prefab("ZoomMemoBoard", null, typeof(ZoomMemoBoard));
		// The memo board prefab is bound to event SHIKAKE10 with m_OnEvent set.
		memo.GetComponent<ZoomMemoBoard>().m_OnEvent = true;
		memo.GetComponent<ZoomMemoBoard>().m_EventNo = Const.Event.SHIKAKE10;
		c.m_ZoomMemoBoardPrefab = memo;
		c.m_ZoomBookBoardPrefab = Prefab("ZoomBookBoard", null, typeof(ZoomBookBoard));
		c.m_AnswerBoardPrefab = Prefab("AnswerBoard", "AnswerBoard", typeof(AnswerBoard));
		c.m_HintBoardPrefab = Prefab("HintBoard", "HintBoard", typeof(HintBoard));

		GameObject panel = Make("PanelWall", null, "PanelWall");
		PanelWall p = panel.AddComponent<PanelWall>();
		p.m_PanelWallCanvasParent = (RectTransform)panelCanvas.transform;
		// All four move buttons are children of MoveButton, so hiding that group makes State
		// report no move buttons.
		p.m_LeftButtonObj = Make("LeftButton", moveButtons.transform);
		p.m_RightButtonObj = Make("RightButton", moveButtons.transform);
		p.m_BackButtonObj = Make("BackButton", moveButtons.transform);
		p.m_UndoButtonObj = Make("UndoButton", moveButtons.transform);
		// The undo button also goes to GrpCafe at the end of BuildRoom.
		p.m_UndoButtonObj.AddComponent<UndoButton>();
	}

	/// <summary>
	/// BuildItems must follow BuildUI, because the frame images are parented under the
	/// UIController's item group, which is found by tag.
	/// </summary>
	static void BuildItems()
	{
		GameObject itemCamera = Make("ItemCamera", null);
		itemCamera.AddComponent<Camera>();
		GameObject slots = Make("GRP_item_slot", itemCamera.transform);

		GameObject items = Make("ItemController", null, "ItemController");
		// The ItemGet source is added before ItemController, on the same object.
		Sound(items, "ItemGet");
		ItemController c = items.AddComponent<ItemController>();
		c.m_ItemCameraObj = itemCamera;
		c.m_GrpItemSlotObj = slots;
		c.m_ZoomItemSlot = Make("zoom_item_slot", itemCamera.transform);
		c.m_ZoomItemBGObj = Make("zoom_item_bg", itemCamera.transform);
		Transform itemUI = GameObject.FindWithTag("UIController").GetComponent<UIController>().m_ItemObj.transform;
		// The length of m_ItemSlot drives all three arrays, so m_ItemBG and m_FrameImage must be
		// at least as long. Names count from 1, as in item_slot1.
		for (int i = 0; i < c.m_ItemSlot.Length; i++)
		{
			c.m_ItemSlot[i] = Make("item_slot" + (i + 1), slots.transform);
			c.m_ItemBG[i] = Make("item_bg" + (i + 1), slots.transform);
			c.m_FrameImage[i] = Make("ItemFrame" + (i + 1), itemUI).AddComponent<Image>();
		}

		// One prefab for each Const.Item; the drink carries its glass model.
		FieldInfo[] kinds = typeof(Const.Item).GetFields();
		// The arrays are sized by the count of Const.Item fields and indexed by each value, so the
		// values must run from 0 to count-1; a value equal to the count or larger throws.
		c.m_ItemObj = new GameObject[kinds.Length];
		c.m_ItemPos = new Vector3[kinds.Length];
		c.m_ItemRotate = new Vector3[kinds.Length];
		c.m_ItemScale = new Vector3[kinds.Length];
		foreach (FieldInfo kind in kinds)
		{
			int no = (int)kind.GetValue(null);
			c.m_ItemObj[no] = Prefab("item_" + kind.Name, null);
			c.m_ItemScale[no] = new Vector3(1f, 1f, 1f);
		}
		// Only DRINK gets the ItemDrink tag; DRINK_HINT gets HintDrink and no tag.
		DressDrink(c.m_ItemObj[Const.Item.DRINK], "ItemDrink", typeof(ItemDrink));
		DressDrink(c.m_ItemObj[Const.Item.DRINK_HINT], null, typeof(HintDrink));
	}

	/// <summary>
	/// Reads the two juice GameObjects from the added script by reflection and gives each a
	/// MeshRenderer. Both fields must be public and set once the script is added; otherwise
	/// GetField returns null or AddComponent has no object, and the call throws.
	/// </summary>
	static void DressDrink(GameObject prefab, string tag, Type script)
	{
		if (tag != null) { prefab.tag = tag; }
		Component drink = prefab.AddComponent(script);
		foreach (string field in new[] { "m_DrinkGlassJuiceObj", "m_DrinkGlassJuiceHarfObj" })
		{
			GameObject juice = (GameObject)script.GetField(field).GetValue(drink);
			juice.AddComponent<MeshRenderer>();
		}
	}

	static void BuildRoom()
	{
		// Each group is found by path under RoomController, tagged and given its script before
		// RoomController itself is added.
		GameObject room = Make("RoomController", null, "RoomController");
		Group(room, "GRP_cafe", "Cafe", typeof(GrpCafe));
		Group(room, "GRP_tana_a", "TanaA", typeof(GrpTanaA));
		Group(room, "GRP_tana_b", "TanaB", typeof(GrpTanaB));
		Group(room, "GRP_tokei", "Tokei", typeof(GrpTokei));
		Group(room, "GRP_regi", "Regi", typeof(GrpRegi));
		Group(room, "GRP_oven", "Oven", typeof(GrpOven));
		Group(room, "GRP_chubo_reizoko", "Reizoko", typeof(GrpReizoko));
		Group(room, "GRP_cafe_table", "CafeTable", typeof(GrpCafeTable));
		// A path containing / reaches a nested child, here chubo_desk_hikidashi inside
		// GRP_chubo_desk.
		Group(room, "GRP_chubo_desk/chubo_desk_hikidashi", "ChuboDeskHikidashi", typeof(GrpChuboDeskHikidashi));
		Group(room, "GRP_door", "Door", typeof(GrpDoor));
		// These four objects get a MeshRenderer, the two drink glass ones by nested path.
		foreach (string renderer in new[] { "GRP_cafe/card_reader_light", "chubo_kokuban", "GRP_cafe/Grp_drink_glass/drink_glass_juice", "GRP_cafe/Grp_drink_glass/drink_glass_juice_harf" })
		{
			room.transform.Find(renderer).gameObject.AddComponent<MeshRenderer>();
		}
		room.AddComponent<RoomController>();
		// This works because BuildUI, which runs before BuildRoom, made the PanelWall and its undo
		// button.
		GameObject.FindWithTag("Cafe").GetComponent<GrpCafe>().m_UndoButtonObj = GameObject.FindWithTag("PanelWall").GetComponent<PanelWall>().m_UndoButtonObj;
	}

	static void Group(GameObject room, string path, string tag, Type script)
	{
		GameObject group = room.transform.Find(path).gameObject;
		group.tag = tag;
		group.AddComponent(script);
	}

	static void BuildPools()
	{
		// The Effect pool holds the star, steam and poof prefabs; the poof carries a
		// ParticleSystem and FX_AutoDespawn.
		SpawnPool effect = PoolManager.s_Pools.Create("Effect");
		effect.AddPrefab(Prefab("ShinyStarEffect", "EFFStar"));
		effect.AddPrefab(Prefab("EFF_tea_steam", "EFFSteam"));
		GameObject poof = Prefab("CFXM_MagicPoof", null);
		poof.AddComponent<ParticleSystem>();
		poof.AddComponent<FX_AutoDespawn>();
		effect.AddPrefab(poof);

		SpawnPool bird = PoolManager.s_Pools.Create("Bird");
		// Both bird prefabs share the Bird tag and the Bird script.
		bird.AddPrefab(Prefab("bird_ver1", "Bird", typeof(Bird)));
		bird.AddPrefab(Prefab("flybird_ver1", "Bird", typeof(Bird)));
	}

	// Dresses a prefab that Resources gives: every screen has a tap area; hint and answer pages
	// look at their puzzle, and answers carry a Japanese text.
	static void PrepareResource(string path, GameObject prefab)
	{
		// Screen prefabs get a ButtonArea child and return here; every other path is treated as a
		// Hint or Answer prefab.
		if (path.StartsWith("Screen/"))
		{
			GameObject area = Make("ButtonArea", prefab.transform);
			area.AddComponent<Image>();
			area.AddComponent<DebugColorForButton>();
			// The escape's white flash is a hidden image that Screen350 shows and fades in.
			Screen350 escape = prefab.GetComponent<Screen350>();
			// Only a prefab carrying Screen350 has the flash image.
			if (escape != null)
			{
				escape.m_FlashImageObj.AddComponent<Image>();
				escape.m_FlashImageObj.SetActive(false);
			}
			return;
		}
		int count;
		// TrimStart strips leading letters of HintAnswer as a set of characters, so Hint16 gives
		// 16 and Answer45 gives 45. A name left with other characters makes int.Parse throw.
		int no = int.Parse(prefab.name.TrimStart("HintAnswer".ToCharArray()));
		// There are two pages unless s_PageCount names the prefab: Hint16 gets 4, while Hint3 gets
		// 2.
		int[] pages = new int[s_PageCount.TryGetValue(prefab.name, out count) ? count : 2];
		for (int i = 0; i < pages.Length; i++)
		{
			// Page 0 looks at screen 100 and later pages at the puzzle screen, so Hint16 gives
			// 100, 131, 131, 131. A number missing from s_PuzzleScreen, such as 3, gives 100, 100.
			pages[i] = i == 0 || !s_PuzzleScreen.ContainsKey(no) ? 100 : s_PuzzleScreen[no];
		}
		HintBase hint = prefab.GetComponent<HintBase>();
		AnswerBase answer = prefab.GetComponent<AnswerBase>();
		// A prefab may carry HintBase, AnswerBase or both; each gets the same pages array.
		if (hint != null)
		{
			hint.m_ScreenNo = pages;
			hint.m_OnAnswer = true;
		}
		if (answer != null)
		{
			answer.m_ScreenNo = pages;
			Make("AnswerTextJPN", prefab.transform).AddComponent<AnswerJPN>();
		}
	}

	//------------------------------------------------------------------------------------------

	static GameObject Make(string name, Transform parent, string tag = null, bool rect = false)
	{
		// The rect flag adds a RectTransform at creation. SetParent with false keeps the local
		// position, rotation and scale instead of the world ones.
		GameObject go = rect ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
		if (tag != null) { go.tag = tag; }
		if (parent != null) { go.transform.SetParent(parent, false); }
		return go;
	}

	static GameObject Prefab(string name, string tag, params Type[] scripts)
	{
		// The object is made by Make, passed through Engine.MakeAsset, then given each script in
		// the order listed.
		GameObject prefab = Engine.MakeAsset(Make(name, null, tag));
		foreach (Type script in scripts) { prefab.AddComponent(script); }
		return prefab;
	}

	static AudioSource Sound(GameObject go, string clip)
	{
		AudioSource source = go.AddComponent<AudioSource>();
		// Each call makes a new clip named after the second argument, such as bgm or ItemGet.
		source.m_Clip = new AudioClip();
		source.m_Clip.name = clip;
		return source;
	}
}
