public class Image
{
	public int getHeight()
	{
		return 0;
	}
}
