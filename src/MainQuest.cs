/// <summary>
/// A quest as the quest tab shows it: the name in the list, the text pre-split to the info pane
/// width, the reward items and the items that may be received.
/// </summary>
public class MainQuest
{
	public string name;

	public int typeMainSub;

	public string[] contentPaint;

	public mVector vecItem = new mVector("vecItem quest");

	public mVector vecMaybeItem = new mVector("vecMaybeItem quest");

	/// <summary>
	/// typeMainSub: 1 main quest, 0 sub quest, 2 daily, 3 achievement.
	/// </summary>
	public MainQuest(string name, string content, int typeMainSub)
	{
		this.name = name;
		this.typeMainSub = typeMainSub;
		contentPaint = AvMain.setTextColor(0, 0).splitFontArray(content, MainTab.wInfo - 4);
	}

	/// <summary>
	/// Frame of AvMain.fraCorner for the quest kinds other than main: sub 0, daily 1, achievement 2.
	/// </summary>
	public int setColorIcon()
	{
		if (typeMainSub <= 0)
		{
			return 0;
		}
		return typeMainSub - 1;
	}

	/// <summary>
	/// Height of the reward block (isMaybe: of the maybe-received block) laid out in width w,
	/// plus the 5 px gap MainTab.paintInfo leaves after it; 0 when it is empty.
	/// </summary>
	public int gethVecItem(int w, bool isMaybe)
	{
		mVector vec = isMaybe ? vecMaybeItem : vecItem;
		if (vec.size() == 0)
		{
			return 0;
		}
		int nCol = getNumRow(w);
		return (vec.size() + nCol - 1) / nCol * (getwItem() + 2) + 5;
	}

	public int[][] setPosVecItem(int x, int y, int w)
	{
		return setPos(vecItem, x, y, w);
	}

	public int[][] setPosVecMaybeItem(int x, int y, int w)
	{
		return setPos(vecMaybeItem, x, y, w);
	}

	/// <summary>
	/// Slots of 2 px spacing from (x, y), as many to a row as fit in w.
	/// </summary>
	private int[][] setPos(mVector vec, int x, int y, int w)
	{
		int[][] pos = mSystem.new_M_Int(vec.size(), 2);
		int nCol = getNumRow(w);
		for (int i = 0; i < vec.size(); i++)
		{
			pos[i][0] = x + i % nCol * (getwItem() + 2);
			pos[i][1] = y + i / nCol * (getwItem() + 2);
		}
		return pos;
	}

	private static int getwItem()
	{
		return mImage.getImageWidth(AvMain.imgTab[4].image);
	}

	private static int getNumRow(int w)
	{
		int nCol = (w - 2) / (getwItem() + 2);
		if (nCol < 1)
		{
			nCol = 1;
		}
		return nCol;
	}
}
