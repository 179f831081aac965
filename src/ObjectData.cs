using System.Collections;

public class ObjectData
{
	public static MainImage getImageAll(int type, int id, Hashtable hash)
	{
		return null;
	}

	public static MainImage getImagePath(int type, string path, string name, Hashtable hash)
	{
		return null;
	}

	public static Hashtable hashImagePath;

	public static Hashtable hashImagePotion;
}
