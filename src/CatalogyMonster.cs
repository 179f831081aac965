/// <summary>
/// A monster category; vecResist holds its resist icons (Point.frame).
/// </summary>
public class CatalogyMonster
{
	public mVector vecResist = new mVector("vecResist");
}
