public class ScrollNew
{
	public ScrollNew()
	{
	}

	public void paint(mGraphics g)
	{
	}

	public void setInfo(int x, int y, int h, int color)
	{
	}

	public void setYScrool(int cmy, int cmyLim)
	{
	}
}
