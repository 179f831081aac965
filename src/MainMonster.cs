public class MainMonster
{
	public static CatalogyMonster getCatalogyMonster(int idCat)
	{
		return null;
	}
}
