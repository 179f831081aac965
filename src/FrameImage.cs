public class FrameImage
{
	public FrameImage(int id)
	{
	}

	public FrameImage(mImage img, int frameWidth, int frameHeight)
	{
	}

	public void drawFrame(int idx, int x, int y, int trans, int anchor, mGraphics g)
	{
	}

	public void drawFrame(int idx, int x, int y, int trans, mGraphics g)
	{
	}

	public int frameHeight;

	public int frameWidth;

	public mImage imgFrame;

	public int nFrame;
}
