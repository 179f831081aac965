public class InfoMemList
{
	public int chientruong_point;

	public int color_name;

	public bool isMe;

	public string name;

	public int rank;
}
