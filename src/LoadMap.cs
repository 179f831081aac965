public class LoadMap
{
	public int idZone;

	public bool mapBoss()
	{
		return false;
	}

	public bool mapPhuBang()
	{
		return false;
	}

	public bool mapThachDau()
	{
		return false;
	}

	public int maxHMap;

	public int maxWMap;

	public string nameMap;
}
