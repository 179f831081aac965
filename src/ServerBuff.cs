public class ServerBuff
{
	public static void paint(mGraphics g, int x, int y)
	{
	}
}
