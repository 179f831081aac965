/// <summary>
/// One line of item info. Type 1 is an icon line (a frame of imgIcon followed by its text),
/// anything else a text line. align: 0 left, 1 right (x is the right edge), 2 centre.
/// </summary>
public class infoShow
{
	public int type;

	public int align;

	public FrameImage imgIcon;

	public int frame;

	public string str;

	public int color;

	public infoShow(string str, int color, int align)
	{
		this.str = str;
		this.color = color;
		this.align = align;
	}

	public infoShow(FrameImage imgIcon, int frame, string str, int color, int align)
	{
		this.type = 1;
		this.imgIcon = imgIcon;
		this.frame = frame;
		this.str = str;
		this.color = color;
		this.align = align;
	}

	public void paintTypeIcon(mGraphics g, int x, int y)
	{
		AvMain.paintIconString(g, str, AvMain.setTextColor(color, 0), imgIcon, 1, frame, x, y, align, 2, null);
	}

	/// <summary>
	/// Callers pass x as the left edge plus 2 (align 0, 2) or the right edge (align 1), and w as
	/// the pane width; a centred line is centred in the pane. Lines are already split to the pane
	/// width when added (MainItem.addInfo), since the painters step one text line per entry.
	/// </summary>
	public void paintTypeStr(mGraphics g, int x, int y, int w)
	{
		if (align == 2)
		{
			x = x - 2 + w / 2;
		}
		AvMain.setTextColor(color, 0).drawString(g, str, x, y, align);
	}
}
