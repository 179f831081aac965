/// <summary>
/// A plain record of public fields with an empty constructor, so numbers start at 0, flags at false
/// and strings and objects at null.
/// </summary>
public class Point
{
	public Point()
	{
	}

	public int color;

	public int dirThrow;

	public int f;

	public int frame;

	public int fRe;

	public int ftam;

	public string info;

	public bool isChange;

	public bool isRemove;

	public Item_Drop itemDrop;

	public string name;

	public MainObject objFocus;

	public sbyte type;

	public int vy;

	public int x;

	public int y;
}
