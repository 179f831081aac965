public class CatalogyMonster
{
	public mVector vecResist;
}
