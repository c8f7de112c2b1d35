/*
 * Checks the drink bar on screens 611 and 612, pouring into the held glass, toppings, undo,
 * serving on the coaster of screen 673, the turning table and the chest on screen 685 opened with
 * KEY2. Saves preset events, item states, slots and drink and topping types through named
 * Session.Save arguments. Results are read from the "state" text, the saved "DrinkType1" value,
 * ApplicationController statics and room objects. The theory lists which drink pairs and toppings
 * a coaster accepts.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The drink bar, pouring, serving on the coasters, the table and the chest.
public class DrinkTests
{
	/// <summary>
	/// The glass's child objects show its fill level and topping, so tests read them through this
	/// component.
	/// </summary>
	static ItemDrink HeldGlass()
	{
		return Session.Get<ItemDrink>("ItemDrink");
	}

	[Fact]
	public void TheDrinkBarFillsTheHeldGlassAndUndoEmptiesIt()
	{
		// MILK starts selected in slot 1; the first milk tap uses it up, sets event 24 and shows
		// the milk on the bar, and the DRINK glass is then taken.
		Session.Start(Session.Save(items: new Dictionary<int, int> { { Const.Item.MILK, Const.ItemInfo.SELECT_ITEM } }, slots: new[] { Const.Item.MILK }));
		Session.Run("UIController DispGamePlay", "wait 1.1", "ItemController OnItemButton1", "PanelWall OnScreenButton 611", "wait 1.1");

		string state = Session.Run("Screen611 OnMilkButton", "state");
		Assert.Contains("events 24", state);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.MILK]);
		Assert.True(Session.Room("GRP_cafe/drinkbar_drink_milk").gameObject.activeSelf);
		Assert.Contains("slots DRINK get", Session.Run("Screen611 OnGetDrinkButton", "ZoomItemBoard OnCloseButton", "wait 0.3", "state"));

		// The second milk tap pours into the glass: at 1.1 s the pour object shows, and by 3.3 s
		// the glass is half full with drink 1 saved as "1".
		Session.Run("Screen611 OnMilkButton", "wait 1.1");
		Assert.True(Session.Room("GRP_cafe/drink_sosogu_milk").gameObject.activeSelf);
		state = Session.Run("wait 2.2", "state");
		Assert.Contains("screen 611", state);
		Assert.Contains("drink Milk + None, topping None", state);
		Assert.Equal("1", Session.Value("DrinkType1"));
		Assert.True(HeldGlass().m_DrinkGlassJuiceHarfObj.activeSelf);

		// A second drink fills the glass fully.
		Assert.Contains("drink Milk + Ichigo", Session.Run("Screen611 OnIchigoButton", "wait 3.3", "state"));
		Assert.True(HeldGlass().m_DrinkGlassJuiceObj.activeSelf);

		Session.Run("PanelWall OnScreenButton 612", "wait 1.1", "Screen612 OnCherryButton", "wait 2");
		Assert.Equal(Const.ToppingType.Cherry, ApplicationController.drinkTopping);
		Assert.True(HeldGlass().m_DrinkGlassCherryObj.activeSelf);

		// Undo on 612 removes only the topping; undo on 611 then clears both drinks at once.
		Assert.Contains("drink Milk + Ichigo, topping None", Session.Run("UndoButton OnUndoButton", "wait 2", "state"));
		Assert.False(HeldGlass().m_DrinkGlassCherryObj.activeSelf);
		Assert.Contains("drink None + None, topping None", Session.Run("PanelWall OnScreenButton 611", "wait 1.1", "UndoButton OnUndoButton", "wait 2", "state"));
		Assert.False(HeldGlass().m_DrinkGlassJuiceObj.activeSelf);
		Assert.Empty(Engine.s_Errors);
	}

	[Fact]
	public void TheDrinksServedTurnTheTableAndKey2OpensTheChest()
	{
		Dictionary<int, int> items = new Dictionary<int, int> { { Const.Item.MILK, Const.ItemInfo.DELETE_ITEM } };
		// Events 24, 27, 28 and 30 are preset; serving here adds 29, and state lists events in
		// numeric order, so it lands between 28 and 30.
		Session.Start(Session.Save(events: new[] { 24, 27, 28, 30 }, items: items, slots: new[] { Const.Item.DRINK, Const.Item.KEY2 }));
		Session.Run("UIController DispGamePlay", "wait 1.1", "PanelWall OnScreenButton 611", "wait 1.1", "ItemController OnItemButton1",
			"Screen611 OnMilkButton", "wait 3.3", "Screen611 OnIchigoButton", "wait 3.3",
			"PanelWall OnScreenButton 612", "wait 1.1", "Screen612 OnIchigoButton", "wait 2");
		Assert.Contains("drink Milk + Ichigo, topping Ichigo", Session.Run("state"));

		string state = Session.Run("PanelWall OnScreenButton 673", "wait 1.1", "Screen673 OnUseItemButton", "state");
		Assert.Contains("events 24 27 28 29 30", state);
		Assert.Contains("slots empty | KEY2 get", state);
		Assert.True(Session.Room("GRP_cafe/set_drink_glass3").gameObject.activeSelf);

		// After 1.1 s the view moves to 675; by 3.3 s event 31 is set and the table top has turned
		// 180° about z.
		Assert.Contains("screen 675", Session.Run("wait 1.1", "state"));
		Assert.Contains("events 24 27 28 29 30 31", Session.Run("wait 2.2", "state"));
		Near.Equal(Quaternion.Euler(new Vector3(0f, 0f, 180f)), Session.Room("GRP_cafe_table/GRP_cafe_table_ita").localRotation);

		// Using with nothing selected plays the lock sound; selecting KEY2 in slot 2 then sets
		// event 32, deletes KEY2 and opens the chest lid.
		Assert.Contains("Sound: play LockKeySound", Session.Run("PanelWall OnScreenButton 685", "wait 1.1", "Screen685 OnUseItemButton"));
		state = Session.Run("ItemController OnItemButton2", "Screen685 OnUseItemButton", "wait 2.2", "state");
		Assert.Contains("31 32", state);
		Assert.Equal(Const.ItemInfo.DELETE_ITEM, ApplicationController.itemInfo[Const.Item.KEY2]);
		Assert.NotEqual(0f, Session.Room("GRP_cafe_table/GRP_cafe_table_ita/chest_futa").localRotation.eulerAngles.x);
		Assert.Empty(Engine.s_Errors);
	}

	/// <summary>
	/// Cases: drinks 2 and 1 with topping 1 are served; changing the first drink to 3 or the
	/// topping to 0 is refused.
	/// </summary>
	[Theory]
	[InlineData(2, 1, 1, true)]
	[InlineData(3, 1, 1, false)]
	[InlineData(2, 1, 0, false)]
	public void ACoasterTakesItsDrinksInEitherOrderWithItsTopping(int drink1, int drink2, int topping, bool served)
	{
		Dictionary<int, int> items = new Dictionary<int, int> { { Const.Item.MILK, Const.ItemInfo.DELETE_ITEM } };
		Session.Start(Session.Save(events: new[] { 24 }, items: items, slots: new[] { Const.Item.DRINK }, drink1: drink1, drink2: drink2, topping: topping));
		string output = Session.Run("UIController DispGamePlay", "wait 1.1", "PanelWall OnScreenButton 673", "wait 1.1", "ItemController OnItemButton1", "Screen673 OnUseItemButton");

		// A served drink sets SHIKAKE29, shows the glass on coaster 3, sets slot 0 to 99 and DRINK
		// to NO_ITEM; a refused one shows cafe_coaster_batsu3, plays the lock sound and leaves
		// DRINK selected in slot 0.
		Assert.Equal(served, ApplicationController.eventInfo[Const.Event.SHIKAKE29] == Const.EventInfo.ON);
		Assert.Equal(served, Session.Room("GRP_cafe/set_drink_glass3").gameObject.activeSelf);
		Assert.Equal(!served, Session.Room("GRP_cafe/cafe_coaster_batsu3").gameObject.activeSelf);
		Assert.Equal(!served, output.Contains("Sound: play LockKeySound"));
		Assert.Equal(served ? 99 : Const.Item.DRINK, ApplicationController.itemTBL[0]);
		Assert.Equal(served ? Const.ItemInfo.NO_ITEM : Const.ItemInfo.SELECT_ITEM, ApplicationController.itemInfo[Const.Item.DRINK]);
	}
}
