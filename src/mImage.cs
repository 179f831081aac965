/*
 * Wraps a texture from Resources in an Image; a missing file gives an mImage whose image is null,
 * which drawImage skips but getWidth and getHeight would dereference.
 */
using UnityEngine;

public class mImage
{
	public Image image;

	/// <summary>
	/// "/interface/x.png" loads res/interface/x.png through Resources.Load("interface/x"). A missing
	/// file leaves image null.
	/// </summary>
	public static mImage createImage(string path)
	{
		mImage img = new mImage();
		// The path needs one leading character and a four-character extension to cut off.
		Texture2D tex = (Texture2D)Resources.Load(path.Substring(1, path.Length - 5));
		if (tex != null)
		{
			img.image = new Image();
			img.image.texture = tex;
		}
		return img;
	}

	public int getWidth()
	{
		return image.getWidth();
	}

	public int getHeight()
	{
		return image.getHeight();
	}

	public static int getImageWidth(Image image)
	{
		return image.getWidth();
	}

	public static int getImageHeight(Image image)
	{
		return image.getHeight();
	}
}
