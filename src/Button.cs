public class Button
{
	public Button(int x, int y, int frame, FrameImage imgIcon, FrameImage imgFocus, bool flag)
	{
	}

	public int h;

	public void paintBtn(mGraphics g)
	{
	}

	public void setCooldown(bool cooldown)
	{
	}

	public void setSelect(bool select)
	{
	}

	public void updatePointer()
	{
	}

	public int w;

	public int x;

	public int y;
}
