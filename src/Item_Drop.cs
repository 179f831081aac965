public class Item_Drop
{
	public bool isPick;

	public bool isRemove;

	public MainObject obj_focus;

	public void paint(mGraphics g)
	{
	}

	public void setxy(int x, int y)
	{
	}

	public void update()
	{
	}

	public int vx;

	public int vy;
}
