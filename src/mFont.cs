public class mFont
{
	public const int CENTER = 2;

	public void drawString(mGraphics g, string str, int x, int y, int align)
	{
	}

	public void drawString_2_color(mGraphics g, string str1, mFont f2, string str2, mFont f3, string str3, int x, int y, int align)
	{
	}

	public void drawString_border(mGraphics g, string str, int x, int y, int align, mFont fBorder)
	{
	}

	public int getHeight()
	{
		return 0;
	}

	public int getWidth(string str)
	{
		return 0;
	}

	public const int LEFT = 0;

	public static mFont num_skill_white;

	public static mFont pixel_black;

	public static mFont pixel_blue;

	public static mFont pixel_brown;

	public static mFont pixel_green;

	public static mFont pixel_orange;

	public static mFont pixel_purple;

	public static mFont pixel_red;

	public static mFont pixel_white;

	public static mFont pixel_yellow;

	public const int RIGHT = 1;

	public static mFont small_blue;

	public static mFont small_green;

	public static mFont small_orange;

	public static mFont small_red;

	public static mFont small_white;

	public static mFont small_yellow;

	public static string[] split(string str, string delimiter)
	{
		return null;
	}

	public string[] splitFontArray(string str, int maxWidth)
	{
		return null;
	}

	public static mFont tahoma_7b_black;

	public static mFont tahoma_7b_blue;

	public static mFont tahoma_7b_brown;

	public static mFont tahoma_7b_green;

	public static mFont tahoma_7b_orange;

	public static mFont tahoma_7b_purple;

	public static mFont tahoma_7b_red;

	public static mFont tahoma_7b_white;

	public static mFont tahoma_7b_yellow;

	public static mFont tahoma_small_black;

	public static mFont tahoma_small_blue;

	public static mFont tahoma_small_brown;

	public static mFont tahoma_small_green;

	public static mFont tahoma_small_orange;

	public static mFont tahoma_small_purple;

	public static mFont tahoma_small_red;

	public static mFont tahoma_small_white;

	public static mFont tahoma_small_yellow;
}
