/// <summary>A list's scroll bar: a 2 px track of height h from y whose right edge is x, and a thumb where cmy sits in 0..cmyLim.</summary>
public class ScrollNew
{
	public int x;

	public int y;

	public int h;

	public int color;

	public int cmy;

	public int cmyLim;

	public void setInfo(int x, int y, int h, int color)
	{
		this.x = x;
		this.y = y;
		this.h = h;
		this.color = color;
	}

	public void setYScrool(int cmy, int cmyLim)
	{
		this.cmy = cmy;
		this.cmyLim = cmyLim;
	}

	public void paint(mGraphics g)
	{
		g.setColor(AvMain.color_black);
		g.fillRect(x - 2, y, 2, h);
		// The thumb is as much of the track as the view is of the content, at least 10 px.
		int hThumb = h * h / (h + cmyLim);
		if (hThumb < 10)
		{
			hThumb = 10;
		}
		int yThumb = y;
		if (cmyLim > 0)
		{
			yThumb = y + (h - hThumb) * cmy / cmyLim;
		}
		g.setColor(color);
		g.fillRect(x - 2, yThumb, 2, hThumb);
	}
}
