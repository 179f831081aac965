public class infoShow
{
	public int align;

	public FrameImage imgIcon;

	public void paintTypeIcon(mGraphics g, int x, int y)
	{
	}

	public void paintTypeStr(mGraphics g, int x, int y, int w)
	{
	}

	public int type;
}
