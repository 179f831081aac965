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

	[Fact]
	public void InventoryShowsItemsAndInfoThenCloses()
	{
		Play.start(false, 480, 320);
		Play.send("inven|1,Kiem,3,2,0,Tan cong +15;1,500;5;1;0,Hiem;3;2|1,Giap,4,2,0,Phong thu +9");
		GameScreen.infoGame.commandPointer(3, 0);
		Assert.Same(GameCanvas.tabAllScr, GameCanvas.currentScreen);
		Assert.True(GameCanvas.isTabScreen());
		string drawn = Play.frame();
		int x0 = Tab_Inventory.getCellX(0), x1 = Tab_Inventory.getCellX(1), y = Tab_Inventory.getCellY(0);
		// Both items in their cells (icon squares in their colours), the first one's info shown.
		Assert.Contains("fill " + (x0 + 4) + " " + (y + 4) + " 12 12 color e86617", drawn);
		Assert.Contains("fill " + (x1 + 4) + " " + (y + 4) + " 12 12 color 3a57e0", drawn);
		Assert.Contains("text \"Kiem\"", drawn);
		// Info lines in the pane (x 260 to 394): green on the left, a coin and yellow text on the
		// right, orange in the centre.
		Assert.Contains("text \"Tan cong +15\" 262 106 font pixel_green", drawn);
		Assert.Contains("image interface/money src 0 0 8 8 dst 367 121", drawn);
		Assert.Contains("text \"500\" 377 121 font pixel_yellow", drawn);
		Assert.Contains("text \"Hiem\" 317 136 font pixel_orange", drawn);
		Assert.DoesNotContain("text \"Phong thu +9\"", drawn);
		drawn = tap(x1 + 5, y + 5);
		Assert.Contains("text \"Phong thu +9\" 262 106 font pixel_white", drawn);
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
		// One fixed reward, then two that may be received; the second quest has no count.
		Play.send("questinfo|Tim kiem|0|Giet 10 con soi o rung|1|1,Mu,2,2,0,x|2,Ngoc,5,0,0|3,Kiem,3,0,0");
		Play.send("questinfo|Cu|0|Khong dem|1,Mu,2,2,0|2,Ngoc,5,0,0");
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
		Assert.Contains("fill 266 112 12 12 color 9536cc", drawn);
		Assert.Contains("text \"có thể nhận\" 262 135", drawn);
		Assert.Contains("fill 266 159 12 12 color dad45e", drawn);
		Assert.Contains("fill 288 159 12 12 color e86617", drawn);
		drawn = Play.key(KeyCode.DownArrow);
		Assert.Contains("fill 266 112 12 12 color 9536cc", drawn);
		Assert.Contains("fill 288 112 12 12 color dad45e", drawn);
		Assert.DoesNotContain("có thể nhận", drawn);
		Play.key(KeyCode.LeftArrow);
		Assert.Same(GameCanvas.tabInven, GameCanvas.tabAllScr.tabCurrent);
	}

	[Fact]
	public void OtherCharInfoSelectsTogglesFashionAndCloses()
	{
		Play.start(false, 480, 320);
		Play.send("charinfo|9|Binh|15|150|200|2|1,Non,0,2,0,Giap +1|1,Nhan,5,2,2,Chi mang +3;6;2,300;5;1;1|1,Ao choang,2,2,5,Dep");
		string drawn = Play.frame();
		Assert.Contains("text \"Binh\"", drawn);
		Assert.Contains("text \"Giap +1\"", drawn);
		Play.key(KeyCode.RightArrow);
		drawn = Play.key(KeyCode.RightArrow);
		// In the pane (x 254 to 388): red in the centre, a gem and yellow text on the right.
		Assert.Contains("text \"Chi mang +3\" 294 147 font pixel_red", drawn);
		Assert.Contains("image interface/money src 0 8 8 8 dst 362 162", drawn);
		Assert.Contains("text \"300\" 372 162 font pixel_yellow", drawn);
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
	public void AlertTapOpensChatTabsAndCloseReturns()
	{
		Play.start(false, 480, 320);
		GameScreen.infoGame.startServerAlert("Loa", "Xin chao", 0, 2);
		for (int i = 0; i < 30; i++)
		{
			Play.frame();
		}
		// The strip along the bottom between the right arrow and the focus button.
		tap((PaintInfoGameScreen.btn_Right.x + 40 + PaintInfoGameScreen.btn_Focus.x - 10) / 2, 320 - 6);
		Assert.Same(GameCanvas.tabChatScr, GameCanvas.currentScreen);
		Assert.Equal(0, GameCanvas.tabChatScr.idSelect);
		Assert.Contains("text \"" + Lang.Tab_chatWorld + "\"", Play.frame());
		Play.key(KeyCode.F2);
		Assert.Same(GameCanvas.game, GameCanvas.currentScreen);
	}

	[Fact]
	public void ShopClosesToInventoryWhileShowHanhTrang()
	{
		Play.start(false, 480, 320);
		Play.send("shop|Tiem|1|1,Binh mau,6,2,0,Hoi 50 HP");
		Assert.Contains("text \"Hoi 50 HP\"", Play.frame());
		Play.key(KeyCode.F2);
		Assert.Same(GameCanvas.tabAllScr, GameCanvas.currentScreen);
		Assert.Same(GameCanvas.tabInven, GameCanvas.tabAllScr.tabCurrent);
		Play.key(KeyCode.F2);
		Assert.Same(GameCanvas.game, GameCanvas.currentScreen);
	}
}
