/*
 * Java-style helpers: the clock in Unix milliseconds, a fully allocated jagged int matrix, and a
 * line to standard error.
 */
using System;

public class mSystem
{
	public static long currentTimeMillis()
	{
		return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}

	/// <summary>A jagged int[a][b] with every row allocated.</summary>
	public static int[][] new_M_Int(int a, int b)
	{
		int[][] m = new int[a][];
		for (int i = 0; i < a; i++)
		{
			m[i] = new int[b];
		}
		return m;
	}

	public static void printlnErr(string s)
	{
		Console.Error.WriteLine(s);
	}
}
