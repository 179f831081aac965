/// <summary>
/// Shows another character's equipment in a dialog. A slot grid sits on the left and an info panel
/// for the selected item on the right, with the character's HP and level, a close command and, when
/// the character has fashion items, a command that switches the grid between equipment and fashion.
/// Key moves, taps and the fashion command change idSelect and then call getItemCurNew, which finds
/// the item whose idPaintEquip equals idSelect and loads its info. update scrolls that item's name
/// sideways and its info text vertically, each pausing as set by resetInfoList. Slot screen
/// positions live in the static mposEquip, which each constructor rebuilds.
/// </summary>
public class MsgOtherCharInfo : MsgDialog
{
	/// <summary>
	/// Called whenever the selected item changes: returns the info list to its top and restarts
	/// both scroll timers. The null check matters because the constructor reaches this before it
	/// creates listInfo.
	/// </summary>
	public void resetShowInfo()
	{
		if (listInfo != null)
		{
			listInfo.cmx = 0;
		}
		this.resetInfoList(0);
	}

	/// <summary>
	/// Each frame runs the base update, the list camera motion, then the name and info auto-scroll
	/// for the current item; the vertical scroll compares the item's info height with 25 px.
	/// </summary>
	public override void update()
	{
		base.update();
		this.listInfo.moveCamera();
		if (this.itemCur != null)
		{
			this.update_cmx_info(this.itemCur);
			this.update_cmy_Name(this.itemCur.hItemInfo, 25);
		}
	}

	/// <summary>
	/// The result is the item in the shown vector whose idPaintEquip equals idSelect, or null if
	/// none matches. Each non-matching entry clears itemCur, and the break keeps a match. If the
	/// vector itself is null, itemCur keeps its old value.
	/// </summary>
	public void getItemCurNew()
	{
		this.resetShowInfo();
		mVector vecItem = this.vecEquip;
		if (this.isPaintFashion)
		{
			vecItem = this.vecFashion;
		}
		if (vecItem == null)
		{
			return;
		}
		if (vecItem.size() <= 0)
		{
			this.itemCur = null;
		}
		for (int i = 0; i < vecItem.size(); i++)
		{
			MainItem mainItem = (MainItem)vecItem.elementAt(i);
			if (mainItem != null)
			{
				if (mainItem.idPaintEquip == this.idSelect)
				{
					this.itemCur = mainItem;
					// The constructor repeats this call after it creates listInfo.
					this.setListTabInfo(this.itemCur.hItemInfo, this.hDia, 1);
					break;
				}
				this.itemCur = null;
			}
			else
			{
				this.itemCur = null;
			}
		}
	}

	/// <summary>
	/// Arrow keys move idSelect through the grid as row * numwEquip + col and stop at the edges.
	/// For example, with numwEquip 4, slot 6 is col 2 row 1, and up gives slot 2. Codes 2, 0, 1 and
	/// 3 move left, right, up and down.
	/// </summary>
	public override void updatekey()
	{
		base.updatekey();
		bool isMoved = false;
		int col = this.idSelect % this.numwEquip;
		int row = this.idSelect / this.numwEquip;
		if (GameCanvas.keyMove(2))
		{
			if (col > 0)
			{
				this.idSelect--;
			}
			GameCanvas.clearKeyMove(2);
			isMoved = true;
		}
		else if (GameCanvas.keyMove(0))
		{
			if (col < this.numwEquip - 1)
			{
				this.idSelect++;
			}
			GameCanvas.clearKeyMove(0);
			isMoved = true;
		}
		else if (GameCanvas.keyMove(1))
		{
			if (row > 0)
			{
				this.idSelect -= this.numwEquip;
			}
			GameCanvas.clearKeyMove(1);
			isMoved = true;
		}
		else if (GameCanvas.keyMove(3))
		{
			if (row < this.numhEquip - 1)
			{
				this.idSelect += this.numwEquip;
			}
			GameCanvas.clearKeyMove(3);
			isMoved = true;
		}
		int maxNum = Tab_MyInfo.maxNumEquip;
		if (this.isPaintFashion)
		{
			maxNum = Tab_MyInfo.maxNumFashion;
		}
		// Moving down from the last row can pass the final slot, so it is pulled back. For
		// example, with 4 columns and 10 slots, slot 7 moved down gives 11, which becomes 9.
		if (this.idSelect > maxNum - 1)
		{
			this.idSelect = maxNum - 1;
		}
		// Any arrow press reloads the item, even one blocked at an edge.
		if (isMoved)
		{
			this.getItemCurNew();
		}
		// Holding key 12 acts as the fashion command, but only when fashion items exist.
		if (this.cmdFashion != null && this.vecFashion.size() > 0 && GameCanvas.keyMyHold[12])
		{
			this.cmdFashion.perform();
			GameCanvas.clearKeyHold(12);
		}
	}

	/// <summary>
	/// Commands get the pointer first. Dragging anywhere in the info column, over the full screen
	/// height, scrolls the info list, and a tap inside the dialog selects the slot under it.
	/// </summary>
	public override void updatePointer()
	{
		base.updatePointer();
		if (this.cmdList != null)
		{
			for (int i = 0; i < this.cmdList.size(); i++)
			{
				iCommand iCommand = (iCommand)this.cmdList.elementAt(i);
				iCommand.updatePointer();
			}
		}
		if (GameCanvas.isPoint(this.xInfo, 0, this.wInfo, MotherCanvas.h, 0))
		{
			this.listInfo.update_Pos_UP_DOWN();
		}
		if (GameCanvas.isPointSelect(this.xDia, this.yDia, this.wDia, this.hDia, 0) && GameCanvas.isPointerSelect[0])
		{
			for (int j = 0; j < MsgOtherCharInfo.mposEquip.Length; j++)
			{
				if (GameCanvas.isPointSelect(MsgOtherCharInfo.mposEquip[j][0], MsgOtherCharInfo.mposEquip[j][1], this.wItem, this.wItem, 0))
				{
					int maxNum = Tab_MyInfo.maxNumEquip;
					if (this.isPaintFashion)
					{
						maxNum = Tab_MyInfo.maxNumFashion;
					}
					// Slots past the current mode's count are ignored. Tapping the slot that is
					// already selected still reloads its item.
					if (j >= 0 && j < maxNum)
					{
						if (j != this.idSelect)
						{
							this.idSelect = j;
						}
						this.getItemCurNew();
					}
				}
			}
		}
		this.cmdClose.updatePointer();
		if (this.cmdFashion != null && this.vecFashion.size() > 0)
		{
			this.cmdFashion.updatePointer();
		}
	}

	/// <summary>
	/// Scrolls a name wider than the panel one pixel per update once timeRun_xCmInfo has passed;
	/// the width adds 8 px per nRare plus 5 px. For example, width 130 and wInfo 100 move xCmInfo
	/// from 0 to -30, hold it for 40 updates, then resetInfoList(3) jumps it back.
	/// </summary>
	public void update_cmx_info(MainItem item)
	{
		int width = AvMain.setTextColor(item.colorName, 1).getWidth(item.namepaint) + item.nRare * 8 + 5;
		if (width > this.wInfo)
		{
			if (CRes.abs(this.xCmInfo) < width - this.wInfo)
			{
				if (this.timeRun_xCmInfo - GameCanvas.timeNow < 0L)
				{
					this.xCmInfo--;
				}
			}
			else
			{
				this.countxInfo++;
				if (this.countxInfo > 40)
				{
					this.resetInfoList(3);
				}
			}
		}
	}

	/// <summary>
	/// Same cycle on yCm: it scrolls while hText exceeds h, holds for 50 updates at the end, then
	/// resetInfoList(1) restarts it.
	/// </summary>
	public void update_cmy_Name(int hText, int h)
	{
		if (hText > h)
		{
			if (CRes.abs(this.yCm) < hText - h)
			{
				if (this.timeRun_yCm - GameCanvas.timeNow < 0L)
				{
					this.yCm--;
				}
			}
			else
			{
				this.county++;
				if (this.county > 50)
				{
					this.resetInfoList(1);
				}
			}
		}
	}

	/// <summary>
	/// t picks what restarts: 3 the horizontal name scroll, 1 the vertical one, and any other value
	/// both. Each restart stays still for 2000 timeNow units.
	/// </summary>
	public void resetInfoList(int t)
	{
		if (t == 3)
		{
			this.xCmInfo = 0;
			this.countxInfo = 0;
			this.timeRun_xCmInfo = GameCanvas.timeNow + 2000L;
		}
		else if (t == 1)
		{
			this.yCm = 0;
			this.county = 0;
			this.timeRun_yCm = GameCanvas.timeNow + 2000L;
		}
		else
		{
			this.xCmInfo = (this.yCm = 0);
			this.countxInfo = (this.county = 0);
			this.timeRun_xCmInfo = (this.timeRun_yCm = GameCanvas.timeNow + 2000L);
		}
	}

	/// <summary>
	/// Paint order sets the layering: frame and title, slot grid with items, HP and character,
	/// selection marker, commands, info panel, then base.paint last. Touch layouts draw close as an
	/// image; key layouts draw it as a soft-key button.
	/// </summary>
	public override void paint(mGraphics g)
	{
		AvMain.paint_MainTab(g, this.xDia, this.yDia, this.wDia, this.hDia, 0, 5, 25, true);
		AvMain.paintTabName(g, this.xDia - 5, this.yDia - 5, this.wDia + 10, this.nameShow, 0);
		// The -2 offsets cancel the w2cmd gap that paintEquipbox adds, so the drawn grid lines up
		// with mposEquip.
		this.paintEquipbox(g, MsgOtherCharInfo.mposEquip[0][0] - 2, MsgOtherCharInfo.mposEquip[0][1] - 2, this.numwEquip, this.numhEquip);
		if (this.objCur != null)
		{
			this.paint_HP(g);
			this.objCur.paintCharShow(g, this.xDia + 20, MsgOtherCharInfo.mposEquip[0][1] - 15, 0, true, false);
		}
		this.paintSelect_sub(g, this.idSelect, this.numwEquip, this.numhEquip);
		if (this.cmdList != null)
		{
			for (int i = 0; i < this.cmdList.size(); i++)
			{
				iCommand iCommand = (iCommand)this.cmdList.elementAt(i);
				iCommand.paint(g, iCommand.xCmd, iCommand.yCmd);
			}
		}
		if (GameCanvas.isTouch || GameCanvas.isTouchAndKey())
		{
			this.cmdClose.paintImage(g, this.cmdClose.xCmd, this.cmdClose.yCmd, 1);
		}
		else
		{
			this.cmdClose.paint(g, this.cmdClose.xCmd, this.cmdClose.yCmd);
		}
		if (this.cmdFashion != null && this.vecFashion.size() > 0)
		{
			this.cmdFashion.paint(g, this.cmdFashion.xCmd, this.cmdFashion.yCmd);
		}
		this.paintInfo(g, this.itemCur, null, this.xInfo, this.yInfo, this.wInfo, this.hDia);
		GameCanvas.resetTrans(g);
		base.paint(g);
	}

	/// <summary>
	/// Frame 1 is the empty bar and frame 0 the fill, clipped to a width proportional to hp and
	/// anchored at the bar's right end. For example, hp 45, maxHp 100 and frameWidth 40 give 18 px,
	/// and the fill never drops below 5 px. Under 30% the fill shows for 10 of every 17 ticks. With
	/// maxHp 0, only the empty bar and the level appear.
	/// </summary>
	public void paint_HP(mGraphics g)
	{
		int wHp = 0;
		int frameWidth = AvMain.fraHPMon.frameWidth;
		int xBar = this.xDia + this.wDia - frameWidth - 2;
		int frameHeight = AvMain.fraHPMon.frameHeight;
		int yBar = this.yDia + frameHeight - 3;
		AvMain.fraHPMon.drawFrame(1, xBar, yBar, 0, 0, g);
		if (this.objCur.maxHp > 0)
		{
			wHp = this.objCur.hp * frameWidth / this.objCur.maxHp;
			if (wHp <= 5)
			{
				wHp = 5;
			}
			else if (wHp > frameWidth)
			{
				wHp = frameWidth;
			}
			int percentHp = this.objCur.hp * 100 / this.objCur.maxHp;
			g.setClip(xBar + frameWidth - wHp, yBar, wHp, frameHeight);
			bool isPaintBar = true;
			if (percentHp < 30)
			{
				if (GameCanvas.gameTick % 17 < 10)
				{
					isPaintBar = true;
				}
				else
				{
					isPaintBar = false;
				}
			}
			if (isPaintBar)
			{
				AvMain.fraHPMon.drawFrame(0, xBar, yBar, 0, 0, g);
			}
			// Clearing the clip here keeps the HP text from being cut to the bar width.
			GameCanvas.resetTrans(g);
			mFont.pixel_white.drawString(g, this.objCur.hp + "/" + this.objCur.maxHp, this.xDia + this.wDia - 2, this.yDia + 10, mFont.RIGHT);
		}
		mFont.pixel_white.drawString(g, Lang.Lv + "." + this.objCur.Lv, this.xDia + this.wDia - 2, this.yDia + 20, mFont.RIGHT);
	}

	/// <summary>
	/// The panel background is drawn even without an item. The name line is offset by xCmInfo.
	/// Below it, the vecInfo rows are drawn shifted up by the list's cmx inside a clip that starts
	/// under the name.
	/// </summary>
	public void paintInfo(mGraphics g, MainItem itemCur, mVector infoSS, int x, int y, int w, int h)
	{
		GameCanvas.resetTrans(g);
		AvMain.paint_MainTab(g, x, y, w, h, 1, this.hDia / this.wItem - 1, this.wItem + this.w2cmd, true);
		if (itemCur == null)
		{
			return;
		}
		g.setClip(x, y, w, h);
		itemCur.paintName(g, x + 2 + this.xCmInfo, y + 2, 0);
		y += GameCanvas.hText + 5;
		g.setClip(x, y, w, h - GameCanvas.hText - 5);
		g.translate(0, -this.listInfo.cmx);
		for (int i = 0; i < itemCur.vecInfo.size(); i++)
		{
			infoShow infoShow = (infoShow)itemCur.vecInfo.elementAt(i);
			int xP = x;
			// Icon rows anchor at the right edge for align 1, the center for align 2, and the left
			// edge otherwise. Each row is as tall as the larger of the text height and the icon
			// height.
			if (infoShow.type == 1)
			{
				if (infoShow.align == 1)
				{
					xP = x + w - 1;
				}
				else if (infoShow.align == 2)
				{
					xP = x + w / 2;
				}
				infoShow.paintTypeIcon(g, xP, y);
				int hP = GameCanvas.hText;
				if (hP < infoShow.imgIcon.frameHeight)
				{
					hP = infoShow.imgIcon.frameHeight;
				}
				y += hP;
			}
			else
			{
				// Text rows distinguish only right alignment (align 1) from a 2 px left inset, and
				// take one text line each.
				if (infoShow.align == 1)
				{
					xP = x + w;
				}
				else
				{
					xP = x + 2;
				}
				infoShow.paintTypeStr(g, xP, y, w);
				y += GameCanvas.hText;
			}
		}
		GameCanvas.resetTrans(g);
	}

	public void paintSelect_sub(mGraphics g, int select_item, int numw, int numh)
	{
		g.setClip(this.xDia, this.yDia, this.wDia, this.hDia);
		this.xSelect_sub = MsgOtherCharInfo.mposEquip[select_item][0];
		this.ySelect_sub = MsgOtherCharInfo.mposEquip[select_item][1];
		g.drawImage(AvMain.imgFocus_rec, this.xSelect_sub, this.ySelect_sub, 0);
		this.paintSelect_sword(g, select_item, this.xSelect_sub, this.ySelect_sub, this.yDia, this.hDia, this.wItem, 0);
		GameCanvas.resetTrans(g);
	}

	/// <summary>
	/// Draws the pointer above and left of the slot, bobbing 5 to 10 px via gameTick % 6 + 5.
	/// Negative indexes, and slots whose y minus cmx falls outside y0..y0+h, get no pointer.
	/// </summary>
	public void paintSelect_sword(mGraphics g, int select_item, int x, int y, int y0, int h, int wItem, int cmx)
	{
		if (select_item < 0)
		{
			return;
		}
		GameCanvas.resetTrans(g);
		if (y - cmx < y0 || y - cmx > y0 + h)
		{
			return;
		}
		int dis = GameCanvas.gameTick % 6 + 5;
		g.drawImage(AvMain.imgFocus, x - wItem + dis, y - wItem - cmx + dis, 0);
	}

	/// <summary>
	/// Three passes stack the layers: placeholder icons for each slot, then each item at
	/// mposEquip[idPaintEquip], then the slot frame image on top. Slot columns sit at xTab + w2cmd
	/// + col * (wItem + w2cmd), and rows follow the same pattern.
	/// </summary>
	public void paintEquipbox(mGraphics g, int xTab, int yTab, int numW, int numH)
	{
		int hImg = 0;
		int wImg = 0;
		if (AvMain.imgTab[6] != null)
		{
			wImg = mImage.getImageWidth(AvMain.imgTab[6].image);
			hImg = mImage.getImageHeight(AvMain.imgTab[6].image);
		}
		for (int i = 0; i < numH; i++)
		{
			for (int j = 0; j < numW; j++)
			{
				int maxNum = Tab_MyInfo.maxNumEquip;
				if (this.isPaintFashion)
				{
					maxNum = Tab_MyInfo.maxNumFashion;
				}
				if (i * numW + j < maxNum)
				{
					int xSlot = xTab + this.w2cmd + j * (this.wItem + this.w2cmd);
					int ySlot = yTab + this.w2cmd + i * (this.wItem + this.w2cmd);
					if (this.isPaintFashion)
					{
						// In fashion mode the first 4 slots reuse the equipment strip. Later slots
						// take bands from imgTab[21] starting at band 0, sized by imgTab[6]'s
						// dimensions.
						if (i * numW + j < 4)
						{
							// imgTab[6] is cut into maxNumEquip equal horizontal bands, one per
							// slot, each centered in its slot.
							g.drawRegion(AvMain.imgTab[6], 0, (i * numW + j) * (hImg / Tab_MyInfo.maxNumEquip), wImg, hImg / Tab_MyInfo.maxNumEquip, 0, xSlot + this.wItem / 2, ySlot + this.wItem / 2, mGraphics.VCENTER | mGraphics.HCENTER);
						}
						else
						{
							int idStrip = i * numW + j - 4;
							g.drawRegion(AvMain.imgTab[21], 0, idStrip * (hImg / Tab_MyInfo.maxNumEquip), wImg, hImg / Tab_MyInfo.maxNumEquip, 0, xSlot + this.wItem / 2, ySlot + this.wItem / 2, mGraphics.VCENTER | mGraphics.HCENTER);
						}
					}
					else
					{
						g.drawRegion(AvMain.imgTab[6], 0, (i * numW + j) * (hImg / Tab_MyInfo.maxNumEquip), wImg, hImg / Tab_MyInfo.maxNumEquip, 0, xSlot + this.wItem / 2, ySlot + this.wItem / 2, mGraphics.VCENTER | mGraphics.HCENTER);
					}
				}
			}
		}
		for (int k = 0; k < MsgOtherCharInfo.mposEquip.Length; k++)
		{
			MainItem mainItem = null;
			mVector vecItem = this.vecEquip;
			if (this.isPaintFashion)
			{
				vecItem = this.vecFashion;
			}
			mainItem = (MainItem)vecItem.elementAt(k);
			if (mainItem != null)
			{
				// Items are placed by their own idPaintEquip, not by their index in the vector.
				int xItem = MsgOtherCharInfo.mposEquip[mainItem.idPaintEquip][0];
				int yItem = MsgOtherCharInfo.mposEquip[mainItem.idPaintEquip][1];
				mainItem.paint(g, xItem, yItem, this.wItem, true, true);
			}
		}
		for (int l = 0; l < numH; l++)
		{
			for (int m = 0; m < numW; m++)
			{
				int maxNum = Tab_MyInfo.maxNumEquip;
				if (this.isPaintFashion)
				{
					maxNum = Tab_MyInfo.maxNumFashion;
				}
				if (l * numW + m < maxNum)
				{
					int xSlot = xTab + this.w2cmd + m * (this.wItem + this.w2cmd);
					int ySlot = yTab + this.w2cmd + l * (this.wItem + this.w2cmd);
					g.drawRegion(AvMain.imgTab[4], 0, 0, mImage.getImageWidth(AvMain.imgTab[4].image), mImage.getImageHeight(AvMain.imgTab[4].image), 0, xSlot, ySlot, 0);
				}
			}
		}
	}

	/// <summary>
	/// The fashion command carries index 4, which commandPointer handles. Touch layouts put it at
	/// the given point; key layouts use the bottom-left soft key.
	/// </summary>
	public void initCmd(int x, int y)
	{
		this.cmdFashion = new iCommand(Lang.cmdFashion, 4, this);
		if (GameCanvas.isTouch || GameCanvas.isTouchAndKey())
		{
			this.cmdFashion.setPosBtn(x, y, iCommand.wButtonCmd, iCommand.hButtonCmd, Lang.cmdFashion);
		}
		else
		{
			this.cmdFashion.setPosBtn(0, MotherCanvas.h - iCommand.hButtonCmd - 1, iCommand.wButtonCmd, iCommand.hButtonCmd, Lang.cmdFashion);
		}
	}

	/// <summary>
	/// Index 4 toggles equipment and fashion, and the caption then names the other mode. Entering
	/// fashion cuts idSelect back to fit the fashion slot count, then the item is reloaded.
	/// base.commandPointer runs for every index.
	/// </summary>
	public override void commandPointer(int index, int subIndex)
	{
		switch (index)
		{
		case 2:
			break;
		case 3:
			break;
		case 4:
			this.isPaintFashion = !this.isPaintFashion;
			if (this.isPaintFashion)
			{
				this.cmdFashion.caption = Lang.Tab_trangbi;
				if (this.idSelect > Tab_MyInfo.maxNumFashion - 1)
				{
					this.idSelect = Tab_MyInfo.maxNumFashion - 1;
				}
			}
			else
			{
				this.cmdFashion.caption = Lang.cmdFashion;
			}
			this.getItemCurNew();
			break;
		default:
			break;
		}
		base.commandPointer(index, subIndex);
	}

	/// <summary>
	/// numwEquip slots fit across the dialog width. numhEquip is maxNumEquip / numwEquip rounded
	/// up, so 10 slots 4 wide give 3 rows.
	/// </summary>
	public MsgOtherCharInfo(MainObject objCur, mVector vecEquip, mVector vecFashion)
	{
		this.type = 4;
		this.isShowBg = false;
		this.wInfo = (this.wDia = MainTab.wPaintInTab);
		this.hDia = 90;
		this.xDia = MotherCanvas.hw - this.wDia + 2;
		this.xInfo = this.xDia + this.wDia + 12;
		this.yInfo = (this.yDia = MotherCanvas.hh - this.hDia / 2 + 12);
		this.wItem = mImage.getImageWidth(AvMain.imgTab[4].image);
		this.numwEquip = this.wDia / this.wItem;
		this.numhEquip = (sbyte)((Tab_MyInfo.maxNumEquip % this.numwEquip != 0) ? (Tab_MyInfo.maxNumEquip / this.numwEquip + 1) : (Tab_MyInfo.maxNumEquip / this.numwEquip));
		this.w2cmd = 2;
		this.vecEquip = vecEquip;
		this.vecFashion = vecFashion;
		this.objCur = objCur;
		if (objCur != null)
		{
			// The title is "[clan short name] name", or the bare name without a clan.
			this.nameShow = ((objCur.clan == null) ? string.Empty : ("[" + objCur.clan.shortName + "] ")) + objCur.name;
		}
		this.getItemCurNew();
		// The grid is anchored to the dialog's bottom edge; with wItem 20 and 3 rows, row 0 sits
		// at yDia + 90 - 66 + 2. The table is sized by the equipment count, and fashion mode uses
		// the same positions.
		MsgOtherCharInfo.mposEquip = mSystem.new_M_Int(Tab_MyInfo.maxNumEquip, 2);
		for (int i = 0; i < MsgOtherCharInfo.mposEquip.Length; i++)
		{
			MsgOtherCharInfo.mposEquip[i][0] = this.xDia + this.w2cmd + i % this.numwEquip * (this.wItem + this.w2cmd);
			MsgOtherCharInfo.mposEquip[i][1] = this.yDia + this.hDia - this.numhEquip * (this.wItem + this.w2cmd) + this.w2cmd + i / this.numwEquip * (this.wItem + this.w2cmd);
		}
		this.idSelect = 0;
		// Close goes at the dialog's top-right corner in touch layouts and at the bottom-right
		// soft key otherwise.
		int x = this.xDia + this.wDia + 5 - MainTab.fra_closeTab.frameWidth;
		int y = this.yDia - 5 - MainTab.fra_closeTab.frameHeight - 1;
		if (GameCanvas.isTouch || GameCanvas.isTouchAndKey())
		{
			this.cmdClose.setPos_FraCaption(x, y, Lang.close, MainTab.fra_closeTab, 2, 0);
		}
		else
		{
			this.cmdClose.setPosBtn(MotherCanvas.w - iCommand.wButtonCmd - 1, MotherCanvas.h - iCommand.hButtonCmd - 1, iCommand.wButtonCmd, iCommand.hButtonCmd, Lang.close);
		}
		this.listInfo = new ListNew(this.xInfo, this.yInfo + GameCanvas.hText + 5, this.wInfo, this.hDia - GameCanvas.hText - 5, 0, 0, 35, true);
		if (this.itemCur != null)
		{
			this.setListTabInfo(this.itemCur.hItemInfo, this.hDia, 1);
		}
		// The fashion command exists only when fashion items exist, so the key, touch and paint
		// code check it for null.
		if (vecFashion.size() > 0)
		{
			this.initCmd(this.xDia - 5, this.yDia + this.hDia + 5);
		}
	}

	/// <summary>
	/// Top-left screen position of each slot, x at [slot][0] and y at [slot][1]. Being static, it
	/// holds the layout of the most recently built dialog.
	/// </summary>
	public static int[][] mposEquip;

	private MainObject objCur;

	private MainItem itemCur;

	private int xInfo;

	private int yInfo;

	private int wInfo;

	private int numwEquip;

	private int numhEquip;

	public iCommand cmdFashion;

	/// <summary>
	/// True while the grid shows fashion; it picks the vector and the slot count throughout.
	/// </summary>
	private bool isPaintFashion;

	/// <summary>
	/// Vertical scroll offset for update_cmy_Name, zero or negative.
	/// </summary>
	public int yCm;

	public int county;

	public int countxInfo;

	/// <summary>
	/// Name scroll offset in px, zero or negative.
	/// </summary>
	public int xCmInfo;

	/// <summary>
	/// timeNow value before which the matching scroll stays still.
	/// </summary>
	public long timeRun_yCm;

	public long timeRun_xCmInfo;

	private mVector vecEquip = new mVector("vecEquip msg");

	private mVector vecFashion = new mVector("vecFashion msg");

	private int xSelect_sub;

	private int ySelect_sub;
}
