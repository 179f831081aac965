public class mGraphics
{
	public void drawImage(mImage img, int x, int y, int anchor)
	{
	}

	public void drawLine(int x1, int y1, int x2, int y2)
	{
	}

	public void drawRect(int x, int y, int w, int h)
	{
	}

	public void drawRegion(mImage img, int xSrc, int ySrc, int wSrc, int hSrc, int transform, int xDest, int yDest, int anchor)
	{
	}

	public void drawRegion(mImage img, int xSrc, int ySrc, int wSrc, int hSrc, int transform, float xDest, float yDest, int anchor)
	{
	}

	public void fillRect(int x, int y, int w, int h)
	{
	}

	public const int HCENTER = 1;

	public const int LEFT = 4;

	public void setClip(int x, int y, int w, int h)
	{
	}

	public void setColor(int rgb)
	{
	}

	public const int TOP = 16;

	public void translate(int dx, int dy)
	{
	}

	public const int VCENTER = 2;
}
