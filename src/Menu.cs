/// <summary>
/// Popup menu of iCommands under a title, centred on the screen. Up/down move the selection, fire
/// performs it, the right soft key or back closes; a tap on an entry performs it, a tap outside
/// closes. The menu closes before the entry is performed, so the entry may open another menu.
/// </summary>
public class Menu
{
	public bool isShowMenu;

	public mVector menuItems;

	public string title;

	public int menuSelectedItem;

	public int x;

	public int y;

	public int w;

	public int h;

	public int hItem = 22;

	/// <summary>pos and flag are (2, true) at every call.</summary>
	public void startAt(mVector cmds, int pos, string title, bool flag)
	{
		menuItems = cmds;
		this.title = title;
		menuSelectedItem = 0;
		w = 120;
		for (int i = 0; i < cmds.size(); i++)
		{
			iCommand cmd = (iCommand)cmds.elementAt(i);
			int wCmd = mFont.tahoma_7b_white.getWidth(cmd.caption) + 20;
			if (cmd.fraCaption != null)
			{
				wCmd += cmd.fraCaption.frameWidth + 4;
			}
			if (wCmd > w)
			{
				w = wCmd;
			}
		}
		h = cmds.size() * hItem + 4;
		x = MotherCanvas.hw - w / 2;
		y = MotherCanvas.hh - h / 2;
		isShowMenu = true;
	}

	public void paint(mGraphics g)
	{
		AvMain.paint_MainTab(g, x, y, w, h, -1, 0, 0, true);
		AvMain.paintTabName(g, x - 5, y - 5, w + 10, title, 0);
		for (int i = 0; i < menuItems.size(); i++)
		{
			iCommand cmd = (iCommand)menuItems.elementAt(i);
			int yItem = y + 2 + i * hItem;
			AvMain.paintRect_Item(g, x + 2, yItem, w - 4, hItem - 1, 0, i == menuSelectedItem, 0);
			int xText = x + w / 2;
			if (cmd.fraCaption != null)
			{
				cmd.fraCaption.drawFrame(cmd.getFrameCaption(), x + 6, yItem + (hItem - cmd.fraCaption.frameHeight) / 2, 0, g);
				xText += cmd.fraCaption.frameWidth / 2;
			}
			AvMain.Font3dWhite(g, cmd.caption, xText, yItem + hItem / 2, mFont.CENTER);
		}
	}

	public void updatekey()
	{
		if (GameCanvas.keyMove(1))
		{
			GameCanvas.clearKeyMove(1);
			menuSelectedItem = AvMain.resetSelect(menuSelectedItem - 1, menuItems.size() - 1, true);
		}
		else if (GameCanvas.keyMove(3))
		{
			GameCanvas.clearKeyMove(3);
			menuSelectedItem = AvMain.resetSelect(menuSelectedItem + 1, menuItems.size() - 1, true);
		}
		else if (GameCanvas.keyFire())
		{
			GameCanvas.clearKeyPressed(5);
			GameCanvas.clearKeyHold(5);
			perform(menuSelectedItem);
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
		for (int i = 0; i < menuItems.size(); i++)
		{
			if (GameCanvas.isPointer(x, y + 2 + i * hItem, w, hItem, 0))
			{
				menuSelectedItem = i;
				perform(i);
				return;
			}
		}
		if (!GameCanvas.isPointer(x, y, w, h, 0))
		{
			isShowMenu = false;
		}
	}

	private void perform(int i)
	{
		isShowMenu = false;
		iCommand cmd = (iCommand)menuItems.elementAt(i);
		if (cmd != null)
		{
			cmd.perform();
		}
	}
}
