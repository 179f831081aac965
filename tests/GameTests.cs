using System.IO;
using UnityEngine;
using Xunit;

// The map objects and the player, driven through PaintInfoGameScreen and LuckyJar on a world
// built here: the program started on the touch layout, a 1000x600 map, the player and what each
// test adds.
public class GameTests
{
	static Player world(int x, int y)
	{
		Application.platform = RuntimePlatform.Android;
		Screen.width = 480;
		Screen.height = 320;
		new Main().Start();
		Session.gI().close();
		GameCanvas.loadmap.maxWMap = 1000;
		GameCanvas.loadmap.maxHMap = 600;
		GameScreen.vecplayers = new mVector();
		GameScreen.objFocus = null;
		PaintInfoGameScreen.monPaintHp = null;
		Skill_Info.vec_Active_Skill = new mVector();
		Player p = new Player();
		p.x = x;
		p.y = y;
		p.hp = p.maxHp = 100;
		p.overpowerMax = 100;
		GameScreen.player = p;
		GameScreen.vecplayers.addElement(p);
		return p;
	}

	static MainObject add(int type, int id, int x, int y)
	{
		MainObject o = new MainObject();
		o.typeObject = type;
		o.id = id;
		o.x = x;
		o.y = y;
		o.hp = o.maxHp = 50;
		GameScreen.vecplayers.addElement(o);
		return o;
	}

	// Pointer 0 at screen (x, y): down, then released (a tap) on the next call.
	static void pointer(int x, int y, bool down)
	{
		GameCanvas.px[0] = x;
		GameCanvas.py[0] = y;
		GameCanvas.isPointerDown[0] = down;
		GameCanvas.isPointerRelease[0] = !down;
		GameCanvas.isPointerSelect[0] = !down;
	}

	[Fact]
	public void TapPicksTheObjectUnderItByHitBoxAndFocusPriority()
	{
		world(100, 300);
		PaintInfoGameScreen info = GameScreen.infoGame;
		MainObject npc = add(MainObject.NPC, 1, 200, 300);
		MainObject mon = add(MainObject.MONSTER, 2, 204, 300);
		MainObject boss = add(MainObject.BOSS, 3, 198, 300);
		boss.isDie = true;
		MainObject other = add(MainObject.PLAYER, 4, 400, 300);
		MainObject npc2 = add(MainObject.NPC, 5, 402, 300);
		// All boxes hold it: the monster beats the NPC, the dead boss is never picked.
		Assert.Same(mon, info.setObjectClick(201, 290));
		Assert.Same(npc, info.setObjectClick(193, 290));
		// A player's box is 15 px taller (60 against 45); inside both, the NPC wins.
		Assert.Same(other, info.setObjectClick(401, 245));
		Assert.Same(npc2, info.setObjectClick(401, 280));
		Assert.Null(info.setObjectClick(300, 290));
		Assert.Null(info.setObjectClick(100, 290));
		Assert.Null(info.setObjectClick(201, 250));
	}

	[Fact]
	public void ASkillFiresOnReleaseOnTheFocusAndAnEmptyHotkeyDoesNothing()
	{
		StringWriter output = new StringWriter();
		Player p = world(200, 200);
		MainObject mon = add(MainObject.MONSTER, 7, 230, 200);
		Hotkey.indexHotKey = 3;
		Skill_Info hit = new Skill_Info();
		hit.id = 5;
		Skill_Info buff = new Skill_Info();
		buff.id = 9;
		buff.isBuff = true;
		Player.hotkeyPlayer[1].skill = hit;
		Player.hotkeyPlayer[2].skill = buff;
		ServerStandIn server = NetTests.connect(output);
		try
		{
			p.setActionHotKey(0);
			p.setActionHotKey(2);
			Assert.Null(GameScreen.objFocus);
			// Slot 1 through the HUD: pressed, then released by the same pointer.
			int[] pos = PaintInfoGameScreen.mPosKillCur[1];
			pointer(pos[0] + 5, pos[1] + 5, true);
			GameScreen.infoGame.updatePointer();
			Assert.Same(buff, p.skillCur);
			pointer(pos[0] + 5, pos[1] + 5, false);
			GameScreen.infoGame.updatePointer();
			Assert.Same(mon, GameScreen.objFocus);
			Assert.Same(hit, p.skillCur);
			p.isCaptcha = true;
			p.setActionCaptcha(3);
			p.isJarSplitting = true;
			p.setActionCaptcha(1);
			Play.got(output, "jar|1");
			string s = output.ToString();
			Assert.Contains("server got: useSkill|9|-1", s);
			Assert.Contains("server got: useSkill|5|7", s);
			Assert.Contains("server got: captcha|3", s);
			Assert.Equal(2, s.Split("useSkill").Length - 1);
		}
		finally
		{
			Session.gI().close();
			server.stop();
		}
	}
}
