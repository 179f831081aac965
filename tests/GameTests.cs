using Xunit;

// The rules of picking a map object by a tap (PaintInfoGameScreen.setObjectClick and
// Player.setTypeFocus), on the objects each test adds.
public class GameTests
{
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

	[Fact]
	public void TapPicksTheObjectUnderItByHitBoxAndFocusPriority()
	{
		Play.start(false, 480, 320);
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
}
