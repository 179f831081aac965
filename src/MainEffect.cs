public class MainEffect
{
	public bool isRemove;

	public int levelPaint;

	public virtual void paint(mGraphics g)
	{
	}

	public virtual void update()
	{
	}
}
