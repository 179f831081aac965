using System;
using UnityEngine;

/// <summary>
/// A named font: its name, colour and size go to the engine's GUIStyle, which also measures text.
/// </summary>
public class mFont
{
	public const int LEFT = 0;

	public const int RIGHT = 1;

	public const int CENTER = 2;

	public static mFont num_skill_white = new mFont("num_skill_white", 0xFFFFFF, 8);

	public static mFont pixel_black = new mFont("pixel_black", 0x000000, 8);

	public static mFont pixel_blue = new mFont("pixel_blue", 0x5BA2FF, 8);

	public static mFont pixel_brown = new mFont("pixel_brown", 0x8B4513, 8);

	public static mFont pixel_green = new mFont("pixel_green", 0x5EC800, 8);

	public static mFont pixel_orange = new mFont("pixel_orange", 0xFF9900, 8);

	public static mFont pixel_purple = new mFont("pixel_purple", 0xC774FF, 8);

	public static mFont pixel_red = new mFont("pixel_red", 0xFF3333, 8);

	public static mFont pixel_white = new mFont("pixel_white", 0xFFFFFF, 8);

	public static mFont pixel_yellow = new mFont("pixel_yellow", 0xFFEE00, 8);

	public static mFont small_blue = new mFont("small_blue", 0x5BA2FF, 8);

	public static mFont small_green = new mFont("small_green", 0x5EC800, 8);

	public static mFont small_orange = new mFont("small_orange", 0xFF9900, 8);

	public static mFont small_red = new mFont("small_red", 0xFF3333, 8);

	public static mFont small_white = new mFont("small_white", 0xFFFFFF, 8);

	public static mFont small_yellow = new mFont("small_yellow", 0xFFEE00, 8);

	public static mFont tahoma_small_black = new mFont("tahoma_small_black", 0x000000, 9);

	public static mFont tahoma_small_blue = new mFont("tahoma_small_blue", 0x5BA2FF, 9);

	public static mFont tahoma_small_brown = new mFont("tahoma_small_brown", 0x8B4513, 9);

	public static mFont tahoma_small_green = new mFont("tahoma_small_green", 0x5EC800, 9);

	public static mFont tahoma_small_orange = new mFont("tahoma_small_orange", 0xFF9900, 9);

	public static mFont tahoma_small_purple = new mFont("tahoma_small_purple", 0xC774FF, 9);

	public static mFont tahoma_small_red = new mFont("tahoma_small_red", 0xFF3333, 9);

	public static mFont tahoma_small_white = new mFont("tahoma_small_white", 0xFFFFFF, 9);

	public static mFont tahoma_small_yellow = new mFont("tahoma_small_yellow", 0xFFEE00, 9);

	public static mFont tahoma_7b_black = new mFont("tahoma_7b_black", 0x000000, 10);

	public static mFont tahoma_7b_blue = new mFont("tahoma_7b_blue", 0x5BA2FF, 10);

	public static mFont tahoma_7b_brown = new mFont("tahoma_7b_brown", 0x8B4513, 10);

	public static mFont tahoma_7b_green = new mFont("tahoma_7b_green", 0x5EC800, 10);

	public static mFont tahoma_7b_orange = new mFont("tahoma_7b_orange", 0xFF9900, 10);

	public static mFont tahoma_7b_purple = new mFont("tahoma_7b_purple", 0xC774FF, 10);

	public static mFont tahoma_7b_red = new mFont("tahoma_7b_red", 0xFF3333, 10);

	public static mFont tahoma_7b_white = new mFont("tahoma_7b_white", 0xFFFFFF, 10);

	public static mFont tahoma_7b_yellow = new mFont("tahoma_7b_yellow", 0xFFEE00, 10);

	private GUIStyle style = new GUIStyle();

	public mFont(string name, int rgb, int size)
	{
		style.name = name;
		style.fontSize = size;
		style.normal.textColor = mGraphics.getColor(rgb);
	}

	public int getWidth(string str)
	{
		return (int)style.CalcSize(new GUIContent(str)).x;
	}

	public int getHeight()
	{
		return (int)style.CalcSize(new GUIContent("A")).y;
	}

	/// <summary>
	/// x is the left end, the right end or the centre of the text for align LEFT, RIGHT or CENTER;
	/// y is its top.
	/// </summary>
	public void drawString(mGraphics g, string str, int x, int y, int align)
	{
		if (align == RIGHT)
		{
			x -= getWidth(str);
		}
		else if (align == CENTER)
		{
			x -= getWidth(str) / 2;
		}
		g.drawText(str, x, y, style);
	}

	public void drawString_border(mGraphics g, string str, int x, int y, int align, mFont fBorder)
	{
		fBorder.drawString(g, str, x - 1, y, align);
		fBorder.drawString(g, str, x + 1, y, align);
		fBorder.drawString(g, str, x, y - 1, align);
		fBorder.drawString(g, str, x, y + 1, align);
		drawString(g, str, x, y, align);
	}

	/// <summary>
	/// One line in three fonts: str1 in this font, then str3 in f3, then str2 in f2 (the HUD passes
	/// "Lv.N", the mili part and the percent, and reads "Lv.N +p mili%").
	/// </summary>
	public void drawString_2_color(mGraphics g, string str1, mFont f2, string str2, mFont f3, string str3, int x, int y, int align)
	{
		int w1 = getWidth(str1);
		int w3 = f3.getWidth(str3);
		int w = w1 + w3 + f2.getWidth(str2);
		if (align == RIGHT)
		{
			x -= w;
		}
		else if (align == CENTER)
		{
			x -= w / 2;
		}
		drawString(g, str1, x, y, LEFT);
		f3.drawString(g, str3, x + w1, y, LEFT);
		f2.drawString(g, str2, x + w1 + w3, y, LEFT);
	}

	/// <summary>
	/// Word-wraps str into lines no wider than maxWidth (a single longer word keeps its own line);
	/// a "\n" in str also breaks the line.
	/// </summary>
	public string[] splitFontArray(string str, int maxWidth)
	{
		string text = string.Empty;
		string line = string.Empty;
		string[] words = str.Split(' ');
		for (int i = 0; i < words.Length; i++)
		{
			if (line.Length > 0 && getWidth(line + " " + words[i]) > maxWidth)
			{
				text = text + line + "\n";
				line = words[i];
			}
			else
			{
				line = (line.Length > 0) ? (line + " " + words[i]) : words[i];
			}
		}
		return (text + line).Split('\n');
	}

	public static string[] split(string str, string delimiter)
	{
		return str.Split(new string[] { delimiter }, StringSplitOptions.None);
	}
}
