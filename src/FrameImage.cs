/// <summary>
/// A sprite sheet of equal frames stacked vertically.
/// </summary>
public class FrameImage
{
	public mImage imgFrame;

	public int frameWidth;

	public int frameHeight;

	public int nFrame;

	/// <summary>
	/// Sheet #id is res/interface/frame/id.png; its frames are square, as wide as the sheet.
	/// </summary>
	public FrameImage(int id)
	{
		imgFrame = mImage.createImage("/interface/frame/" + id + ".png");
		frameWidth = imgFrame.getWidth();
		frameHeight = frameWidth;
		nFrame = imgFrame.getHeight() / frameHeight;
	}

	public FrameImage(mImage img, int frameWidth, int frameHeight)
	{
		imgFrame = img;
		this.frameWidth = frameWidth;
		this.frameHeight = frameHeight;
		nFrame = img.getHeight() / frameHeight;
	}

	public void drawFrame(int idx, int x, int y, int trans, int anchor, mGraphics g)
	{
		g.drawRegion(imgFrame, 0, idx * frameHeight, frameWidth, frameHeight, trans, x, y, anchor);
	}

	public void drawFrame(int idx, int x, int y, int trans, mGraphics g)
	{
		drawFrame(idx, x, y, trans, 0, g);
	}
}
