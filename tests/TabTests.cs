using UnityEngine;
using Xunit;

// The tab screens (inventory, quests) and the other character's info dialog, run through frames
// of Main on a 480x320 touch screen with no server.
public class TabTests
{
	// The tap, then one more frame for what it opened.
	static string tap(int x, int y)
	{
		Play.tap(x, y);
		return Play.frame();
	}

	static MainItem item(string name, int color, sbyte slot, string info)
	{
		MainItem it = new MainItem(1, name, color, 2, slot);
		it.addInfo(info, 1, 0, -1);
		it.addInfo("500", 0, 0, 0);
		return it;
	}

	[Fact]
	public void InventoryShowsItemsAndInfoThenCloses()
	{
		Play.start(false, 480, 320);
		Tab_Inventory.vecInven.removeAllElements();
		Tab_Inventory.vecInven.addElement(item("Kiem", 3, 0, "Tan cong +15"));
		Tab_Inventory.vecInven.addElement(item("Giap", 4, 0, "Phong thu +9"));
		GameScreen.infoGame.commandPointer(3, 0);
		Assert.Same(GameCanvas.tabAllScr, GameCanvas.currentScreen);
		Assert.True(GameCanvas.isTabScreen());
		string drawn = Play.frame();
		int x0 = Tab_Inventory.getCellX(0), x1 = Tab_Inventory.getCellX(1), y = Tab_Inventory.getCellY(0);
		// Both items in their cells (icon squares in their colours), the first one's info shown.
		Assert.Contains("fill " + (x0 + 4) + " " + (y + 4) + " 12 12 color e86617", drawn);
		Assert.Contains("fill " + (x1 + 4) + " " + (y + 4) + " 12 12 color 3a57e0", drawn);
		Assert.Contains("text \"Kiem\"", drawn);
		Assert.Contains("text \"Tan cong +15\"", drawn);
		Assert.Contains("text \"500\"", drawn);
		Assert.DoesNotContain("text \"Phong thu +9\"", drawn);
		drawn = tap(x1 + 5, y + 5);
		Assert.Contains("text \"Phong thu +9\"", drawn);
		Assert.DoesNotContain("text \"Tan cong +15\"", drawn);
		// The tap marker runs a few frames, then the tab drops it.
		Assert.Equal(1, GameCanvas.tabInven.vecEff.size());
		for (int i = 0; i < 6; i++)
		{
			Play.frame();
		}
		Assert.Equal(0, GameCanvas.tabInven.vecEff.size());
		drawn = tap(Tab_Inventory.getCellX(3) + 5, y + 5);
		Assert.Contains("text \"" + mFont.tahoma_7b_white.splitFontArray(Lang.mInfoTab[0], MainTab.wInfo - 4)[0] + "\"", drawn);
		// The close button (touch) goes back to the game.
		tap(MainTab.cmdClose.xCmd + 5, MainTab.cmdClose.yCmd + 5);
		Assert.Same(GameCanvas.game, GameCanvas.currentScreen);
		Assert.False(GameCanvas.isTabScreen());
	}

	[Fact]
	public void QuestTabShowsTextAndRewards()
	{
		Play.start(false, 480, 320);
		Tab_Quest.vecQuest.removeAllElements();
		MainQuest q = new MainQuest("Tim kiem", "Giet 10 con soi o rung", 0);
		q.vecItem.addElement(item("Mu", 2, 0, "x"));
		Tab_Quest.vecQuest.addElement(q);
		GameCanvas.tabAllScr.idSelect = 0;
		GameCanvas.tabAllScr.Show(GameCanvas.game);
		Play.frame();
		// Right moves the inventory's selection; a tap on the second tab opens the quests.
		Play.key(KeyCode.RightArrow);
		Assert.Equal(1, GameCanvas.tabInven.mainSelect);
		tap(MainTab.xTab - MainTab.wTabmini / 2, MainTab.yTab + 19 + 12);
		Assert.Equal(MainTab.TAB_QUEST, GameCanvas.tabAllScr.tabCurrent.typeTab);
		string drawn = Play.frame();
		Assert.Contains("text \"Tim kiem\"", drawn);
		Assert.Contains("text \"Giet 10 con soi o rung\"", drawn);
		Assert.Contains("color 9536cc", drawn);
		Play.key(KeyCode.LeftArrow);
		Assert.Same(GameCanvas.tabInven, GameCanvas.tabAllScr.tabCurrent);
	}

	[Fact]
	public void OtherCharInfoSelectsTogglesFashionAndCloses()
	{
		Play.start(false, 480, 320);
		Player other = new Player();
		other.name = "Binh";
		other.maxHp = 200;
		other.hp = 150;
		mVector equip = new mVector();
		equip.addElement(item("Non", 0, 0, "Giap +1"));
		equip.addElement(item("Nhan", 5, 2, "Chi mang +3"));
		mVector fashion = new mVector();
		fashion.addElement(item("Ao choang", 2, 5, "Dep"));
		GameCanvas.currentDialog = new MsgOtherCharInfo(other, equip, fashion);
		string drawn = Play.frame();
		Assert.Contains("text \"Binh\"", drawn);
		Assert.Contains("text \"Giap +1\"", drawn);
		Play.key(KeyCode.RightArrow);
		drawn = Play.key(KeyCode.RightArrow);
		Assert.Contains("text \"Chi mang +3\"", drawn);
		// No wrap past the row's last slot.
		for (int i = 0; i < 8; i++)
		{
			Play.key(KeyCode.RightArrow);
		}
		MsgOtherCharInfo dia = (MsgOtherCharInfo)GameCanvas.currentDialog;
		Assert.Equal(5, dia.idSelect);
		// Down to the second row lands past the 10 slots and is clamped; fashion has 6.
		Play.key(KeyCode.DownArrow);
		Assert.Equal(9, dia.idSelect);
		Play.key(KeyCode.F1);
		Assert.Equal(Lang.Tab_trangbi, dia.cmdFashion.caption);
		Assert.Equal(5, dia.idSelect);
		drawn = tap(MsgOtherCharInfo.mposEquip[5][0] + 5, MsgOtherCharInfo.mposEquip[5][1] + 5);
		Assert.Contains("text \"Dep\"", drawn);
		Play.key(KeyCode.F1);
		Assert.Equal(Lang.cmdFashion, dia.cmdFashion.caption);
		Play.key(KeyCode.F2);
		Assert.Null(GameCanvas.currentDialog);
	}

	[Fact]
	public void AlertTapOpensChatTabsWithTheMessagesAndTheirMarksClear()
	{
		Play.start(false, 480, 320);
		Tab_Chat.vecInbox.removeAllElements();
		Play.send("clan|0|1|ABC|2");
		Play.send("chat|1|0|Bình|Xin chào");
		Play.send("chat|1|3|An|Chào");
		Play.send("chat|2|1|Cường|Họp bộ tộc");
		Play.send("chat|3|5|Dung|Bạn ơi");
		Play.send("alert|2|4|Loa|Hệ thống");
		// The unread clan and private messages mark the quick-menu button.
		string quickMark = "dst 10 53 8 8";
		Assert.Contains(quickMark, Play.frames(30));
		// The strip along the bottom between the right arrow (87) and the focus button (308).
		tap(200, 314);
		Assert.Same(GameCanvas.tabChatScr, GameCanvas.currentScreen);
		Assert.Equal(0, GameCanvas.tabChatScr.idSelect);
		string s = Play.frames(5);
		Assert.Contains("text \"" + Lang.Tab_chatWorld + "\"", s);
		Assert.Contains("text \"Bình: Xin chào\" 112 89", s);
		Assert.Contains("text \"An: Chào\" 112 101", s);
		Assert.DoesNotContain("Cường", s);
		// Tabs 19 px apart from y 86: the clan chat and the inbox carry marks, the world tab none.
		Assert.DoesNotContain("dst 93 89 8 8", s);
		Assert.Contains("dst 93 108 8 8", s);
		Assert.Contains("dst 93 127 8 8", s);
		// More than the tab holds while it shows: it scrolls to the newest, with no mark.
		for (int k = 1; k <= 20; k++)
		{
			Play.send("chat|1|0|B|Tin " + k);
		}
		s = Play.frames(10);
		Assert.Contains("text \"B: Tin 20\"", s);
		Assert.DoesNotContain("text \"Bình: Xin chào\"", s);
		Assert.DoesNotContain("dst 93 89 8 8", s);
		s = tap(85, 130);
		Assert.Contains("text \"Dung: Bạn ơi\"", s);
		Assert.DoesNotContain("dst 93 127 8 8", s);
		Play.key(KeyCode.F2);
		Assert.Same(GameCanvas.game, GameCanvas.currentScreen);
		Assert.Contains(quickMark, Play.frame());
		// A clan alert opens the clan screen on its chat tab; then no mark is left.
		Play.send("alert|3|4|Bộ tộc|ABC");
		for (int i = 0; i < 400 && !s.Contains("text \"Bộ tộc\""); i++)
		{
			s = Play.frame();
		}
		tap(200, 314);
		Assert.Same(GameCanvas.tabClanScr, GameCanvas.currentScreen);
		s = Play.frames(5);
		Assert.Contains("text \"Cường: Họp bộ tộc\" 112 89", s);
		Assert.DoesNotContain("dst 93 127 8 8", s);
		Play.key(KeyCode.F2);
		Assert.DoesNotContain(quickMark, Play.frame());
	}

	[Fact]
	public void ShopClosesToInventoryWhileShowHanhTrang()
	{
		Play.start(false, 480, 320);
		mVector items = new mVector();
		items.addElement(item("Binh mau", 6, 0, "Hoi 50 HP"));
		TabScreen.startShop("Tiem", items, true);
		Assert.Contains("text \"Hoi 50 HP\"", Play.frame());
		Play.key(KeyCode.F2);
		Assert.Same(GameCanvas.tabAllScr, GameCanvas.currentScreen);
		Assert.Same(GameCanvas.tabInven, GameCanvas.tabAllScr.tabCurrent);
		Play.key(KeyCode.F2);
		Assert.Same(GameCanvas.game, GameCanvas.currentScreen);
	}
}
