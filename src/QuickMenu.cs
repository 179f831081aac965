/// <summary>
/// The quick menu: a panel wUni wide that slides in from the left edge (xEff runs from -wUni to 0)
/// and lists the Lang.mQuickMenu entries this program has a job for, performed by the HUD
/// (GameScreen.infoGame): the bag (inventory tab screen, command 3) and the PK flag menu (command 6).
/// Up/down and fire or a tap pick an entry; back, the right soft key or a tap outside close it.
/// </summary>
public class QuickMenu : Menu
{
	public static FrameImage fraTamGiac;

	public int wUni;

	public int xEff;

	/// <summary>The arrow of the quick-menu button: 2 frames, normal and pressed.</summary>
	public void loadImg()
	{
		fraTamGiac = AvMain.getFraImage("/interface/", "tamgiac", 2);
	}

	/// <summary>The entries start 30 px down the panel; a tap above them or beside the panel closes it.</summary>
	public void startAt()
	{
		menuItems = new mVector("QuickMenu vecCmd");
		menuItems.addElement(new iCommand(Lang.mQuickMenu[1], 3, GameScreen.infoGame));
		menuItems.addElement(new iCommand(Lang.change_pk, 6, GameScreen.infoGame));
		wUni = 90;
		xEff = -wUni;
		menuSelectedItem = 0;
		x = 0;
		y = 28;
		w = wUni;
		h = MotherCanvas.h - y;
		isShowMenu = true;
	}

	public void update()
	{
		xEff = xEff / 2;
	}

	public new void paint(mGraphics g)
	{
		AvMain.paint_MainTab(g, xEff, 0, wUni, MotherCanvas.h, -1, 0, 0, true);
		for (int i = 0; i < menuItems.size(); i++)
		{
			iCommand cmd = (iCommand)menuItems.elementAt(i);
			int yCmd = y + 2 + i * hItem;
			AvMain.paintRect_Item(g, xEff + 4, yCmd, wUni - 8, hItem - 2, 0, i == menuSelectedItem, 0);
			AvMain.Font3dWhite(g, cmd.caption, xEff + wUni / 2, yCmd + hItem / 2 - 1, mFont.CENTER);
		}
	}
}
