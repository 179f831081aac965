/// <summary>
/// One chat message, as the chat lists hold them (PaintInfoGameScreen.vecChatWorld, Clan.vecChat):
/// "name: text" in colour id color (AvMain.setTextColor), wrapped to the HUD chat box width when
/// it is made and to another width (the chat tab's) when that is asked for. The statics measure
/// and paint such lists.
/// </summary>
public class ChatDetail
{
	public int color;

	public string text;

	public int wLines, wLinesOther;

	public string[] lines, linesOther;

	public ChatDetail(string name, string text, int color)
	{
		this.color = color;
		string s = name + ": " + text;
		this.text = s;
		int w = (GameScreen.infoGame == null) ? 0 : (GameScreen.infoGame.wKhungChat - 10);
		wLines = w;
		if (w > 0)
		{
			lines = AvMain.setTextColor(color, 0).splitFontArray(s, w);
		}
		else
		{
			lines = new string[1] { s };
		}
	}

	/// <summary>The message's lines wrapped to w px; the last other width's lines are kept.</summary>
	public string[] getLines(int w)
	{
		if (w == wLines)
		{
			return lines;
		}
		if (w != wLinesOther)
		{
			wLinesOther = w;
			linesOther = AvMain.setTextColor(color, 0).splitFontArray(text, w);
		}
		return linesOther;
	}

	public static int getHLine()
	{
		return mFont.pixel_white.getHeight() + 2;
	}

	/// <summary>Height in px of the first size messages of vec, at the HUD chat box width.</summary>
	public static int getH(int size, mVector vec)
	{
		return getH(size, vec, GameScreen.infoGame.wKhungChat - 10);
	}

	/// <summary>Height in px of the first size messages of vec, wrapped to w px.</summary>
	public static int getH(int size, mVector vec, int w)
	{
		int h = 0;
		for (int i = 0; i < size; i++)
		{
			ChatDetail c = (ChatDetail)vec.elementAt(i);
			if (c != null)
			{
				h += c.getLines(w).Length * getHLine();
			}
		}
		return h;
	}

	/// <summary>
	/// Paints the messages from y down, at x (w wide); only the lines within yStart..yEnd (the
	/// visible window in the same translated coordinates) are drawn.
	/// </summary>
	public static void chatClanPaint(mGraphics g, mVector vec, int x, int y, int w, int yStart, int yEnd)
	{
		int hLine = getHLine();
		for (int i = 0; i < vec.size(); i++)
		{
			ChatDetail c = (ChatDetail)vec.elementAt(i);
			if (c == null)
			{
				continue;
			}
			mFont f = AvMain.setTextColor(c.color, 0);
			string[] lines = c.getLines(w);
			for (int j = 0; j < lines.Length; j++)
			{
				if (y + hLine > yStart && y < yEnd)
				{
					f.drawString(g, lines[j], x, y + 1, 0);
				}
				y += hLine;
			}
		}
	}
}
