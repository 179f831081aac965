/// <summary>
/// One-shot effect that ends by itself after fMax frames. Type 146 is the tap marker: a ring that
/// grows 2 px a frame around (x, y).
/// </summary>
public class Effect_End : MainEffect
{
	public const int EFF_TAP = 146;

	public Effect_End(int type, int subType, int x, int y, int levelPaint, int dir)
	{
		this.x = x;
		this.y = y;
		this.levelPaint = levelPaint;
	}

	public override void paint(mGraphics g)
	{
		int r = 2 + f * 2;
		g.setColor(AvMain.color_white);
		g.drawRect(x - r, y - r, 2 * r, 2 * r);
	}
}
