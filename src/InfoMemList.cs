/// <summary>
/// One row of the battlefield scoreboard (InfoPhuBan.vecInfo).
/// </summary>
public class InfoMemList
{
	public int rank;

	public string name = string.Empty;

	public int chientruong_point;

	public int color_name;

	public bool isMe;
}
