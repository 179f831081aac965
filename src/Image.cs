using UnityEngine;

/// <summary>
/// The engine texture behind an mImage.
/// </summary>
public class Image
{
	public Texture2D texture;

	public int getWidth()
	{
		return texture.width;
	}

	public int getHeight()
	{
		return texture.height;
	}
}
