public class CRes
{
	public static int abs(int a)
	{
		return 0;
	}

	public static string getTimeCountDown(long timeStart, int seconds, bool flag)
	{
		return null;
	}

	public static int random(int a, int b)
	{
		return 0;
	}

	public static int random(int n)
	{
		return 0;
	}
}
