public class MainQuest
{
	public string[] contentPaint;

	public int gethVecItem(int w, bool flag)
	{
		return 0;
	}

	public int setColorIcon()
	{
		return 0;
	}

	public int[][] setPosVecItem(int x, int y, int w)
	{
		return null;
	}

	public int[][] setPosVecMaybeItem(int x, int y, int w)
	{
		return null;
	}

	public int typeMainSub;

	public mVector vecItem;

	public mVector vecMaybeItem;
}
