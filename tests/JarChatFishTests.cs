using UnityEngine;
using Xunit;

// The server-driven jar game, chat bubbles, fish schools and the English texts, from the start
// (tests/Play.cs) on the touch layout: 480x320, a 1200x600 map, the player at (200, 300).
public class JarChatFishTests
{
	[Fact]
	public void JarGamePlaysOutFromItsMessages()
	{
		Play.start(false, 480, 320);
		Play.run(output =>
		{
			Play.send("jar|5");
			// A captcha end leaves the jar game its five buttons.
			Play.send("captcha|0");
			for (int k = 0; k < 5; k++)
			{
				Play.send("jaritem|" + k + "|2|" + (10 + k));
			}
			// The buttons show 1.5 s after the start.
			string s = Play.frames(31);
			// Captcha slots in place of the skills, numbered above (the third at 424, 234).
			Assert.Contains("fill 426 235 18 18", s);
			Assert.Contains("text \"3\" 432 226", s);
			Assert.Contains("text \"5\"", s);
			Assert.DoesNotContain("text \"6\"", s);
			Play.key(KeyCode.Space);
			Play.got(output, "jar|0");
			Play.tap(434, 244);
			Play.got(output, "jar|2");
			// Jar 2 (the third, x 200) waits, falls and breaks on the ground with sound 43.
			Play.send("jarsmash|2|0");
			int sounds = 0;
			for (int i = 0; i < 40 && sounds == 0; i++)
			{
				s = Play.frame();
				sounds += Play.count(s, "sound 43");
			}
			Assert.Equal(1, sounds);
			Assert.Contains("image interface/dapnieu_2 src 0 11 21 11 dst 190 149", s);
			// Its item pops out, rests, flies to the player and goes; then its button cools down.
			string cooldown = "image interface/delay src 0 0 7 7 dst 424 234";
			bool itemShown = false;
			for (int i = 0; i < 80 && !s.Contains(cooldown); i++)
			{
				s = Play.frame();
				itemShown |= s.Contains(" 8 8 color ");
			}
			Assert.True(itemShown);
			Assert.Contains(cooldown, s);
			// With "all" set, jar 0's item, the first one out, breaks the three others.
			Play.send("jarsmash|0|1");
			for (int i = 0; i < 400 && PaintInfoGameScreen.luckyJar != null; i++)
			{
				sounds += Play.count(Play.frame(), "sound 43");
			}
			Assert.Equal(5, sounds);
			Assert.Null(PaintInfoGameScreen.luckyJar);
			Assert.False(GameScreen.player.isJarSplitting);
			Assert.True(PaintInfoGameScreen.isPaint_PointerSkill);
			s = Play.frame();
			Assert.DoesNotContain("dapnieu", s);
			Assert.DoesNotContain("text \"3\"", s);
		});
	}

	[Fact]
	public void ChatBubbleShowsItsPartsOneAfterTheOther()
	{
		Play.start(false, 480, 320);
		Play.send("obj|1|7|Sói|10|50|50|320|300|2|-1");
		Play.send("say|1|7|0|Grừ\\nGrào");
		// It slides in 20 px and settles over the wolf's head (y 130 on screen); a line lasts 3 s.
		string s = Play.frames(12);
		Assert.Contains("text \"Grừ\" 313 105", s);
		Assert.DoesNotContain("Grào", s);
		s = Play.frames(50);
		Assert.Contains("text \"Grào\"", s);
		Assert.DoesNotContain("Grừ", s);
		s = Play.frames(60);
		Assert.DoesNotContain("Gr", s);
		// A bubble of -1 s stays; its items ride under the text.
		Play.send("sayitem|0|1|-1|Xem này|3,Kiếm gỗ,2,1,0");
		s = Play.frames(200);
		Assert.Contains("text \"Xem này\"", s);
		Assert.Contains("image interface/tab/tab_4", s);
	}

	[Fact]
	public void FishSchoolSwimsBehindTheObjectsAndWrapsAroundTheMap()
	{
		Play.start(false, 480, 320);
		Play.send("fish|300|350|0|0");
		string s = Play.frame();
		// Camera at y 140: the school rises by 140 >> 1 on top of the camera's move.
		int at = s.IndexOf("image interface/fish_small src 0 0 10 6 dst 300 140 ");
		Assert.True(at >= 0, s);
		Assert.True(at < s.IndexOf("fill 192 130 16 30"));
		Assert.DoesNotContain("dst 300 140 ", Play.frame());
		// On a map as wide as the screen the school would have swum off it by now.
		Play.send("map|0|3|480|40|0");
		Play.send("fish|240|100|0|0");
		Play.frames(1500);
		bool shown = false;
		for (int i = 0; i < 100; i++)
		{
			shown |= Play.frame().Contains("fish_small");
		}
		Assert.True(shown);
	}

	[Fact]
	public void EnglishSettingShowsLangEngTexts()
	{
		PlayerPrefs.SetString("lang", "en");
		try
		{
			Play.start(false, 480, 320);
			Play.frames(2);
			Play.tap(8, 53);
			Assert.Contains("\"Rương\"", Play.frames(5));
			Play.start(true, 800, 480);
			Assert.Contains("text \"Chat\"", Play.frames(2));
		}
		finally
		{
			PlayerPrefs.SetString("lang", "vi");
			Lang.loadLang();
		}
	}
}
