/*
 * Draws J2ME-style primitives, images and text through Unity's immediate GUI, keeping a running
 * translation and an optional clip. With a clip set, each call opens a GUI group on the clip
 * rectangle, draws relative to its corner and closes the group, so nothing spills outside it or
 * into the next call. Image regions are anchored, mirrored through their texture coordinates and
 * turned about their centre by a temporary change to GUI.matrix.
 */
using System;
using UnityEngine;

/// <summary>
/// J2ME-style graphics drawn through the engine's GUI. translate accumulates; setClip replaces the
/// clip (given in translated coordinates, it then stays fixed on screen); reset() puts translation
/// back to 0,0 and removes the clip (GameCanvas.resetTrans calls it).
/// </summary>
public class mGraphics
{
	/// <summary>
	/// Anchor bits; LEFT and TOP move nothing, so anchor 0 also means top-left.
	/// </summary>
	public const int HCENTER = 1;

	public const int VCENTER = 2;

	public const int LEFT = 4;

	public const int RIGHT = 8;

	public const int TOP = 16;

	public const int BOTTOM = 32;

	// J2ME Sprite transforms 0-7: mirrored or not, then turned clockwise by this many degrees.
	private static int[] rotTrans = new int[] { 0, 180, 0, 180, 270, 90, 270, 90 };

	/// <summary>
	/// Read with rotTrans at the same index: transform 1 is mirrored and turned 180, which flips
	/// the region upside down.
	/// </summary>
	private static bool[] mirrorTrans = new bool[] { false, true, true, false, true, false, false, true };

	public int translateX;

	public int translateY;

	public bool isClip;

	public int clipX;

	public int clipY;

	public int clipW;

	public int clipH;

	private Color color = Color.white;

	public void reset()
	{
		translateX = 0;
		translateY = 0;
		isClip = false;
	}

	public void translate(int dx, int dy)
	{
		translateX += dx;
		translateY += dy;
	}

	public void setClip(int x, int y, int w, int h)
	{
		// The clip takes the translation current at this call: translate(10, 20) then setClip(0,
		// 0, 50, 50) clips to 10, 20, 50, 50, and later translations don't move it.
		clipX = x + translateX;
		clipY = y + translateY;
		clipW = w;
		clipH = h;
		isClip = true;
	}

	public void setColor(int rgb)
	{
		color = getColor(rgb);
	}

	/// <summary>The engine's colour of a 0xRRGGBB value.</summary>
	public static Color getColor(int rgb)
	{
		// For example 0xCD823A gives 205/255, 130/255 and 58/255, with alpha 1.
		return new Color((rgb >> 16 & 0xFF) / 255f, (rgb >> 8 & 0xFF) / 255f, (rgb & 0xFF) / 255f);
	}

	public void fillRect(int x, int y, int w, int h)
	{
		beginClip();
		GUI.color = color;
		GUI.DrawTexture(new Rect(x + translateX - (isClip ? clipX : 0), y + translateY - (isClip ? clipY : 0), w, h), Texture2D.whiteTexture);
		GUI.color = Color.white;
		endClip();
	}

	public void drawRect(int x, int y, int w, int h)
	{
		fillRect(x, y, w, 1);
		// The bottom and right edges sit at y + h and x + w, so the outline covers w + 1 by h + 1
		// pixels.
		fillRect(x, y + h, w + 1, 1);
		fillRect(x, y, 1, h);
		fillRect(x + w, y, 1, h);
	}

	public void drawLine(int x1, int y1, int x2, int y2)
	{
		int n = Math.Max(Math.Abs(x2 - x1), Math.Abs(y2 - y1));
		if (x1 == x2 || y1 == y2)
		{
			fillRect(Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x2 - x1) + 1, Math.Abs(y2 - y1) + 1);
			return;
		}
		for (int i = 0; i <= n; i++)
		{
			// Steps along the longer span: (0, 0) to (4, 2) gives n = 4 and points at y 0, 0, 1,
			// 1, 2 by integer division.
			fillRect(x1 + (x2 - x1) * i / n, y1 + (y2 - y1) * i / n, 1, 1);
		}
	}

	public void drawImage(mImage img, int x, int y, int anchor)
	{
		if (img != null && img.image != null)
		{
			drawRegion(img, 0, 0, img.getWidth(), img.getHeight(), 0, x, y, anchor);
		}
	}

	public void drawRegion(mImage img, int xSrc, int ySrc, int wSrc, int hSrc, int transform, int xDest, int yDest, int anchor)
	{
		drawRegion(img, xSrc, ySrc, wSrc, hSrc, transform, (float)xDest, (float)yDest, anchor);
	}

	public void drawRegion(mImage img, int xSrc, int ySrc, int wSrc, int hSrc, int transform, float xDest, float yDest, int anchor)
	{
		if (img == null || img.image == null)
		{
			return;
		}
		// Transforms 4-7 turn the region a quarter, so it lands with width and height swapped.
		int w = (transform < 4) ? wSrc : hSrc;
		int h = (transform < 4) ? hSrc : wSrc;
		if ((anchor & HCENTER) != 0)
		{
			// w / 2 is an integer half, so a 21-wide image moves 10 left.
			xDest -= w / 2;
		}
		else if ((anchor & RIGHT) != 0)
		{
			xDest -= w;
		}
		if ((anchor & VCENTER) != 0)
		{
			yDest -= h / 2;
		}
		else if ((anchor & BOTTOM) != 0)
		{
			yDest -= h;
		}
		float cx = xDest + translateX - (isClip ? clipX : 0) + w / 2f;
		float cy = yDest + translateY - (isClip ? clipY : 0) + h / 2f;
		Texture2D tex = img.image.texture;
		// Texture coordinates run up from the bottom, so a region measured from the top is
		// flipped: ySrc 0 and hSrc 16 in a 64-high texture give uv.y 0.75.
		Rect uv = new Rect((float)xSrc / tex.width, 1f - (float)(ySrc + hSrc) / tex.height, (float)wSrc / tex.width, (float)hSrc / tex.height);
		if (mirrorTrans[transform])
		{
			uv = new Rect(uv.x + uv.width, uv.y, -uv.width, uv.height);
		}
		beginClip();
		Matrix4x4 m = GUI.matrix;
		if (rotTrans[transform] != 0)
		{
			GUIUtility.RotateAroundPivot(rotTrans[transform], new Vector2(cx, cy));
		}
		// The unrotated rectangle is wSrc by hSrc around the pivot; turned a quarter, it fills the
		// w by h box, as a 20×10 region with transform 5 covers 10×20.
		GUI.DrawTextureWithTexCoords(new Rect(cx - wSrc / 2f, cy - hSrc / 2f, wSrc, hSrc), tex, uv);
		GUI.matrix = m;
		endClip();
	}

	/// <summary>
	/// Text at (x, y) top-left, for mFont.
	/// </summary>
	public void drawText(string str, int x, int y, GUIStyle style)
	{
		Vector2 size = style.CalcSize(new GUIContent(str));
		beginClip();
		GUI.Label(new Rect(x + translateX - (isClip ? clipX : 0), y + translateY - (isClip ? clipY : 0), size.x, size.y), str, style);
		endClip();
	}

	private void beginClip()
	{
		if (isClip)
		{
			GUI.BeginGroup(new Rect(clipX, clipY, clipW, clipH));
		}
	}

	private void endClip()
	{
		if (isClip)
		{
			GUI.EndGroup();
		}
	}
}
