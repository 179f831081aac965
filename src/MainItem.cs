/// <summary>
/// An item as the tabs, the other character's dialog, quests and chat bubbles show it: a
/// coloured icon in a slot, a coloured name after nRare rarity marks, and info lines.
/// </summary>
public class MainItem
{
	public int id;

	public string namepaint;

	public int colorName;

	public int nRare;

	public sbyte idPaintEquip;

	public mVector vecInfo = new mVector("vecInfo item");

	public int hItemInfo;

	public MainItem(int id, string name, int colorName, int nRare, sbyte idPaintEquip)
	{
		this.id = id;
		this.namepaint = name;
		this.colorName = colorName;
		this.nRare = nRare;
		this.idPaintEquip = idPaintEquip;
	}

	/// <summary>
	/// Adds an info line. idIcon >= 0 makes an icon line with frame idIcon of AvMain.fra_Money (0
	/// coin, 1 gem, 2 battle point) before the text; -1 a text line, split to the info pane width.
	/// hItemInfo grows by the height each painter steps for the line.
	/// </summary>
	public void addInfo(string str, int color, int align, int idIcon)
	{
		if (idIcon >= 0)
		{
			vecInfo.addElement(new infoShow(AvMain.fra_Money, idIcon, str, color, align));
			hItemInfo += (GameCanvas.hText < AvMain.fra_Money.frameHeight) ? AvMain.fra_Money.frameHeight : GameCanvas.hText;
			return;
		}
		string[] lines = new string[1] { str };
		if (MainTab.wInfo > 4)
		{
			lines = AvMain.setTextColor(color, 0).splitFontArray(str, MainTab.wInfo - 4);
		}
		for (int i = 0; i < lines.Length; i++)
		{
			vecInfo.addElement(new infoShow(lines[i], color, align));
			hItemInfo += GameCanvas.hText;
		}
	}

	/// <summary>
	/// (x, y) is the slot's top-left corner and w its size. isPaintBg fills the slot with the
	/// rarity background; the icon is a square of the name colour; isPaintRare adds one 2 px mark
	/// per rarity along the slot's top edge.
	/// </summary>
	public void paint(mGraphics g, int x, int y, int w, bool isPaintBg, bool isPaintRare)
	{
		if (isPaintBg)
		{
			g.setColor(AvMain.getColor_ItemBg(colorName));
			g.fillRect(x + 1, y + 1, w - 2, w - 2);
		}
		g.setColor(AvMain.getColor(colorName));
		g.fillRect(x + 4, y + 4, w - 8, w - 8);
		if (isPaintRare)
		{
			g.setColor(AvMain.color_yellow_lemon);
			for (int i = 0; i < nRare; i++)
			{
				g.fillRect(x + 3 + i * 3, y + 2, 2, 2);
			}
		}
	}

	/// <summary>
	/// Rarity marks take 8 px each before the name (the width MainTab.update_cmx_Info and
	/// MsgOtherCharInfo.update_cmx_info scroll by); callers shift x by their scroll offset.
	/// </summary>
	public void paintName(mGraphics g, int x, int y, int align)
	{
		g.setColor(AvMain.color_yellow_lemon);
		for (int i = 0; i < nRare; i++)
		{
			g.fillRect(x + i * 8 + 1, y + 3, 6, 6);
		}
		AvMain.setTextColor(colorName, 1).drawString(g, namepaint, x + nRare * 8, y, align);
	}
}
