/// <summary>
/// Dialog base. Type 0 is the "please wait" box of GameCanvas.Start_Waiting_DiaLog (nameShow is its
/// text); type 1 is that box with its soft keys drawn (the death prompt: PaintInfoGameScreen.strDie
/// and the respawn choices). Subclasses paint themselves and call base.paint last. cmdClose (the
/// right soft key unless set otherwise, and back) closes the dialog.
/// </summary>
public class MsgDialog : AvMain
{
	public int type;

	public string nameShow;

	public bool isShowBg;

	public int xDia;

	public int yDia;

	public int wDia;

	public int hDia;

	public int wItem;

	public int w2cmd;

	public int idSelect;

	public iCommand cmdClose;

	public mVector cmdList;

	public ListNew listInfo;

	public MsgDialog()
	{
		cmdClose = new iCommand(Lang.close, 0, this);
		right = cmdClose;
		backCMD = cmdClose;
		wDia = 160;
		hDia = 50;
		xDia = MotherCanvas.hw - wDia / 2;
		yDia = MotherCanvas.hh - hDia / 2;
	}

	/// <summary>
	/// Scroll limit of the info list: content height h plus hlech text lines and a 5 px margin,
	/// less the dialog height. Before listInfo exists there is nothing to set.
	/// </summary>
	public void setListTabInfo(int h, int hDia, int hlech)
	{
		if (listInfo == null)
		{
			return;
		}
		listInfo.setMaxCamera(h + hlech * GameCanvas.hText + 5 - hDia);
		listInfo.resetList();
	}

	public override void paint(mGraphics g)
	{
		if (type == 0 || type == 1)
		{
			if (isShowBg)
			{
				g.setColor(color_black);
				g.fillRect(0, 0, MotherCanvas.w, MotherCanvas.h);
			}
			paint_MainTab(g, xDia, yDia, wDia, hDia, -1, 0, 0, true);
			Font3dWhite(g, nameShow, xDia + wDia / 2, yDia + hDia / 2, mFont.CENTER);
		}
		if (type == 1)
		{
			paintCmd(g);
		}
		base.paint(g);
	}

	public override void commandPointer(int index, int subIndex)
	{
		if (index == 0 && GameCanvas.currentDialog == this)
		{
			GameCanvas.end_Dialog("MsgDialog close");
		}
	}
}
