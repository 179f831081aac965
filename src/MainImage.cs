/// <summary>
/// Holds one image with usage bookkeeping. Building it with an image sets count from -1 to 0, and
/// timeUse records when the object was made.
/// </summary>
public class MainImage
{
	public MainImage()
	{
	}

	public MainImage(mImage im)
	{
		this.img = im;
		this.count = 0L;
	}

	public mImage img;

	public int timeImageNull;

	public int idImage;

	public long timerequest;

	public long count = -1L;

	public long timeUse = mSystem.currentTimeMillis();
}
