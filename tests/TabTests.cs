using UnityEngine;
using Xunit;

// The tab screens (bag, quests, shop, chat) and the other character's info dialog, from the start
// (tests/Play.cs) on a 480x320 touch screen, opened by the server's messages or the quick menu's
// bag entry. The bag's cells lie 22 px apart from (110, 88); the close button is at (227, 58).
public class TabTests
{
	// The tap, then one more frame for what it opened.
	static string tap(int x, int y)
	{
		Play.tap(x, y);
		return Play.frame();
	}

	// The quick menu's bag entry.
	static void openBag()
	{
		Play.tap(8, 52);
		Play.frames(10);
		Play.tap(40, 40);
	}

	[Fact]
	public void InventoryShowsItemsAndInfoThenCloses()
	{
		Play.start(false, 480, 320);
		Play.send("inven|1,Kiem,3,2,0,Tan cong +15;1,500;5;1;0,Hiem;3;2|1,Giap,4,2,0,Phong thu +9");
		openBag();
		Assert.Same(GameCanvas.tabAllScr, GameCanvas.currentScreen);
		Assert.True(GameCanvas.isTabScreen());
		string drawn = Play.frame();
		// Both items in their cells (icon squares in their colours), the first one's info shown.
		Assert.Contains("fill 114 92 12 12 color e86617", drawn);
		Assert.Contains("fill 136 92 12 12 color 3a57e0", drawn);
		Assert.Contains("text \"Kiem\"", drawn);
		// Info lines in the pane (x 260 to 394): green on the left, a coin and yellow text on the
		// right, orange in the centre.
		Assert.Contains("text \"Tan cong +15\" 262 106 font pixel_green", drawn);
		Assert.Contains("image interface/money src 0 0 8 8 dst 367 121", drawn);
		Assert.Contains("text \"500\" 377 121 font pixel_yellow", drawn);
		Assert.Contains("text \"Hiem\" 317 136 font pixel_orange", drawn);
		Assert.DoesNotContain("text \"Phong thu +9\"", drawn);
		drawn = tap(137, 93);
		Assert.Contains("text \"Phong thu +9\" 262 106 font pixel_white", drawn);
		Assert.DoesNotContain("text \"Tan cong +15\"", drawn);
		// The tap marker runs a few frames, then the tab drops it.
		Assert.Equal(1, GameCanvas.tabInven.vecEff.size());
		for (int i = 0; i < 6; i++)
		{
			Play.frame();
		}
		Assert.Equal(0, GameCanvas.tabInven.vecEff.size());
		drawn = tap(181, 93);
		Assert.Contains("text \"Chọn vật phẩm để hiện\"", drawn);
		// The close button (touch) goes back to the game.
		tap(232, 63);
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
		openBag();
		Play.frame();
		// Right moves the bag's selection; a tap on the second tab opens the quests.
		Play.key(KeyCode.RightArrow);
		Assert.Equal(1, GameCanvas.tabInven.mainSelect);
		tap(86, 111);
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
		for (int k = 3; k <= 12; k++)
		{
			Play.send("questinfo|Q" + k + "|0|Text " + k + "|1,Mu,2,2,0");
		}
		for (int k = 0; k < 10; k++)
		{
			drawn = Play.key(KeyCode.DownArrow);
		}
		// Nine rows from y 88, 19 px apart: the list follows the selection to the last quest.
		Assert.Contains("fill 112 241 127 15 color cd823a", drawn);
		Assert.Contains("text \"Q12\" 114 242", drawn);
		Assert.Contains("text \"Q4\" 114 90", drawn);
		Assert.DoesNotContain("text \"Q3\"", drawn);
		// A tap on the top row picks the quest drawn there; up from it scrolls back one row.
		drawn = tap(150, 95);
		Assert.Contains("fill 112 89 127 15 color cd823a", drawn);
		Assert.Contains("text \"Text 4\"", drawn);
		drawn = Play.key(KeyCode.UpArrow);
		Assert.Contains("text \"Q3\" 114 90", drawn);
		Assert.Contains("text \"Text 3\"", drawn);
		Play.key(KeyCode.LeftArrow);
		Assert.Same(GameCanvas.tabInven, GameCanvas.tabAllScr.tabCurrent);
	}

	[Fact]
	public void OtherCharInfoSelectsTogglesFashionAndCloses()
	{
		Play.start(false, 480, 320);
		Play.send("obj|0|5|Binh|10|150|200|300|300|0|-1");
		Play.send("clan|0|5|ABC|1");
		Play.send("charinfo|5|Binh|10|150|200|2|1,Non,0,2,0,Giap +1|1,Nhan,5,2,2,Chi mang +3;6;2,300;5;1;1|1,Ao choang,2,2,5,Dep");
		string drawn = Play.frame();
		Assert.Contains("text \"[ABC] Binh\"", drawn);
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
		// The sixth slot, at (220, 175).
		drawn = tap(225, 180);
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
		Play.send("chat|1|0|Bình|Một tin nhắn khá dài để xem phần cuối của dòng có bị cắt mất hay không");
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
		// A long line wraps to the panel (x 108 to 242), not to the wider HUD chat box.
		Assert.Contains("text \"dài để xem phần cuối của\" 112 125", s);
		Assert.Contains("text \"không\" 112 149", s);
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
		Assert.Contains("text \"B: Tin 20\" 112 251", s);
		Assert.DoesNotContain("text \"Bình: Xin chào\"", s);
		Assert.DoesNotContain("dst 93 89 8 8", s);
		s = tap(85, 130);
		Assert.Contains("text \"Dung: Bạn ơi\"", s);
		Assert.DoesNotContain("dst 93 127 8 8", s);
		// The clan tab here is the clan screen's chat tab: read here, no mark is left.
		Assert.Contains("text \"Cường: Họp bộ tộc\"", tap(85, 111));
		Play.key(KeyCode.F2);
		Assert.Same(GameCanvas.game, GameCanvas.currentScreen);
		Assert.DoesNotContain(quickMark, Play.frame());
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
		Play.key(KeyCode.F2);
		// Out of the clan, its unread message leaves no mark.
		Play.send("chat|2|1|Cường|Tạm biệt");
		Assert.Contains(quickMark, Play.frame());
		Play.send("clan|0|1||0");
		Assert.DoesNotContain(quickMark, Play.frame());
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
