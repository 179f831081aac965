/// <summary>
/// Base of the short effects a tab runs (MainTab.vecEff). update counts frames and marks the
/// effect removed when its time is up; subclasses draw it.
/// </summary>
public class MainEffect
{
	public bool isRemove;

	public int levelPaint;

	public int x;

	public int y;

	public int f;

	public int fMax = 6;

	public virtual void paint(mGraphics g)
	{
	}

	public virtual void update()
	{
		f++;
		if (f >= fMax)
		{
			isRemove = true;
		}
	}
}
