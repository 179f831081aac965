/// <summary>
/// The current map (GameCanvas.loadmap, which is also player.mapLoad).
/// </summary>
public class LoadMap
{
	// typeMap values.
	public const sbyte MAP_NORMAL = 0;
	public const sbyte MAP_BOSS = 1;
	public const sbyte MAP_THACHDAU = 2;
	public const sbyte MAP_PHUBANG = 3;

	public int idMap;

	// The zone number; negative when unknown.
	public int idZone = -1;

	public string nameMap = string.Empty;

	// The map size in pixels.
	public int maxWMap;

	public int maxHMap;

	public sbyte typeMap;

	public bool mapBoss()
	{
		return typeMap == MAP_BOSS;
	}

	public bool mapThachDau()
	{
		return typeMap == MAP_THACHDAU;
	}

	public bool mapPhuBang()
	{
		return typeMap == MAP_PHUBANG;
	}
}
