/// <summary>
/// A grid of items in MainTab's layout: the player's inventory (vecInven, filled by the server)
/// or a shop's items. Arrows move the selection inside the grid (left on the first column and
/// right on the last are left to the tab screen), a tap selects a cell, and the selected item's
/// info shows through ShowInfo. Rows scroll to keep the selection in view.
/// </summary>
public class Tab_Inventory : MainTab
{
	public static mVector vecInven = new mVector("vecInven");

	public mVector vecItem;

	public mVector vecCmd = new mVector("vecCmd inven");

	public MainItem itemCur;

	public int rowStart;

	public Tab_Inventory(string name, sbyte typeTab, sbyte indexIconTab, mVector vecItem)
	{
		this.nameTab = name;
		this.typeTab = typeTab;
		this.indexIconTab = indexIconTab;
		this.vecItem = vecItem;
		if (!isPaint_Tab_InfoItem)
		{
			vecCmd.addElement(cmdMenu);
		}
		setPosCmd(vecCmd);
	}

	/// <summary>
	/// 0 the player's bag, 1 the clan chest (the money box then shows the clan's funds). The type
	/// is kept on the screen the inventory is shown in.
	/// </summary>
	public void setTypeInven(int type)
	{
		GameCanvas.tabAllScr.typeInven = type;
	}

	/// <summary>
	/// On touch the commands are buttons under the grid; on keys the first is the centre soft
	/// key. The right soft key stays the close command. The only command is select, which shows
	/// the floating info box of small screens at once.
	/// </summary>
	public override void setPosCmd(mVector vec)
	{
		base.setPosCmd(vec);
		for (int i = 0; i < vec.size(); i++)
		{
			iCommand cmd = (iCommand)vec.elementAt(i);
			if (GameCanvas.isTouch)
			{
				MainTab.setPosCMD(xPaintInTab, yTab + 2, wPaintInTab, hTab, wInfo, cmd, i, 0, vec.size());
			}
			else if (i == 0)
			{
				center = cmd;
			}
		}
		if (!GameCanvas.isTouch)
		{
			right = MainTab.cmdClose;
		}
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
		int row = id / numwItemBox;
		if (row < rowStart)
		{
			rowStart = row;
		}
		else if (row >= rowStart + numhItemBox)
		{
			rowStart = row - numhItemBox + 1;
		}
		itemCur = (MainItem)vecItem.elementAt(id);
		resetShowInfo();
		if (itemCur != null)
		{
			setListTabInfo(itemCur.hItemInfo, 1);
		}
	}

	/// <summary>
	/// Cells: at least the rows the grid shows, more when the items need them.
	/// </summary>
	public int getMaxCell()
	{
		int rows = (vecItem.size() + numwItemBox - 1) / numwItemBox;
		if (rows < numhItemBox)
		{
			rows = numhItemBox;
		}
		return rows * numwItemBox;
	}

	public static int getCellX(int col)
	{
		return xPaintInTab + w2Box + col * (wItemCur + w2Box);
	}

	public static int getCellY(int row)
	{
		return yPaintInTab + w2Box + row * (wItemCur + w2Box);
	}

	public override void paint(mGraphics g)
	{
		for (int i = 0; i < numhItemBox; i++)
		{
			for (int j = 0; j < numwItemBox; j++)
			{
				MainItem it = (MainItem)vecItem.elementAt((rowStart + i) * numwItemBox + j);
				if (it != null)
				{
					it.paint(g, getCellX(j), getCellY(i), wItemCur, true, true);
				}
				g.drawImage(AvMain.imgTab[4], getCellX(j), getCellY(i), 0);
			}
		}
		int xS = getCellX(mainSelect % numwItemBox);
		int yS = getCellY(mainSelect / numwItemBox - rowStart);
		g.drawImage(AvMain.imgFocus_rec, xS, yS, 0);
		paintSelect_sword(g, mainSelect, xS, yS, yPaintInTab, hPaintInTab, wItemCur, 0);
		if (GameCanvas.isTouch)
		{
			for (int k = 0; k < vecCmd.size(); k++)
			{
				iCommand cmd = (iCommand)vecCmd.elementAt(k);
				cmd.paint(g, cmd.xCmd, cmd.yCmd);
			}
		}
		ShowInfo(g, itemCur, null, xInfo, yInfo, 0);
		paintEff(g, 1);
		base.paint(g);
	}

	public override void update()
	{
		base.update();
		if (itemCur != null)
		{
			update_cmx_Info(itemCur);
			update_cmy_Info(itemCur.hItemInfo, hInfo - GameCanvas.hText - 5);
		}
		updateShowInfo();
	}

	public override void updatekey()
	{
		int col = mainSelect % numwItemBox;
		if (GameCanvas.keyMove(2))
		{
			if (col > 0)
			{
				setSelect(mainSelect - 1);
				GameCanvas.clearKeyMove(2);
			}
		}
		else if (GameCanvas.keyMove(0))
		{
			if (col < numwItemBox - 1)
			{
				setSelect(mainSelect + 1);
				GameCanvas.clearKeyMove(0);
			}
		}
		else if (GameCanvas.keyMove(1))
		{
			if (mainSelect >= numwItemBox)
			{
				setSelect(mainSelect - numwItemBox);
			}
			GameCanvas.clearKeyMove(1);
		}
		else if (GameCanvas.keyMove(3))
		{
			if (mainSelect + numwItemBox < getMaxCell())
			{
				setSelect(mainSelect + numwItemBox);
			}
			GameCanvas.clearKeyMove(3);
		}
		base.updatekey();
	}

	public override void updatePointer()
	{
		base.updatePointer();
		for (int k = 0; k < vecCmd.size(); k++)
		{
			((iCommand)vecCmd.elementAt(k)).updatePointer();
		}
		for (int i = 0; i < numhItemBox; i++)
		{
			for (int j = 0; j < numwItemBox; j++)
			{
				if (GameCanvas.isPointSelect(getCellX(j), getCellY(i), wItemCur, wItemCur, 0))
				{
					setSelect((rowStart + i) * numwItemBox + j);
					createEff(Effect_End.EFF_TAP, 0, GameCanvas.px[0], GameCanvas.py[0], 1, 0);
				}
			}
		}
	}

	/// <summary>
	/// The floating info box (small screens) opens beside the selected cell.
	/// </summary>
	public override void setPosInfo()
	{
		setPosInfo(getCellX(mainSelect % numwItemBox) + wItemCur + 2, getCellY(mainSelect / numwItemBox - rowStart));
	}

	/// <summary>
	/// Command 1 (select) shows the info box at once instead of after MainTab.limitTimeShow.
	/// </summary>
	public override void commandPointer(int index, int subIndex)
	{
		if (index == 1 && !isShowInfo)
		{
			isShowInfo = true;
			setPosInfo();
		}
		base.commandPointer(index, subIndex);
	}
}
