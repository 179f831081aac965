public class ChatDetail
{
	public static void chatClanPaint(mGraphics g, mVector vec, int x, int y, int w, int yStart, int yEnd)
	{
	}

	public static int getH(int size, mVector vec)
	{
		return 0;
	}
}
