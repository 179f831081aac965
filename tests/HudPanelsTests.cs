/*
 * Checks the panels drawn over the game from server messages. Each test starts a fresh game, sends
 * message lines, runs frames and reads numbers back out of the drawn text with num, so most checks
 * compare positions or widths across frames. Timings follow from 50 ms frames. Messages the client
 * sends are counted in the printed output, through NetTests.waitFor where they may arrive a little
 * later.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The HUD panels that PaintInfoGameScreen paints from the server's messages, from the start
// (tests/Play.cs) on the touch layout: 480x320, 50 ms a frame, the player at (200, 300).
public class HudPanelsTests
{
	// The number in group 1 of pattern in what a frame drew (-1 when it is not there).
	static int num(string s, string pattern)
	{
		// Only the first match counts, so in the text of several frames it reads the earliest.
		Match m = Regex.Match(s, pattern);
		return m.Success ? int.Parse(m.Groups[1].Value) : -1;
	}

	[Fact]
	public void AlertStripRisesScrollsTypeMinusOneFirstAndLowersWhenEmpty()
	{
		Play.start(false, 480, 320);
		Play.send("alert|1|4|Loa|Hệ thống");
		for (int k = 1; k <= 20; k++)
		{
			Play.send("alert|-1|6|a" + k + "|");
		}
		// Nothing is drawn in the first frame; 20 frames later the 14-high strip sits on the
		// bottom edge at 320 - 14 = 306, and a5's falling x shows the text moving left.
		Assert.DoesNotContain("480 14 color", Play.frame());
		// The strip rises to the bottom edge, then the newest type -1 alerts scroll in from the right.
		string s = Play.frames(20);
		Assert.Contains("fill 0 306 480 14", s);
		int x = num(Play.frames(5), "text \"a5\" (\\d+)");
		Assert.InRange(x, 400, 485);
		Assert.True(num(Play.frames(5), "text \"a5\" (\\d+)") < x);

		Play.start(false, 480, 320);
		Play.send("alert|1|4|Loa|Hệ thống");
		int loa = 0;
		// 300 frames are 15 s, in which the loudspeaker icon shows at least once; 60 frames later
		// the strip has gone down.
		for (int i = 0; i < 300; i++)
		{
			loa += Play.count(Play.frame(), "image image/2/90");
		}
		Assert.True(loa > 0);
		Assert.DoesNotContain("480 14 color", Play.frames(60));
		Play.send("alert|2|1|Thế giới|Bình");
		Assert.Contains("interface/tab/tab_16", Play.frames(40));
	}

	[Fact]
	public void NoticeDropsInHoldsAndFliesOutKeepingTheNewest()
	{
		Play.start(false, 480, 320);
		for (int k = 1; k <= 13; k++)
		{
			Play.send("notify|6|n" + k);
		}
		// The y may be negative while the notice is still above the top edge.
		int y0 = num(Play.frame(), "text \"n3\" \\d+ (-?\\d+)");
		// y grows while the notice drops in, repeats 20 frames apart while it holds, and shrinks
		// as it flies out, after which n4 is drawn.
		int y1 = num(Play.frames(10), "text \"n3\" \\d+ (-?\\d+)");
		Assert.True(y1 > y0);
		int rest = num(Play.frames(20), "text \"n3\" \\d+ (-?\\d+)");
		Assert.Equal(rest, num(Play.frames(20), "text \"n3\" \\d+ (-?\\d+)"));
		Assert.True(num(Play.frames(15), "text \"n3\" \\d+ (-?\\d+)") < rest);
		Assert.Contains("text \"n4\"", Play.frames(30));
	}

	[Fact]
	public void QuestTextForTwoSecondsAndExpSlidesInThenSkillPointMarks()
	{
		Play.start(false, 480, 320);
		Play.send("skillpoint|2|1");
		Play.send("quest|Đánh 5 con sói");
		Play.send("exp|+120");
		string s = Play.frame();
		Assert.Contains("text \"Đánh 5 con sói\" 405 2 font pixel_white", s);
		// The + is escaped in the pattern; a smaller x 10 frames on means the figure slides left.
		int x = num(s, "text \"\\+120\" (\\d+)");
		Assert.True(num(Play.frames(10), "text \"\\+120\" (\\d+)") < x);
		Assert.DoesNotContain("plus_skill_point", Play.frame());
		// After 42 frames, about two seconds, neither the quest text nor the exp figure is drawn.
		s = Play.frames(30);
		Assert.DoesNotContain("Đánh 5 con sói", s);
		Assert.DoesNotContain("+120", s);
		// The marks blink: active frames 0 and 1, passive frames 2 and 3.
		for (int i = 0; i < 17; i++)
		{
			s += Play.frame();
		}
		// Frames are 10 high, so sources at 0, 10 and 20 show both kinds of mark across the 17
		// frames.
		Assert.Contains("plus_skill_point src 0 0 ", s);
		Assert.Contains("plus_skill_point src 0 10 ", s);
		Assert.Contains("plus_skill_point src 0 20 ", s);
	}

	[Fact]
	public void PlayerBarsTrailAurasAndServerBuffsShow()
	{
		Play.start(false, 480, 320);
		Play.send("hp|0|1|20|120");
		Play.send("aura|0|1");
		Play.send("buff|5|6");
		string s = Play.frame();
		// 20 of 120 hp is a sixth and the bar shows 10 px; the trailing bar starts between 11 and
		// 39 and closes to 10 within 30 frames.
		Assert.Contains("hp_bar_1 src 0 0 10 5", s);
		int trail = num(s, "hp_bar_2 src 0 0 (\\d+)");
		Assert.InRange(trail, 11, 39);
		Assert.Equal(10, num(Play.frames(30), "hp_bar_2 src 0 0 (\\d+)"));
		// Aura frames sit 11 px apart and buff icons 16 px apart, from 95.
		Assert.Contains("interface/aura src 0 0 10 10 dst 10 30", s);
		Assert.Contains("interface/aura src 0 10 10 10 dst 21 30", s);
		Assert.Contains("image/2/5 src 0 0 16 16 dst 95 2", s);
		Assert.Contains("image/2/6 src 0 0 16 16 dst 111 2", s);
	}

	[Fact]
	public void FullOverpowerBlinksSendsActiveOverpowerAndCountsDown()
	{
		Play.start(false, 480, 320);
		Play.run(output =>
		{
			Play.send("overpower|100|100|0|10");
			string s = Play.frames(20);
			for (int i = 0; i < 15; i++)
			{
				s += Play.frame();
			}
			// The full bar alternates between two fills over these 35 frames, and the tap at 15,
			// 10 on it sends activeOverpower.
			Assert.Contains("fill 1 1 27 17 color e6473e", s);
			Assert.Contains("fill 1 1 27 17 color dad45e", s);
			Play.tap(15, 10);
			Play.got(output, "activeOverpower");
			Play.send("overpower|0|100|1|10");
			// The red fill's top goes down as the 10 s run out.
			int top = num(Play.frames(2), "color d27d2c\nfill 1 (\\d+)");
			s = Play.frames(100);
			Assert.Contains("color e6473e", s);
			Assert.True(num(s, "color d27d2c\nfill 1 (\\d+)") > top);
		});
	}

	[Fact]
	public void DeadPlayerAsksForDeathInfoEvery500Ms()
	{
		Play.start(false, 480, 320);
		// Statics outlive a game start, so both are reset to keep earlier tests from shifting the
		// request timing.
		PaintInfoGameScreen.timerequest = 0;
		PaintInfoGameScreen.isPaint_hoisinh = false;
		Play.run(output =>
		{
			Play.send("hp|0|1|0|120");
			Play.frames(40);
			// 40 frames are two seconds, so four requests at 500 ms each; waitFor allows for their
			// delivery.
			Assert.True(NetTests.waitFor(() => Play.count(output.ToString(), "server got: request_infoDie") == 4), output.ToString());
		});
		// Alive again, the move buttons come back.
		Assert.DoesNotContain("btn_icon/btn_1 src 0 0 21 21", Play.frame());
		Play.send("hp|0|1|120|120");
		Assert.Contains("btn_icon/btn_1 src 0 0 21 21", Play.frame());
	}

	[Fact]
	public void MonsterHpBarSlidesInDrainsBlinksAndGoes()
	{
		Play.start(false, 480, 320);
		Play.send("skill|1|80|0");
		Play.send("template|0|1");
		Play.send("resist|2|0|3");
		Play.send("obj|1|7|Sói|10|50|50|260|300|2|-1");
		Play.frame();
		// A new category slides in from the right edge.
		Assert.True(num(Play.tap(260, 145), "hp_mon src 0 6 \\d+ 6 dst (\\d+)") > 440);
		string s = Play.frames(8);
		Assert.Contains("hp_mon src 0 6 60 6 dst 410 16", s);
		Assert.Contains("interface/resist src 0 24 8 8", s);
		Assert.Contains("interface/resist src 0 0 8 8", s);
		Assert.Contains("text \"Lv.10\"", s);
		Assert.Contains("hp_mon src 0 0 60 6", s);
		// A hit to 10 of 50 drains the bar, which then blinks below 30%.
		Play.send("hp|1|7|10|50");
		Play.frames(20);
		int shown = 0;
		for (int i = 0; i < 17; i++)
		{
			shown += Play.count(Play.frame(), "hp_mon src 48 0 12 6");
		}
		Assert.Equal(10, shown);
		// It goes 4 s after the last hit, or soon after the monster dies.
		Assert.Contains("hp_mon", Play.frames(30));
		Assert.DoesNotContain("hp_mon", Play.frames(30));
		Play.send("hp|1|7|50|50");
		Assert.Contains("hp_mon", Play.frame());
		Play.send("hp|1|7|0|50");
		Assert.DoesNotContain("hp_mon", Play.frames(22));
	}

	[Fact]
	public void BossBarShowsOnABossMapUnlessDeadOrInvisible()
	{
		Play.start(false, 480, 320);
		Play.frame();
		Play.send("map|0|3|1200|600|1");
		Play.send("obj|3|9|Rồng|30|500|1000|600|300|5|-1");
		string s = Play.frame();
		// The boss bar shows hp as a fraction with the skull; the extra trailing field and zero hp
		// each hide it.
		Assert.Contains("text \"500/1000\"", s);
		Assert.Contains("interface/skull", s);
		Play.send("obj|3|9|Rồng|30|500|1000|600|300|5|-1|1");
		Assert.DoesNotContain("hp_boss", Play.frame());
		Play.send("obj|3|9|Rồng|30|0|1000|600|300|5|-1");
		Assert.DoesNotContain("hp_boss", Play.frame());
	}

	[Fact]
	public void MoneyClosesHalfTheGapAndClanScreensShowClanMoney()
	{
		Play.start(false, 480, 320);
		Play.frames(10);
		Play.send("money|3000|20|7|300|4");
		// Each frame closes half the remaining gap: from 2250, 750 short of 3000, the next frame
		// shows 2625.
		Assert.Contains("text \"2250\"", Play.frame());
		Assert.Contains("text \"2625\"", Play.frame());
		Assert.Contains("text \"3000\"", Play.frames(10));
		// On the clan screen the last two money fields, 300 and 4, are drawn in place of the
		// personal 3000.
		GameCanvas.tabClanScr.Show(GameCanvas.game);
		string s = Play.frames(10);
		Assert.Contains("text \"300\"", s);
		Assert.Contains("text \"4\"", s);
		Assert.DoesNotContain("text \"3000\"", s);
		// The figures ease there too.
		Play.send("money|2000|25|9|800|9");
		s = Play.frames(12);
		Assert.Contains("text \"800\"", s);
		Assert.Contains("text \"9\"", s);
	}

	[Fact]
	public void InstanceBarsByTypeWithScoreboardAndNoFightZone()
	{
		Play.start(false, 480, 320);
		PaintInfoGameScreen.timeRequestInfoPhuBang = 0;
		Play.send("map|0|3|1200|600|3");
		Play.send("phuban|1|Đỏ|Xanh|6|2|30|45|100|300|300|3|2|5");
		string s = Play.frame();
		// The timer starts at 5:00 and reads 4:59 one second, 20 frames, later.
		Assert.Contains("text \"5:00\"", s);
		Assert.Contains("text \"Xanh\"", s);
		Assert.Contains("text \"45\"", s);
		Assert.DoesNotContain("i_charlife", s);
		Assert.Contains("text \"4:59\"", Play.frames(20));
		// Type 1: the rectangle x 600..980, y 110..330 is a no-fight zone; the focus button
		// fires only outside it.
		Play.send("skill|1|80|0");
		Play.send("template|0|1");
		Play.send("move|0|1|700|200");
		Play.send("obj|1|7|Sói|10|50|50|710|200|2|-1");
		Play.frames(20);
		Play.run(output =>
		{
			// Inside the zone at x 700 the focus button sends nothing; moved to 590, left of 600,
			// it fires once.
			Play.tap(250, 145);
			Play.tap(315, 280);
			Play.send("move|0|1|590|200");
			Play.frame();
			Play.tap(315, 280);
			Play.got(output, "useSkill|1|7");
			Assert.Equal(1, Play.count(output.ToString(), "useSkill"));
		});

		Play.send("phuban|3|A|B|0|0|0|0|1|300|300|0|0|0");
		// Type 3's bar narrows over 100 frames.
		int w = num(Play.frame(), "pve_bar_0 src 0 16 (\\d+)");
		Assert.True(num(Play.frames(100), "pve_bar_0 src 0 16 (\\d+)") < w);

		Play.run(output =>
		{
			Play.send("phuban|2|Đỏ|Xanh|6|2|30|45|100|300|300|3|2|5");
			Play.send("board|Anh|1|50|4|1|Bình|2|30|0|0");
			s = Play.frame();
			Assert.Contains("interface/i_charlife", s);
			Assert.DoesNotContain("Bình", s);
			// The board opens from the life icon at 8, 53 and asks for phubangInfo|2|4 after
			// opening and again after 100 more frames.
			Play.tap(8, 53);
			s = Play.frames(10);
			Assert.Contains("text \"Bình\"", s);
			Assert.True(NetTests.waitFor(() => Play.count(output.ToString(), "phubangInfo|2|4") == 1));
			Play.frames(100);
			Assert.True(NetTests.waitFor(() => Play.count(output.ToString(), "phubangInfo|2|4") == 2), output.ToString());
		});
		// Off an instance map the scoreboard goes.
		Play.send("map|0|3|1200|600|0");
		Assert.DoesNotContain("text \"Bình\"", Play.frame());
	}
}
