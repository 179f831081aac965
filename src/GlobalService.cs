public class GlobalService
{
	public void activeOverpower()
	{
	}

	public void changeTypePk(sbyte type)
	{
	}

	public static GlobalService gI()
	{
		return null;
	}

	public void phubangInfo(int type, int subType)
	{
	}

	public void request_infoDie()
	{
	}

	public void respawn_Player(int type)
	{
	}
}
