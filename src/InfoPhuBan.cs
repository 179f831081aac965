public class InfoPhuBan
{
	public int color_1;

	public int color_2;

	public int lifeTeam1;

	public int lifeTeam2;

	public int maxLife;

	public int maxPoint;

	public int maxtimeSecond;

	public string nameTeam1;

	public string nameTeam2;

	public int pointTeam1;

	public int pointTeam2;

	public int timepaintSecond;

	public int timeSecond;

	public long timeStart;

	public int type_PB;

	public void updateSecond()
	{
	}

	public mVector vecInfo;
}
