/// <summary>
/// The running instance (PaintInfoGameScreen.phuban_Info). type_PB 1 and 2 show the team score
/// bar (2 also the lives and the scoreboard), 3 the time bar. timeStart is in GameCanvas.timeNow
/// time, timeSecond the instance's length in seconds and maxtimeSecond the time bar's full scale.
/// </summary>
public class InfoPhuBan
{
	public int type_PB;

	public string nameTeam1 = string.Empty;

	public string nameTeam2 = string.Empty;

	public int color_1;

	public int color_2;

	public int pointTeam1;

	public int pointTeam2;

	public int maxPoint;

	public int lifeTeam1;

	public int lifeTeam2;

	public int maxLife;

	public long timeStart;

	public int timeSecond;

	public int maxtimeSecond;

	// The seconds left, which the time bar's front layer shows.
	public int timepaintSecond;

	public mVector vecInfo = new mVector("InfoPhuBan vecInfo");

	public void updateSecond()
	{
		timepaintSecond = timeSecond - (int)((GameCanvas.timeNow - timeStart) / 1000);
		if (timepaintSecond < 0)
		{
			timepaintSecond = 0;
		}
	}
}
