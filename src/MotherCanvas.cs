/// <summary>
/// Five static int fields, each 0 until set; no code here computes them.
/// </summary>
public class MotherCanvas
{
	public static int h;

	public static int hh;

	public static int hw;

	public static int w;

	public static int w4;
}
