public class Effect_End : MainEffect
{
	public Effect_End(int type, int subType, int x, int y, int levelPaint, int dir)
	{
	}
}
