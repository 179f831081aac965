using System;

public class CRes
{
	private static Random rd = new Random();

	public static int abs(int a)
	{
		return (a < 0) ? (-a) : a;
	}

	/// <summary>
	/// What is left of a timer of `seconds` started at timeStart (ms, as GameCanvas.timeNow), as
	/// "m:ss"; isMinuteOnly false adds the hours ("h:mm:ss") once an hour or more is left.
	/// </summary>
	public static string getTimeCountDown(long timeStart, int seconds, bool isMinuteOnly)
	{
		long left = seconds - (GameCanvas.timeNow - timeStart) / 1000;
		if (left < 0)
		{
			left = 0;
		}
		long s = left % 60;
		long m = left / 60;
		string ss = ((s < 10) ? "0" : "") + s;
		if (isMinuteOnly || m < 60)
		{
			return m + ":" + ss;
		}
		return m / 60 + ":" + ((m % 60 < 10) ? "0" : "") + m % 60 + ":" + ss;
	}

	/// <summary>a .. b-1</summary>
	public static int random(int a, int b)
	{
		return a + random(b - a);
	}

	/// <summary>0 .. n-1</summary>
	public static int random(int n)
	{
		return rd.Next(n);
	}
}
