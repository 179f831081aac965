/*
 * Checks the on-screen controls end to end. Each test starts a fresh game through Play, feeds it
 * server lines and touches, taps or keys, then asserts on the text frames return, which lists
 * every image, fill and text drawn with its coordinates. Play.pointer and Play.tap run frames
 * themselves, so the step counts below include them. Inside Play.run, output gathers what was
 * printed, including a "server got:" line for each message the client sent.
 */
using System.IO;
using UnityEngine;
using Xunit;

// PaintInfoGameScreen's controls from the start (tests/Play.cs). Touch at 480x320: arrows at
// x 29 and 87, y 275; change tab 58,234; skill slots 0 366,275, 1 366,234, 2 424,234; jump 424,275;
// focus 308,275; the map shows 140 px up. PC at 800x480: slot i at 774 - 35 i, 445; the map shows
// 60 px up. The player stands at (200, 300) with skills 1, 2 and the buff 3 on the hotkeys, the
// monsters Soi (7) at 240 and Ho (8) at 400, and the NPC Ba (9) at 150.
public class HudControlsTests
{
	/// <summary>
	/// Every caller starts over with the same world and one frame, so skills, hotkeys and objects
	/// are in place before the first check; hotkeys fill the slots in order, and -1 leaves one
	/// empty.
	/// </summary>
	static Player start(bool pc, string hotkeys)
	{
		if (pc)
		{
			Play.start(true, 800, 480);
		}
		else
		{
			Play.start(false, 480, 320);
		}
		Play.send("skill|1|80|0");
		Play.send("skill|2|80|0");
		Play.send("skill|3|80|1");
		Play.send("template|0|1|2|3");
		Play.send("hotkeys|" + hotkeys);
		Play.send("obj|1|7|Soi|10|50|50|240|300|2|-1");
		Play.send("obj|1|8|Ho|10|50|50|400|300|2|-1");
		Play.send("obj|2|9|Ba|10|50|50|150|300|0|-1");
		Play.frame();
		return GameScreen.player;
	}

	[Fact]
	public void HoldingAnArrowOrTheStickMovesThePlayerAndHighlightsIt()
	{
		Player p = start(false, "1|2|3");
		// The press at 35, 280 lands on the left arrow, whose corner is 29, 275; the press frame
		// and three more make four steps, while the release frame and two after it add none.
		Play.pointer(0, 35, 280, TouchPhase.Began);
		string s = Play.frames(3);
		Assert.Equal(200 - 4 * p.speed, p.x);
		Assert.Contains("btn_focus_1 src 0 0 21 21 dst 29 275", s);
		Play.pointer(0, 35, 280, TouchPhase.Ended);
		Play.frames(2);
		Assert.Equal(200 - 4 * p.speed, p.x);
		Assert.Contains("btn_1 src 0 0 21 21 dst 29 275", Play.frame());
		p = start(true, "1|2|3");
		// On PC the key is held before any frame runs, so only the three frames move the player.
		Input.pressKey(KeyCode.RightArrow);
		Play.frames(3);
		Input.releaseKey(KeyCode.RightArrow);
		Play.frames(2);
		Assert.Equal(200 + 3 * p.speed, p.x);
		// The gamepad setting shows the stick (60 px square, middle 40,280) in place of the arrows.
		PlayerPrefs.SetInt("gamepad", 1);
		p = start(false, "1|2|3");
		PlayerPrefs.SetInt("gamepad", 0);
		s = Play.frame();
		Assert.Contains("fill 10 250 60 1 color f2f2f4", s);
		Assert.DoesNotContain("dst 29 275", s);
		Play.pointer(0, 20, 280, TouchPhase.Began);
		Play.frames(3);
		Assert.Equal(200 - 4 * p.speed, p.x);
	}

	[Fact]
	public void JumpRisesAndLandsAndMountedUpAndDownFly()
	{
		Player p = start(false, "1|2|3");
		Play.tap(430, 285);
		int yMin = 300;
		for (int i = 0; i < 30; i++)
		{
			Play.frame();
			yMin = System.Math.Min(yMin, p.y);
		}
		// Rising more than 20 pixels, the jump still lands exactly back on 300.
		Assert.True(yMin < 280);
		Assert.Equal(300, p.y);
		// A position from the server ends a jump.
		Play.tap(430, 285);
		Play.send("move|0|1|600|100");
		Play.frames(30);
		// The server position mid-jump wins: y stays at 100 rather than falling back.
		Assert.Equal(100, p.y);
		Play.send("move|0|1|200|300");
		Play.send("mount|1");
		string s = Play.frame();
		Assert.Contains("btn_icon/btn_1 src 0 63 21 21 dst 424 275", s);
		Assert.Contains("btn_icon/btn_2 src 0 0 21 21 dst 366 275", s);
		// Mounted, the jump spot moves up: the press and two frames make three steps and the
		// release none; one press frame on slot 0 then steps down once, to 300 - 2 speed.
		Play.pointer(0, 430, 285, TouchPhase.Began);
		Play.frames(2);
		Play.pointer(0, 430, 285, TouchPhase.Ended);
		Assert.Equal(300 - 3 * p.speed, p.y);
		Play.pointer(0, 370, 285, TouchPhase.Began);
		Play.pointer(0, 370, 285, TouchPhase.Ended);
		Assert.Equal(300 - 2 * p.speed, p.y);
	}

	[Fact]
	public void ChangeTabFlipsTheSkillPages()
	{
		start(false, "1|2|3|2|1");
		// With five hotkeys a second page exists; it draws a slot where jump was, and a second tap
		// brings jump back.
		string jump = "btn_1 src 0 84 21 21 dst 424 275";
		Assert.Contains("btn_1 src 0 42 21 21 dst 58 234", Play.frame());
		Play.tap(65, 240);
		string s = Play.frames(10);
		Assert.Contains("btn_1 src 0 42 21 21 dst 58 234", s);
		Assert.DoesNotContain(jump, s);
		Assert.Contains("fill 426 276 18 18", s);
		Play.tap(65, 240);
		Assert.Contains(jump, Play.frame());
	}

	[Fact]
	public void TapOnAFarMonsterWalksThereAndOnANearOneFocusesItWithItsHpBar()
	{
		foreach (bool pc in new bool[] { false, true })
		{
			Player p = start(pc, "1|2|3");
			// Screen y is world y less the map's offset: monsters stand at 300, so 150 on touch
			// (140 up) and 230 on PC (60 up) hit just above their feet.
			int y = pc ? 230 : 150;
			// Soi is 40 pixels from the player and takes the focus; Ho at 400 is far, so the
			// player walks there and the focus stays on Soi.
			Play.tap(240, y);
			Assert.Equal(7, GameScreen.objFocus.id);
			Assert.Contains("image interface/hp_mon", Play.frames(10));
			Play.tap(400, y);
			Play.frames(60);
			Assert.Equal(400, p.x);
			Assert.Equal(7, GameScreen.objFocus.id);
			// A map change ends the walk and the old map's monster bar.
			Play.tap(100, y);
			Assert.Contains("image interface/hp_mon", Play.frame());
			int x = p.x;
			// The new map stops the walk begun by the tap at 100, so x stays where it was.
			Play.send("map|0|3|1200|600|0");
			Assert.DoesNotContain("image interface/hp_mon", Play.frames(5));
			Assert.Equal(x, p.x);
		}
	}

	[Fact]
	public void TapsOnTheHudAreIgnoredAndAWorldTapLeavesTheTapMark()
	{
		Player p = start(false, "1|2|3");
		// HUD taps leave no tap mark and move nobody; a world tap at 300, 60 marks from 298, 58
		// and walks the player to 300, 200, that is 60 + 140.
		Assert.DoesNotContain("f2f2f4", Play.tap(140, 240));
		Assert.DoesNotContain("f2f2f4", Play.tap(300, 250));
		Play.frames(5);
		Assert.Equal(200, p.x);
		Assert.Contains("fill 298 58 4 1 color f2f2f4", Play.tap(300, 60));
		Play.frames(30);
		Assert.Equal(300, p.x);
		Assert.Equal(200, p.y);
		p = start(true, "1|2|3");
		Assert.DoesNotContain("f2f2f4", Play.tap(500, 450));
		Play.frames(5);
		Assert.Equal(200, p.x);
	}

	[Fact]
	public void ASkillFiresOnReleaseAndTheServerIsTold()
	{
		start(false, "1|2|3");
		Play.run(output =>
		{
			Play.pointer(0, 375, 240, TouchPhase.Began);
			// The press draws the slot's highlight two right of and one below its corner at 366,
			// 234; the release sends skill 2 at Soi, id 7.
			Assert.Contains("fill 368 235 18 18 color cd823a", Play.frame());
			Play.pointer(0, 375, 240, TouchPhase.Ended);
			Play.got(output, "useSkill|2|7");
			// Pressed again and emptied before the release, it sends nothing: the buff's use comes next.
			Play.pointer(0, 375, 240, TouchPhase.Began);
			// Slot 1 is emptied between press and release, so the release sends nothing and the
			// next message is the buff's, with -1 for no target.
			Play.send("hotkeys|1|-1|3");
			Play.pointer(0, 375, 240, TouchPhase.Ended);
			Play.tap(430, 240);
			Play.got(output, "useSkill|3|-1");
			Assert.Equal(2, Play.count(output.ToString(), "useSkill"));
		});
	}

	[Fact]
	public void ASecondFingerFiresASkillWhileTheFirstMoves()
	{
		Player p = start(false, "1|2|3");
		Play.run(output =>
		{
			// Four frames run, each moving finger 0's player a step, while finger 1's press and
			// release in between fire slot 2.
			Play.pointer(0, 35, 280, TouchPhase.Began);
			Play.pointer(1, 430, 240, TouchPhase.Began);
			Play.pointer(1, 430, 240, TouchPhase.Ended);
			Play.frame();
			Play.got(output, "useSkill|3|-1");
			Assert.Equal(200 - 4 * p.speed, p.x);
		});
	}

	[Fact]
	public void PcSkillRowShowsTheHotkeySlotsWithNumbersAndAClickSelectsAndFires()
	{
		start(true, "1|2|3");
		string s = Play.frame();
		// Slot numbers sit 8 right of and 22 below each slot: slot 2 at 704 gives "3" at 712, 467,
		// and no fourth number appears at 669 + 8 = 677.
		Assert.Contains("text \"3\" 712 467 font small_yellow", s);
		Assert.DoesNotContain("text \"4\" 677 467", s);
		Play.run(output =>
		{
			Assert.Contains("fill 741 446 18 18 color cd823a", Play.pointer(0, 745, 450, TouchPhase.Began));
			Play.pointer(0, 745, 450, TouchPhase.Ended);
			Play.got(output, "useSkill|2|7");
			// The focus button sits left of the three slots and fires hotkey 10, the first skill.
			Assert.Contains("btn_2 src 0 84 21 21 dst 669 445", Play.frame());
			Play.tap(675, 450);
			Play.got(output, "useSkill|1|7");
		});
	}

	[Fact]
	public void FocusButtonShowsOnlyWithANonPkFocusAndNoCaptchaAndFiresHotkey10()
	{
		Player p = start(false, "1|2|3");
		string btn = "btn_2 src 0 84 21 21 dst 308 275";
		// With no focus yet there is no button; tapping Soi makes it appear.
		Assert.DoesNotContain(btn, Play.frame());
		Play.tap(240, 150);
		Assert.Contains(btn, Play.frame());
		Play.run(output =>
		{
			Play.tap(315, 280);
			Play.got(output, "useSkill|1|7");
		});
		Play.send("captcha|1");
		Assert.DoesNotContain(btn, Play.frame());
		Play.send("captcha|0");
		Assert.Contains(btn, Play.frame());
		// Dead, the monster is no longer the focus.
		Play.send("hp|1|7|0|50");
		Assert.DoesNotContain(btn, Play.frame());
		// A PK player focusing Binh, sent with 2 as its last field, keeps the button hidden.
		p.typePK = 1;
		Play.send("obj|0|5|Binh|10|50|50|175|300|0|2");
		Play.tap(175, 150);
		Assert.Equal(5, GameScreen.objFocus.id);
		Assert.DoesNotContain(btn, Play.frame());
	}

	[Fact]
	public void CaptchaShowsSixNumberedButtonsAndAPressSendsItsSlot()
	{
		start(false, "1|2|3");
		Play.run(output =>
		{
			Play.send("captcha|1");
			string s = Play.frame();
			// The captcha numbers replace the jump button; the one labelled 6 at 315, 240 sends
			// slot 5, and Space sends slot 0.
			Assert.Contains("text \"6\" 316 226 font small_yellow", s);
			Assert.Contains("text \"4\" 432 267 font small_yellow", s);
			Assert.DoesNotContain("btn_1 src 0 84 21 21 dst 424 275", s);
			Play.tap(315, 240);
			Play.got(output, "captcha|5");
			Play.key(KeyCode.Space);
			Play.got(output, "captcha|0");
		});
	}

	[Fact]
	public void PcDigitKeysSendTheirCaptchaSlotOrUseTheSkillOnTheirSlot()
	{
		start(true, "1|2|3");
		Play.run(output =>
		{
			Play.send("captcha|1");
			Assert.Contains("text \"6\" 607 467 font small_yellow", Play.frame());
			// Digit n sends slot n - 1, so 4 and 6 give slots 3 and 5; with the captcha over, the
			// same digits use the skill in slot n - 1.
			Play.key(KeyCode.Alpha4);
			Play.key(KeyCode.Alpha6);
			Play.got(output, "captcha|5");
			Assert.Contains("server got: captcha|3", output.ToString());
			Assert.DoesNotContain("useSkill", output.ToString());
			Play.send("captcha|0");
			Play.key(KeyCode.Alpha2);
			Play.key(KeyCode.Alpha1);
			Play.got(output, "useSkill|1|7");
			Assert.Contains("server got: useSkill|2|7", output.ToString());
			// Dead, the row is hidden and takes no digit.
			Play.send("hp|0|1|0|120");
			Play.key(KeyCode.Alpha1);
			Play.send("hp|0|1|120|120");
			Play.key(KeyCode.Alpha2);
			Assert.True(NetTests.waitFor(() => Play.count(output.ToString(), "useSkill|2|7") == 2));
			Assert.Equal(1, Play.count(output.ToString(), "useSkill|1|7"));
			// The jar game has a slot a jar (keys from 1.5 s on, as the buttons).
			Play.send("jar|3");
			// 31 frames of 50 ms pass the 1.5 s mark; with three jars key 4 has no slot, and key 3
			// sends slot 2.
			Play.frames(31);
			Play.key(KeyCode.Alpha4);
			Play.key(KeyCode.Alpha3);
			Play.got(output, "jar|2");
			Assert.DoesNotContain("jar|3", output.ToString());
		});
	}

	[Fact]
	public void ASecondTapOnTheFocusUsesTheFirstSkillOnlyOnceItIsLearnt()
	{
		Play.start(false, 480, 320);
		Play.send("template|0|5");
		Play.send("obj|1|7|Soi|10|50|50|240|300|2|-1");
		Play.run(output =>
		{
			Play.tap(240, 150);
			// Skill 5 is not learnt yet, so the second tap sends nothing; once it arrives, the
			// next tap on the focused monster uses it, just that once.
			Play.tap(240, 150);
			Play.send("skill|5|80|0");
			Play.tap(240, 150);
			Play.got(output, "useSkill|5|7");
			Assert.Equal(1, Play.count(output.ToString(), "useSkill"));
		});
	}
}
