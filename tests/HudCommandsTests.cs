using System.IO;
using UnityEngine;
using Xunit;

// The HUD's commands and menus (PaintInfoGameScreen.commandPointer), driven from the start
// (tests/Play.cs): touch 480x320, or the PC layout 800x480 with the chat field at (2, 445).
public class HudCommandsTests
{
	static string type(string text)
	{
		Play.tap(50, 455);
		Input.inputString = text;
		Play.frame();
		return Play.key(KeyCode.Return);
	}

	[Fact]
	public void RespawnChoicesSendTheirType()
	{
		Play.start(false, 480, 320);
		Play.run(output =>
		{
			Play.send("hp|0|1|0|120");
			Play.send("die|Bạn đã bị Sói hạ gục");
			string s = Play.frames(100);
			Assert.Contains("text \"Bạn đã bị Sói hạ gục\"", s);
			Assert.Contains("\"Tỉnh liền\"", s);
			Assert.Contains("\"Xỉu 1 lát\"", s);
			// Centred by its longest line on the button at x 36.
			Assert.Contains("text \"Về làng\nđi ngủ\" 15 300", s);
			Play.tap(40, 305);
			Play.got(output, "respawn|0");
			// While the death dialog shows, no death info is asked for.
			string got = output.ToString();
			Assert.DoesNotContain("request_infoDie", got.Substring(0, got.IndexOf("respawn|0")));
			Assert.Null(GameCanvas.currentDialog);
			Play.send("die|Bạn đã bị Sói hạ gục");
			Play.key(KeyCode.Return);
			Play.got(output, "respawn|1");
			Play.send("die|Bạn đã bị Sói hạ gục");
			Play.tap(440, 305);
			Play.got(output, "respawn|2");
			// Alive again, the dialog goes and the move buttons come back.
			Play.send("die|Bạn đã bị Sói hạ gục");
			Assert.DoesNotContain("btn_icon/btn_1 src 0 0 21 21", Play.frame());
			Play.send("hp|0|1|120|120");
			s = Play.frame();
			Assert.DoesNotContain("\"Bạn đã bị Sói hạ gục\"", s);
			Assert.DoesNotContain("\"Tỉnh liền\"", s);
			Assert.Contains("btn_icon/btn_1 src 0 0 21 21", s);
			// A late answer finds the player alive: no dialog.
			Play.send("die|Bạn đã bị Sói hạ gục");
			Assert.DoesNotContain("\"Bạn đã bị Sói hạ gục\"", Play.frame());
			// Over an open menu the dialog, which takes the input, is drawn on top.
			Play.tap(8, 52);
			Play.frames(10);
			Play.tap(40, 60);
			Play.send("hp|0|1|0|120");
			Play.send("die|Bạn đã bị Sói hạ gục");
			s = Play.frame();
			Assert.Contains("\"Đổi cờ\"", s);
			Assert.True(s.IndexOf("\"Bạn đã bị Sói hạ gục\"") > s.IndexOf("\"Đổi cờ\""));
		});
	}

	[Fact]
	public void PkMenuListsOtherFlagsAndRemoveAndSendsTheChoice()
	{
		Play.start(false, 480, 320);
		Play.send("char|1|Anh|0|12|45|0|80|120|30|50|200|300|20|100|1");
		Play.run(output =>
		{
			Play.tap(8, 52);
			Play.frames(10);
			string s = Play.tap(40, 60);
			Assert.True(GameCanvas.menu.isShowMenu);
			Assert.Contains("\"Đổi cờ\"", s);
			// Flag 1 is the player's own; the other three and "Tháo" show.
			Assert.Equal(3, Play.count(s, "image interface/pk src"));
			Assert.Contains("\"Tháo\"", s);
			Play.key(KeyCode.DownArrow);
			Play.key(KeyCode.Return);
			Play.got(output, "changeTypePk|2");
			Assert.False(GameCanvas.menu.isShowMenu);
			Assert.DoesNotContain("\"Đổi cờ\"", Play.frame());
		});
	}

	[Fact]
	public void QuickMenuSlidesInShiftsHudRunsEntriesAndCloses()
	{
		Play.start(false, 480, 320);
		GameCanvas.tabInvenSell = null;
		Assert.DoesNotContain("interface/noti", Play.frame());
		Play.tap(8, 52);
		Assert.True(GameCanvas.quickmenu.isShowMenu);
		string s = Play.frames(10);
		Assert.Contains("image interface/hp_bar_0 src 0 0 92 32 dst 90 0", s);
		Assert.Contains("\"Khu 3 - Làng Sơn Thần\"", s);
		Assert.Contains("\"Hành trang\"", s);
		Play.key(KeyCode.Escape);
		Assert.False(GameCanvas.quickmenu.isShowMenu);
		Play.tap(8, 52);
		Play.frames(10);
		Play.tap(300, 100);
		Assert.False(GameCanvas.quickmenu.isShowMenu);
		Play.tap(8, 52);
		Play.frames(10);
		Play.tap(40, 40);
		Assert.Same(GameCanvas.tabAllScr, GameCanvas.currentScreen);

		Play.start(false, 480, 320);
		GameCanvas.tabInvenSell = new MainTab();
		GameCanvas.tabInvenSell.ispaint_Noti = true;
		try
		{
			Assert.Contains("interface/noti", Play.frames(2));
		}
		finally
		{
			GameCanvas.tabInvenSell = null;
		}
	}

	[Fact]
	public void CommunicateTalksWithFocusAndChangesFocus()
	{
		Play.start(false, 480, 320);
		PaintInfoGameScreen.setShowInfo(true);
		Play.send("obj|2|5|Ông Bụt|1|10|10|230|300|0|-1");
		Play.send("obj|2|6|Bà Tiên|1|10|10|170|300|0|-1");
		Play.send("offer|2|5|Mua bán|Nhận nhiệm vụ");
		Play.send("offer|2|6|Chữa bệnh");
		Play.run(output =>
		{
			Play.frames(2);
			Play.tap(230, 150);
			string s = Play.frames(2);
			Assert.Contains("text \"Mua bán\"", s);
			Assert.Contains("text \"Nhận nhiệm vụ\"", s);
			Play.tap(390, 58);
			Play.got(output, "giaotiep|5");
			// Under a queued request the popup is not drawn, and its buttons take no taps.
			Play.send("request|0|1|9|Bình|mời vào nhóm|10");
			Play.frame();
			Play.tap(390, 58);
			Play.tap(469, 10);
			Assert.Equal(5, GameScreen.objFocus.id);
			Play.key(KeyCode.F2);
			Play.got(output, "answerRequest|1|9|0");
			Assert.Equal(1, Play.count(output.ToString(), "giaotiep|5"));
			Play.tap(469, 10);
			Assert.Equal(6, GameScreen.objFocus.id);
			Assert.Contains("text \"Chữa bệnh\"", Play.frame());
		});
	}

	[Fact]
	public void RequestPopupShowsAnswersByKeyAndLapses()
	{
		Play.start(false, 480, 320);
		Play.run(output =>
		{
			Play.send("request|0|1|9|Bình|mời vào nhóm|10");
			Assert.Contains("\"mời vào nhóm\"", Play.frame());
			Play.key(KeyCode.F2);
			Play.got(output, "answerRequest|1|9|0");
			Play.send("request|1|3|9|Bình|bán|10");
			Play.key(KeyCode.Return);
			Play.got(output, "answerRequest|3|9|1");
			Play.send("request|0|2|9|Bình|giao dịch|1");
			Assert.Contains("\"giao dịch\"", Play.frame());
			Assert.DoesNotContain("\"giao dịch\"", Play.frames(25));
			// Under the quest text the popup is not drawn, and its OK button takes no tap.
			Play.send("request|0|1|8|Bình|mời vào nhóm|10");
			Play.send("request|0|1|7|An|mời vào nhóm|10");
			Play.send("quest|Đánh 5 con sói");
			Play.frame();
			Play.tap(350, 45);
			Play.frames(60);
			Play.tap(350, 45);
			Play.got(output, "answerRequest|1|8|1");
			Play.key(KeyCode.F2);
			Play.got(output, "answerRequest|1|7|0");
		});
	}

	[Fact]
	public void AdminMenuEntriesToggleTheirFlags()
	{
		Play.start(true, 800, 480);
		GameCanvas.isShowText = false;
		MainObject.isShowId = false;
		PaintInfoGameScreen.isNoUI = false;
		string s = type("/namtaonamstttla");
		Assert.Contains("\"Admin Cheat\"", s);
		Assert.Contains("\"Show UI\"", s);
		Assert.Contains("\"Test Skill\"", s);
		Assert.Contains("\"Sysout\"", s);
		Assert.Contains("\"Show ID\"", s);
		Assert.Contains("text \"Anh (1)\"", Play.tap(400, 267));
		type("/namtaonamstttla");
		Play.tap(400, 223);
		Assert.True(GameScreen.player.istestSkill);
		type("/namtaonamstttla");
		Play.tap(400, 201);
		Assert.DoesNotContain("interface/hp_bar_0", Play.frame());
		type("/namtaonamstttla");
		Play.tap(400, 245);
		TextWriter err = System.Console.Error;
		StringWriter sw = new StringWriter();
		System.Console.SetError(sw);
		try
		{
			Play.send("hp|0|1|0|120");
			Play.send("die|Bạn đã bị Sói hạ gục");
			Play.key(KeyCode.Return);
			Assert.Contains("end_Dialog: PaintInfoGameScreen commandPointer 5", sw.ToString());
		}
		finally
		{
			System.Console.SetError(err);
			GameCanvas.isShowText = false;
			MainObject.isShowId = false;
			PaintInfoGameScreen.isNoUI = false;
		}
	}

	[Fact]
	public void ChatBoxSendsOnChannelChangesChannelAndShowsItsMessages()
	{
		Play.start(true, 800, 480);
		Play.run(output =>
		{
			type("xin chao");
			Play.got(output, "chat|0|xin chao");
			Assert.Contains("text \"Tin thế giới (1 ngọc)\"", Play.key(KeyCode.Q));
			for (int k = 1; k <= 30; k++)
			{
				Play.send("chat|1|0|Bình|Tin " + k);
			}
			string s = Play.frames(10);
			Assert.Contains("\"Bình: Tin 30\"", s);
			Assert.DoesNotContain("\"Bình: Tin 5\"", s);
			Assert.DoesNotContain("image interface/money src 0 0 8 8 dst 192", s);
			// The scroll bar lies inside the box (x 4 to 200): the track, and the thumb at the bottom.
			Assert.Contains("fill 198 285 2 160 color 140c1c", s);
			Assert.Contains("fill 198 374 2 71 color 777677", s);
			// Dragged up, the box stays there when a message comes and shows the "more" mark.
			Play.pointer(0, 50, 300, TouchPhase.Began);
			Play.pointer(0, 50, 400, TouchPhase.Moved);
			Play.pointer(0, 50, 400, TouchPhase.Ended);
			Play.send("chat|1|0|Bình|Tin 31");
			s = Play.frames(17);
			Assert.DoesNotContain("\"Bình: Tin 31\"", s);
			Assert.Contains("image interface/money src 0 0 8 8 dst 192", s);
			type("hi all");
			Play.got(output, "chat|1|hi all");
			Play.tap(214, 455);
			Assert.Contains("text \"Tin nhắn\"", Play.frame());
		});
		// In a type-2 instance the box shows the battlefield scoreboard; world chat leaves it be.
		Play.start(true, 800, 480);
		Play.send("map|0|3|1200|600|3");
		Play.send("phuban|2|Đỏ|Xanh|6|2|30|45|100|300|300|3|2|5");
		Play.send("board|Anh|1|50|4|1|Bình|2|30|0|0");
		Play.key(KeyCode.Q);
		Play.key(KeyCode.Q);
		TextWriter err = System.Console.Error;
		StringWriter sw = new StringWriter();
		System.Console.SetError(sw);
		Play.send("chat|1|0|Bình|hi");
		System.Console.SetError(err);
		Assert.Equal("", sw.ToString());
		string drawn = Play.frames(10);
		Assert.Contains("text \"Bình\"", drawn);
		Assert.DoesNotContain("\"Bình: hi\"", drawn);
		// Off the instance, the box goes back to the plain chat.
		Play.send("map|0|3|1200|600|0");
		Assert.Contains("text \"" + Lang.chat + "\"", Play.frames(2));
		// Out of the clan, the box leaves the clan channel too.
		Play.send("clan|0|1|ABC|2");
		Play.key(KeyCode.Q);
		Assert.Contains("text \"" + Lang.chatclan + "\"", Play.key(KeyCode.Q));
		Play.send("clan|0|1||0");
		Assert.Contains("text \"" + Lang.chat + "\"", Play.frame());
	}
}
