/// <summary>
/// The quick menu: a panel wUni wide that slides in from the left edge (xEff runs from -wUni to 0)
/// and lists the Lang.mQuickMenu entries this program has a job for, performed by the HUD
/// (GameScreen.infoGame): the bag (inventory tab screen, command 3) and the PK flag menu (command 6).
/// Up/down and fire or a tap pick an entry; back, the right soft key or a tap outside close it.
/// </summary>
public class QuickMenu
{
	public static FrameImage fraTamGiac;

	public bool isShowMenu;

	public int wUni;

	public int xEff;

	public mVector vecCmd;

	public int idSelect;

	public int hItem = 22;

	public int yItem = 30;

	/// <summary>The arrow of the quick-menu button: 2 frames, normal and pressed.</summary>
	public void loadImg()
	{
		fraTamGiac = AvMain.getFraImage("/interface/", "tamgiac", 2);
	}

	public void startAt()
	{
		vecCmd = new mVector("QuickMenu vecCmd");
		vecCmd.addElement(new iCommand(Lang.mQuickMenu[1], 3, GameScreen.infoGame));
		vecCmd.addElement(new iCommand(Lang.mQuickMenu[10], 6, GameScreen.infoGame));
		wUni = 90;
		xEff = -wUni;
		idSelect = 0;
		isShowMenu = true;
	}

	public void update()
	{
		xEff = xEff / 2;
	}

	public void paint(mGraphics g)
	{
		AvMain.paint_MainTab(g, xEff, 0, wUni, MotherCanvas.h, -1, 0, 0, true);
		for (int i = 0; i < vecCmd.size(); i++)
		{
			iCommand cmd = (iCommand)vecCmd.elementAt(i);
			int y = yItem + i * hItem;
			AvMain.paintRect_Item(g, xEff + 4, y, wUni - 8, hItem - 2, 0, i == idSelect, 0);
			AvMain.Font3dWhite(g, cmd.caption, xEff + wUni / 2, y + hItem / 2 - 1, 2);
		}
	}

	public void updatekey()
	{
		if (GameCanvas.keyMove(1))
		{
			GameCanvas.clearKeyMove(1);
			idSelect = AvMain.resetSelect(idSelect - 1, vecCmd.size() - 1, true);
		}
		else if (GameCanvas.keyMove(3))
		{
			GameCanvas.clearKeyMove(3);
			idSelect = AvMain.resetSelect(idSelect + 1, vecCmd.size() - 1, true);
		}
		else if (GameCanvas.keyFire())
		{
			GameCanvas.clearKeyPressed(5);
			GameCanvas.clearKeyHold(5);
			perform(idSelect);
		}
		else if (GameCanvas.keyMyHold[13] || GameCanvas.UseKey(41))
		{
			GameCanvas.clearKeyHold(13);
			GameCanvas.clearKeyHold(41);
			GameCanvas.clearKeyPressed(41);
			isShowMenu = false;
		}
	}

	public void updatePointer()
	{
		if (!GameCanvas.isPointerSelect[0])
		{
			return;
		}
		for (int i = 0; i < vecCmd.size(); i++)
		{
			if (GameCanvas.isPointer(0, yItem + i * hItem, wUni, hItem, 0))
			{
				idSelect = i;
				perform(i);
				return;
			}
		}
		if (!GameCanvas.isPointer(0, 0, wUni, MotherCanvas.h, 0))
		{
			isShowMenu = false;
		}
	}

	/// <summary>The quick menu closes first, so the entry can open a screen or a menu.</summary>
	private void perform(int i)
	{
		isShowMenu = false;
		((iCommand)vecCmd.elementAt(i)).perform();
	}
}
