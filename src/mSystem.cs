public class mSystem
{
	public static long currentTimeMillis()
	{
		return 0;
	}

	public static int[][] new_M_Int(int a, int b)
	{
		return null;
	}

	public static void printlnErr(string s)
	{
	}
}
