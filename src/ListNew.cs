public class ListNew
{
	public ListNew()
	{
	}

	public ListNew(int x, int y, int w, int h, int a, int b, int c, bool flag)
	{
	}

	public int cmx;

	public int cmxLim;

	public void moveCamera()
	{
	}

	public void resetList()
	{
	}

	public void setMaxCamera(int lim)
	{
	}

	public void setToX(int to)
	{
	}

	public void updatePos(int x, int y, int w, int h)
	{
	}

	public void update_Pos_UP_DOWN()
	{
	}

	public int x;
}
