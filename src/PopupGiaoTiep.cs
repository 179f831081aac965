/// <summary>
/// What the focused object offers (vecGiaoTiep: each frame a copy of GameScreen.objFocus.vecGiaoTiep,
/// lines of text), shown at the top right under the object's name with the HUD's OK command (talk:
/// GameScreen.objFocus.Giaotiep()) and its change command (the next object in reach).
/// </summary>
public class PopupGiaoTiep
{
	public static mVector vecGiaoTiep;

	public static int w = 120;

	// Set by paintVec: the buttons take taps only when the last frame drew the popup.
	public static bool isShow;

	public static void paintVec(mGraphics g)
	{
		iCommand ok = PaintInfoGameScreen.cmd_GiaoTiep_ok;
		iCommand change = PaintInfoGameScreen.cmd_GiaoTiep_change;
		isShow = true;
		int x = change.xCmd - w - 2;
		int y = change.yCmd;
		int h = (vecGiaoTiep.size() + 1) * GameCanvas.hText + ok.hBtn + 8;
		AvMain.paint_MainTab(g, x, y, w, h, -1, 0, 0, true);
		if (GameScreen.objFocus != null)
		{
			mFont.tahoma_7b_yellow.drawString(g, GameScreen.objFocus.name, x + w / 2, y + 2, mFont.CENTER);
		}
		for (int i = 0; i < vecGiaoTiep.size(); i++)
		{
			mFont.tahoma_7b_white.drawString(g, (string)vecGiaoTiep.elementAt(i), x + w / 2, y + 2 + (i + 1) * GameCanvas.hText, mFont.CENTER);
		}
		ok.paint(g, ok.xCmd, ok.yCmd);
		change.paintImage(g, change.xCmd, change.yCmd, 1);
	}

	public static void updateVec()
	{
		bool shown = isShow;
		isShow = false;
		vecGiaoTiep.removeAllElements();
		if (GameScreen.objFocus == null)
		{
			return;
		}
		for (int i = 0; i < GameScreen.objFocus.vecGiaoTiep.size(); i++)
		{
			vecGiaoTiep.addElement(GameScreen.objFocus.vecGiaoTiep.elementAt(i));
		}
		if (vecGiaoTiep.size() == 0)
		{
			return;
		}
		iCommand ok = PaintInfoGameScreen.cmd_GiaoTiep_ok;
		iCommand change = PaintInfoGameScreen.cmd_GiaoTiep_change;
		int x = change.xCmd - w - 2;
		int y = change.yCmd + (vecGiaoTiep.size() + 1) * GameCanvas.hText + 4;
		ok.setPosBtn(x + (w - 50) / 2, y, 50, 18, ok.caption);
		if (shown)
		{
			ok.updatePointer();
			change.updatePointer();
		}
	}
}
