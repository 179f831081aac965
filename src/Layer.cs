/// <summary>
/// Layer has only an empty constructor, update, paint and keyPress, which do nothing.
/// </summary>
public class Layer
{
	public Layer()
	{
	}

	public void update()
	{
	}

	public void paint(mGraphics g, int x, int y)
	{
	}

	public void keyPress(int keyCode)
	{
	}
}
