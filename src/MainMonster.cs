using System.Collections;

public class MainMonster
{
	// The monster categories the server has sent, by category id.
	public static Hashtable hashCatalogy = new Hashtable();

	static CatalogyMonster catalogyNull = new CatalogyMonster();

	public static void addCatalogyMonster(int idCat, CatalogyMonster cat)
	{
		hashCatalogy[idCat] = cat;
	}

	/// <summary>
	/// An unknown category is an empty one.
	/// </summary>
	public static CatalogyMonster getCatalogyMonster(int idCat)
	{
		CatalogyMonster cat = (CatalogyMonster)hashCatalogy[idCat];
		if (cat == null)
		{
			return catalogyNull;
		}
		return cat;
	}
}
