using System.Collections;

/// <summary>
/// Image caches: each image is loaded once and kept in the given table.
/// </summary>
public class ObjectData
{
	public static Hashtable hashImagePath = new Hashtable();

	public static Hashtable hashImagePotion = new Hashtable();

	/// <summary>
	/// Image #id of kind type: res/image/type/id.png.
	/// </summary>
	public static MainImage getImageAll(int type, int id, Hashtable hash)
	{
		return getImagePath(type, "/image/" + type + "/", id + string.Empty, hash);
	}

	/// <summary>
	/// The image path + name + ".png" (e.g. "/interface/" and "i_charlife").
	/// </summary>
	public static MainImage getImagePath(int type, string path, string name, Hashtable hash)
	{
		MainImage mainImage = (MainImage)hash[path + name];
		if (mainImage == null)
		{
			mainImage = new MainImage(mImage.createImage(path + name + ".png"));
			hash[path + name] = mainImage;
		}
		return mainImage;
	}
}
