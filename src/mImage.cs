public class mImage
{
	public static mImage createImage(string path)
	{
		return null;
	}

	public int getHeight()
	{
		return 0;
	}

	public static int getImageHeight(Image image)
	{
		return 0;
	}

	public static int getImageWidth(Image image)
	{
		return 0;
	}

	public int getWidth()
	{
		return 0;
	}

	public Image image;
}
