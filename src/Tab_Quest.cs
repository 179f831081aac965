/// <summary>
/// The quests the server sent (vecQuest), one row each in the panel from rowStart (moved to keep
/// the selected row in view); up and down select, a tap selects a row, and the selected quest's
/// text and rewards show through ShowInfo_Quest.
/// </summary>
public class Tab_Quest : MainTab
{
	public static mVector vecQuest = new mVector("vecQuest");

	public MainQuest questCur;

	public int rowStart;

	public Tab_Quest(string name, sbyte indexIconTab)
	{
		this.nameTab = name;
		this.typeTab = TAB_QUEST;
		this.indexIconTab = indexIconTab;
	}

	public static int getRowH()
	{
		return GameCanvas.hText + 4;
	}

	/// <summary>Rows that fit in the panel.</summary>
	public static int getNumRow()
	{
		return (hPaintInTab - 2) / getRowH();
	}

	public override void beginFocus()
	{
		base.beginFocus();
		rowStart = 0;
		setSelect(0);
	}

	public void setSelect(int id)
	{
		mainSelect = id;
		if (id < rowStart)
		{
			rowStart = id;
		}
		else if (id >= rowStart + getNumRow())
		{
			rowStart = id - getNumRow() + 1;
		}
		questCur = (MainQuest)vecQuest.elementAt(id);
		resetShowInfo();
		if (questCur != null)
		{
			setListTabInfo(getHQuest(), 0);
		}
	}

	/// <summary>
	/// Height MainTab.paintInfo gives the quest: text, 5 px, rewards, then the "can receive"
	/// line, 5 px and the items that may be received.
	/// </summary>
	public int getHQuest()
	{
		int h = questCur.contentPaint.Length * GameCanvas.hText + 5 + questCur.gethVecItem(wInfo, false);
		if (questCur.vecMaybeItem.size() > 0)
		{
			h += GameCanvas.hText + 5 + questCur.gethVecItem(wInfo, true);
		}
		return h;
	}

	public override void paint(mGraphics g)
	{
		for (int i = 0; i < getNumRow() && rowStart + i < vecQuest.size(); i++)
		{
			int y = yPaintInTab + 2 + i * getRowH();
			MainQuest q = (MainQuest)vecQuest.elementAt(rowStart + i);
			AvMain.paintRect_Item(g, xPaintInTab + 2, y, wPaintInTab - 4, getRowH() - 1, 0, rowStart + i == mainSelect, 0);
			AvMain.setTextColor((q.typeMainSub == 1) ? COLOR_YELLOW : COLOR_WHITE, 0).drawString(g, q.name, xPaintInTab + 6, y + 2, 0);
		}
		ShowInfo_Quest(g, questCur, xInfo, yInfo);
		base.paint(g);
	}

	public override void update()
	{
		base.update();
		if (questCur != null)
		{
			update_cmy_Info(getHQuest(), hInfo - 2);
		}
		updateShowInfo();
	}

	public override void updatekey()
	{
		if (GameCanvas.keyMove(1))
		{
			if (mainSelect > 0)
			{
				setSelect(mainSelect - 1);
			}
			GameCanvas.clearKeyMove(1);
		}
		else if (GameCanvas.keyMove(3))
		{
			if (mainSelect < vecQuest.size() - 1)
			{
				setSelect(mainSelect + 1);
			}
			GameCanvas.clearKeyMove(3);
		}
		base.updatekey();
	}

	public override void updatePointer()
	{
		base.updatePointer();
		for (int i = 0; i < getNumRow() && rowStart + i < vecQuest.size(); i++)
		{
			if (GameCanvas.isPointSelect(xPaintInTab, yPaintInTab + 2 + i * getRowH(), wPaintInTab, getRowH(), 0))
			{
				setSelect(rowStart + i);
			}
		}
	}

	public override void setPosInfo()
	{
		setPosInfo(xPaintInTab + wPaintInTab / 2, yPaintInTab + 2 + (mainSelect - rowStart) * getRowH());
	}
}
