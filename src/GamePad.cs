public class GamePad
{
	public GamePad()
	{
	}

	public void paint(mGraphics g)
	{
	}

	public int R;

	public void update(int index)
	{
	}

	public int xC;

	public int yC;
}
