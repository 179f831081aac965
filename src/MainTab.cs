/// <summary>
/// Lays out and draws a tabbed panel made of a grid of item boxes, a vertical strip of tab buttons
/// to its left, and an info pane that shows the chosen item or quest. The constructor derives every
/// static size and position from the canvas size, so all instances share one layout, and gI lazily
/// creates a single shared instance. The info pane scrolls itself: update_cmx_Info and
/// update_cmy_Info step xCm and yCm once the pause set by resetInfoList has passed, and paintInfo
/// offsets its drawing by those values. update moves the info list camera and advances the effects
/// queued by createEff, and the empty virtual methods are hooks for derived tabs.
/// </summary>
public class MainTab : AvMain {
    public const sbyte TAB_NON = 0;
    public const sbyte TAB_INVENTORY = 1;
    public const sbyte TAB_MYINFO = 2;
    public const sbyte TAB_SKILL = 3;
    public const sbyte TAB_SHOP = 4;
    public const sbyte TAB_QUEST = 5;
    public const sbyte TAB_EQUIP = 6;
    public const sbyte TAB_CHATSELL = 7;
    public const sbyte TAB_LVUPSTONE = 8;
    public const sbyte TAB_SPLITSTONE = 9;
    public sbyte typeTab;
    public bool isPaint_Doc;
    public sbyte indexIconTab;
    public static MainTab instance;
    /// <summary>
    /// These static layout fields are shared by every MainTab and are recomputed each time the
    /// constructor runs, so the most recently constructed tab decides the layout for all of them.
    /// </summary>
    public static int xTab;
    public static int yTab;
    public static int wTab;
    public static int hTab;
    public static int xPaintInTab;
    public static int yPaintInTab;
    public static int wPaintInTab;
    public static int hPaintInTab;
    public static int hTabName;
    public static int xInfo;
    public static int yInfo;
    public static int wInfo;
    public static int hInfo;
    public static int wItemCur;
    public static int xClose;
    public static int yClose;
    public int mainSelect;
    public iCommand cmdMenu;
    public static iCommand cmdClose;
    /// <summary>
    /// The grid has 5 or 6 columns and 4 to 8 rows of boxes, with w2Box pixels of gap around each
    /// box.
    /// </summary>
    public static sbyte numwItemBox;
    public static sbyte numhItemBox;
    public static sbyte w2Box;
    public bool ispaint_Noti;
    public bool isShowHanhTrang;
    public sbyte timeShowInfo;
    public ListNew list_Info;
    public static FrameImage fra_closeTab;
    /// <summary>
    /// yCm and xCm are pixel offsets that only decrease while text scrolls. county and countx count
    /// the calls made at the end of a scroll, and timeRun_yCm and timeRun_xCm hold the
    /// GameCanvas.timeNow value before which scrolling stays paused.
    /// </summary>
    public int yCm;
    public int county;
    public int countx;
    public int xCm;
    public long timeRun_yCm;
    public long timeRun_xCm;
    public const sbyte POS_LEFT = 0;
    public const sbyte POS_CENTER = 1;
    public const sbyte POS_RIGHT = 2;
    /// <summary>
    /// wTabmini is the width of the tab-button strip left of the frame, and the constructor clamps
    /// it to 20..32.
    /// </summary>
    public static int wTabmini = 16;
    /// <summary>
    /// limitTimeShow is the number of updateShowInfo calls to wait before a hidden info pane
    /// appears. The constructor sets it to 40.
    /// </summary>
    public static sbyte limitTimeShow = 0;
    public int idPlayer = -1;
    public string nameTab = string.Empty;
    public bool isShowInfo = true;
    public bool isPaint_Tab_InfoItem = true;
    public mVector vecEff = new mVector();
    public static string tabName = string.Empty;
    /// <summary>
    /// Evaluates to 2 on small screens, otherwise to 3 on touch devices and to 2 elsewhere.
    /// </summary>
    public static int sizeSetPos = ((GameCanvas.isSmallScreen) ? 2 : ((GameCanvas.isTouch) ? 3 : 2));
 
    public MainTab() {
        // Uses 6 columns when the canvas is more than 20 px wider than GameCanvas.wMin, and 5
        // otherwise.
        if (MotherCanvas.w - GameCanvas.wMin > 20) {
            numwItemBox = 6;
        } else {
            numwItemBox = 5;
        }
        // Above 45 px of extra height, one row is added per 20 px. For example, 85 px extra gives
        // 4 + 85/20 = 8 rows, and any larger result is cut back to 8 below.
        if (MotherCanvas.h - GameCanvas.hMin > 45) {
            numhItemBox = (sbyte)(4 + (MotherCanvas.h - GameCanvas.hMin) / 20);
        } else {
            numhItemBox = 4;
        }
        if (numhItemBox > 8) {
            numhItemBox = 8;
        }
        w2Box = 2;
        wItemCur = mImage.getImageWidth(AvMain.imgTab[4].image);
        this.isPaint_Doc = true;
        // The grid size is the gaps on both sides of every box plus the box sizes. Both width and
        // height use the width of imgTab[4], so boxes are square. For example, 6 columns, a 2 px
        // gap and a 24 px box give 7*2 + 6*24 = 158.
        wPaintInTab = (numwItemBox + 1) * w2Box + numwItemBox * mImage.getImageWidth(AvMain.imgTab[4].image);
        hPaintInTab = (numhItemBox + 1) * w2Box + numhItemBox * mImage.getImageWidth(AvMain.imgTab[4].image);
        hTabName = mImage.getImageHeight(AvMain.imgTab[10].image) + mImage.getImageHeight(AvMain.imgTab[3].image);
        if (!GameCanvas.isSmallScreen) {
            // The info pane starts at 85 px and widens by the spare canvas width beyond 20 px, but
            // it is never wider than the grid.
            wInfo = 85 + (MotherCanvas.w - GameCanvas.wMin - 20);
            if (wInfo > wPaintInTab) {
                wInfo = wPaintInTab;
            }
        } else {
            // Small screens get no side info pane. resetShowInfo then starts with isShowInfo
            // false, and a floating pane appears later through updateShowInfo and setPosInfo.
            this.isPaint_Tab_InfoItem = false;
        }
        hInfo = hPaintInTab;
        // Moves the grid left by half the pane width so that the grid and the pane together are
        // centred.
        int xShift = this.isPaint_Tab_InfoItem ? (wInfo / 2) : 0;
        xPaintInTab = MotherCanvas.hw - wPaintInTab / 2 - xShift + 2;
        // Centres the grid vertically, then pushes it down by half the height of the tab-name
        // header.
        yPaintInTab = MotherCanvas.hh - hPaintInTab / 2 + hTabName / 2;
        if (yPaintInTab <= 0) {
            yPaintInTab = mImage.getImageHeight(AvMain.imgTab[2].image);
        }
        // The outer frame extends the grid by the border thickness, which is the height of
        // imgTab[2], on every side.
        xTab = xPaintInTab - mImage.getImageHeight(AvMain.imgTab[2].image);
        yTab = yPaintInTab - mImage.getImageHeight(AvMain.imgTab[2].image);
        wTab = wPaintInTab + 2 * mImage.getImageHeight(AvMain.imgTab[2].image);
        hTab = hPaintInTab + 2 * mImage.getImageHeight(AvMain.imgTab[2].image);
        // If the frame would reach into the command-button row at the bottom, it is lifted by the
        // overlap plus a 5 px margin. Only the y positions change; hTab stays the same.
        if (yTab + hTab > MotherCanvas.h - iCommand.hButtonCmd) {
            yPaintInTab = yPaintInTab - (yTab + hTab - (MotherCanvas.h - iCommand.hButtonCmd)) - 5;
            yTab = yPaintInTab - mImage.getImageHeight(AvMain.imgTab[2].image);
        }
        if (this.isPaint_Tab_InfoItem) {
            xInfo = xPaintInTab + wPaintInTab + 2 * mImage.getImageHeight(AvMain.imgTab[2].image) + mImage.getImageHeight(AvMain.imgTab[3].image);
            yInfo = yPaintInTab;
        } else {
            xInfo = xPaintInTab + wPaintInTab + 2 * mImage.getImageHeight(AvMain.imgTab[2].image) + mImage.getImageHeight(AvMain.imgTab[3].image);
            yInfo = yPaintInTab;
            wInfo = hPaintInTab;
        }
        MainTab.limitTimeShow = 40;
        // The info list sits below a title row that is hText + 5 px tall, so its height is reduced
        // by the same amount.
        this.list_Info = new ListNew(xInfo, yInfo + GameCanvas.hText + 5, wInfo, hInfo - (GameCanvas.hText + 5), 0, 0, 35, true);
        cmdClose = new iCommand(Lang.close, 0, this);
        // On touch screens the close command is drawn as an image button just above the top-right
        // corner of the frame; otherwise it is bound to the right soft key.
        if (GameCanvas.isTouch) {
            int xCmd = xTab + wTab - MainTab.fra_closeTab.frameWidth;
            int yCmd = yTab - MainTab.fra_closeTab.frameHeight - 1;
            cmdClose.setPos_FraCaption(xCmd, yCmd, Lang.close, MainTab.fra_closeTab, 2, 0);
        } else {
            right = cmdClose;
        }
        this.cmdMenu = new iCommand(Lang.select, 1, this);
        // The tab strip takes the space left of the frame, keeps at least a 5 px margin, and is
        // then clamped to 20..32. For example, xTab 40 gives 40, then 35, then 32.
        if (xTab > 16) {
            MainTab.wTabmini = xTab;
        }
        if (xTab - MainTab.wTabmini < 5) {
            MainTab.wTabmini = xTab - 5;
        }
        if (MainTab.wTabmini > 32) {
            MainTab.wTabmini = 32;
        }
        if (MainTab.wTabmini < 20) {
            MainTab.wTabmini = 20;
        }
    }
    /// <summary>
    /// The first call runs the constructor and so fixes the shared static layout; later calls
    /// return the same object.
    /// </summary>
    public static MainTab gI() {
        if (MainTab.instance == null) {
            MainTab.instance = new MainTab();
        }
        return MainTab.instance;
    }
    /// <summary>
    /// Resets this tab's info display, then the scroll state of the shared instance, and removes
    /// type 2 popups.
    /// </summary>
    public virtual void beginFocus() {
        this.resetShowInfo();
        this.list_Info.resetList();
        MainTab.gI().resetInfoList(0);
        GameCanvas.requestPopup.removeVec_type(2);
    }
    public virtual void setWhenShow()
    {
    }
    /// <summary>
    /// The scroll limit is the content height h plus hlech text lines plus 5, minus the grid
    /// height. For example, h=100, hlech=2, hText=12 and hPaintInTab=110 give 100+24+5-110 = 19.
    /// </summary>
    public void setListTabInfo(int h, int hlech) {
        this.list_Info.setMaxCamera(h + hlech * GameCanvas.hText + 5 - MainTab.hPaintInTab);
        this.list_Info.resetList();
    }
    public override void keypress(int keyCode) {
    }
    /// <summary>
    /// Draws the grid background, then one tab button per element of vec down the strip, each 19 px
    /// below the previous one and shifted by cmx. Unselected buttons are drawn first from the
    /// second 20 px row of imgTab[0]. The selected button is drawn afterwards from the first row so
    /// that it lies on top, and its name is stored in tabName for the header.
    /// </summary>
    public static void paintListTab(mGraphics g, mVector vec, int idSelect, int cmx) {
        AvMain.paint_MainTab(g, xPaintInTab, yPaintInTab, wPaintInTab, hPaintInTab, 0, numwItemBox, wItemCur + w2Box, true);
        // Clips drawing to the tab strip so buttons scrolled by cmx do not spill over the grid.
        g.setClip(xTab - MainTab.wTabmini, yPaintInTab, MainTab.wTabmini + 2, hPaintInTab);
        g.translate(0, -cmx);
        int start = 8;
        int end = 4;
        int micro_y = 5;
        // Counts the 5 px middle slices needed between the 8 px left cap and the 4 px right cap,
        // rounded up. For example, wTabmini 32 gives 20/5 = 4 slices, and 21 gives 9/5 rounded up
        // to 2.
        int num_micro_h = ((MainTab.wTabmini - start - end) % micro_y == 0) ? ((MainTab.wTabmini - start - end) / micro_y) : ((MainTab.wTabmini - start - end) / micro_y + 1);
        int h = 20;
        for (int i = 0; i < vec.size(); ++i) {
            MainTab mTab = (MainTab)vec.elementAt(i);
            if (idSelect != i) {
                for (int j = 0; j < num_micro_h; ++j) {
                    // The last slice is placed flush against the right cap, so the extra width
                    // from rounding up overlaps earlier slices instead of leaving a gap.
                    if (j == num_micro_h - 1) {
                        g.drawRegion(AvMain.imgTab[0], 8, h, micro_y, h, 0, xTab - end - micro_y, yTab + (h - 1) * i + 5, 0);
                    } else {
                        g.drawRegion(AvMain.imgTab[0], 8, h, micro_y, h, 0, xTab - MainTab.wTabmini + start + j * micro_y, yTab + (h - 1) * i + 5, 0);
                    }
                }
                g.drawRegion(AvMain.imgTab[0], 0, h, start, h, 0, xTab - MainTab.wTabmini, yTab + (h - 1) * i + 5, 0);
                g.drawRegion(AvMain.imgTab[0], 13, h, end, h, 0, xTab - end, yTab + (h - 1) * i + 5, 0);
            }
        }
        for (int k = 0; k < vec.size(); ++k) {
            MainTab mTab = (MainTab)vec.elementAt(k);
            if (idSelect == k) {
                for (int l = 0; l < num_micro_h; ++l) {
                    if (l == num_micro_h - 1) {
                        g.drawRegion(AvMain.imgTab[0], 8, 0, micro_y + 2, h, 0, xTab - end - micro_y, yTab + (h - 1) * k + 5, 0);
                    } else {
                        g.drawRegion(AvMain.imgTab[0], 8, 0, micro_y, h, 0, xTab - MainTab.wTabmini + start + l * micro_y, yTab + (h - 1) * k + 5, 0);
                    }
                }
                g.drawRegion(AvMain.imgTab[0], 0, 0, start, h, 0, xTab - MainTab.wTabmini, yTab + (h - 1) * k + 5, 0);
                // The selected button's right cap is drawn 2 px further right than an unselected
                // one, into the frame border.
                g.drawRegion(AvMain.imgTab[0], 13, 0, end, h, 0, xTab - end + 2, yTab + (h - 1) * k + 5, 0);
                MainTab.tabName = mTab.nameTab;
            }
            // Icon indexes below 10 come from imgTab[5], and 10 and above come from imgTab[16] at
            // index minus 10. Each icon is a 16 px row of its sheet.
            if (mTab.indexIconTab < 10) {
                g.drawRegion(AvMain.imgTab[5], 0, mTab.indexIconTab * 16, 14, 16, 0, xTab - MainTab.wTabmini / 2 + 1, yTab + (h - 1) * k + h / 2 - 3, mGraphics.TOP | mGraphics.HCENTER);
            } else {
                int id = mTab.indexIconTab - 10;
                g.drawRegion(AvMain.imgTab[16], 0, id * 16, 14, 16, 0, xTab - MainTab.wTabmini / 2 + 1, yTab + (h - 1) * k + h / 2 - 3, mGraphics.TOP | mGraphics.HCENTER);
            }
            if (mTab.ispaint_Noti) {
                // The notification marker is animated, advancing one frame every 6 game ticks.
                AvMain.fraNoti.drawFrame(GameCanvas.gameTick / 6 % AvMain.fraNoti.nFrame, xTab - 5, yTab + (h - 1) * k + h / 2 - 1, 0, mGraphics.TOP | mGraphics.HCENTER, g);
            }
        }
        // Clears the scroll translation before drawing the header, which must not move with the
        // tabs.
        GameCanvas.resetTrans(g);
        AvMain.paintTabName(g, xTab, yTab, wTab, MainTab.tabName, 0);
        if (GameCanvas.isTouch) {
            MainTab.cmdClose.paintImage(g, MainTab.cmdClose.xCmd, MainTab.cmdClose.yCmd, 1);
        }
    }
    public virtual void updateInfo()
    {
    }
    public void ShowInfo_Quest(mGraphics g, MainQuest questCur, int x, int y) {
        if (this.isShowInfo) {
            this.paintInfo(g, questCur, x, y, wInfo, hInfo);
        }
    }
    public void ShowInfo(mGraphics g, MainItem itemCur, mVector infoSS, int x, int y, int typeTab) {
        if (this.isShowInfo) {
            this.paintInfo(g, itemCur, infoSS, x, y, wInfo, hInfo, typeTab);
        }
    }
    /// <summary>
    /// Scrolls an item name that is too long for the pane. Its width is 8 px per nRare plus the
    /// text width plus 5. After the pause, xCm drops 1 px per call until it has moved by the
    /// overflow, then waits 40 more calls and resets with a new pause. For example, width 120 and
    /// wInfo 100 scroll 20 px.
    /// </summary>
    public void update_cmx_Info(MainItem item) {
        if (this.isShowInfo) {
            int itemWidth = item.nRare * 8 + AvMain.setTextColor(item.colorName, 1).getWidth(item.namepaint) + 5;
            if (itemWidth > MainTab.wInfo) {
                int maxCmx = CRes.abs(itemWidth - MainTab.wInfo);
                if (CRes.abs(this.xCm) < maxCmx) {
                    // While timeRun_xCm is still ahead of the current time, scrolling stays
                    // paused.
                    if (this.timeRun_xCm - GameCanvas.timeNow < 0L) {
                        --this.xCm;
                    }
                } else {
                    ++this.countx;
                    if (this.countx > 40) {
                        this.resetInfoList(2);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Scrolls only when the text height exceeds h, and is skipped on touch screens that show the
    /// side pane. Each call moves 1 px up after the pause, and after reaching the overflow it waits
    /// 50 calls before restarting from the top.
    /// </summary>
    public void update_cmy_Info(int hText, int h) {
        if (this.isShowInfo && (!GameCanvas.isTouch || !this.isPaint_Tab_InfoItem) && hText > h) {
            int maxCmy = CRes.abs(hText - h);
            if (CRes.abs(this.yCm) < maxCmy) {
                if (this.timeRun_yCm - GameCanvas.timeNow < 0L) {
                    --this.yCm;
                }
            } else {
                ++this.county;
                if (this.county > 50) {
                    this.resetInfoList(1);
                }
            }
        }
    }
    /// <summary>
    /// t 1 resets the vertical scroll, t 2 the horizontal scroll, and any other value both. Each
    /// restart pauses scrolling until 2000 past GameCanvas.timeNow.
    /// </summary>
    public void resetInfoList(int t) {
        if (t == 1) {
            this.yCm = 0;
            this.county = 0;
            this.timeRun_yCm = GameCanvas.timeNow + 2000L;
        } else if (t == 2) {
            this.xCm = 0;
            this.countx = 0;
            this.timeRun_xCm = GameCanvas.timeNow + 2000L;
        } else {
            this.xCm = (this.yCm = 0);
            this.countx = (this.county = 0);
            this.timeRun_xCm = (this.timeRun_yCm = GameCanvas.timeNow + 2000L);
        }
    }
    public virtual void resetnameTab()
    {
    }
    /// <summary>
    /// The background is a framed rectangle for the floating pane, or the grid-style panel when the
    /// side pane exists. With no item, or when the current screen's getCurTypetab(0) is true, it
    /// shows wrapped placeholder text instead: Lang.mInfoTab[1] when typeTab is 1, otherwise [0].
    /// </summary>
    public void paintInfo(mGraphics g, MainItem itemCur, mVector infoSS, int x, int y, int w, int h, int typeTab) {
        GameCanvas.resetTrans(g);
        if (!this.isPaint_Tab_InfoItem) {
            MainTab.paintInfoRec(g, x - 1, y - 2, w + 2, h + 4);
        }
        else {
            AvMain.paint_MainTab(g, x, y, w, h, 1, MainTab.numhItemBox, MainTab.wItemCur + MainTab.w2Box, true);
        }
        if (itemCur == null || GameCanvas.currentScreen.getCurTypetab(0)) {
            string info = Lang.mInfoTab[0];
            if (typeTab == 1) {
                info = Lang.mInfoTab[1];
            }
            string[] infos = mFont.tahoma_7b_white.splitFontArray(info, w - 4);
            for (int i = 0; i < infos.Length; ++i) {
                mFont.tahoma_7b_white.drawString(g, infos[i], x + 4, y + 4 + i * mFont.tahoma_7b_white.getHeight(), 0);
            }
            return;
        }
        // The name is clipped to the pane width and shifted left by xCm to produce the horizontal
        // marquee.
        g.setClip(x + 1, y, w - 2, h);
        itemCur.paintName(g, x + 2 + this.xCm, y + 2, 0);
        int yP = y + GameCanvas.hText + 5;
        g.setClip(x, yP, w, h - GameCanvas.hText - 5);
        // The body moves up by the list camera and, per line, by yCm, so dragging and auto-scroll
        // combine.
        g.translate(0, -this.list_Info.cmx);
        for (int j = 0; j < itemCur.vecInfo.size(); ++j) {
            infoShow info2 = (infoShow)itemCur.vecInfo.elementAt(j);
            int xP = x;
            // Type 1 entries are icons, placed at the right edge for align 1, the centre for align
            // 2, and the left edge otherwise. Each takes the larger of the text height and the
            // icon frame height.
            if (info2.type == 1) {
                if (info2.align == 1) {
                    xP = x + w - 2;
                }
                else if (info2.align == 2) {
                    xP = x + w / 2;
                }
                info2.paintTypeIcon(g, xP, yP + this.yCm);
                int hP = GameCanvas.hText;
                if (hP < info2.imgIcon.frameHeight) {
                    hP = info2.imgIcon.frameHeight;
                }
                yP += hP;
            }
            else {
                // Text entries are placed at the right edge for align 1, and 2 px in from the left
                // for anything else, including align 2.
                if (info2.align == 1) {
                    xP = x + w - 2;
                }
                else {
                    xP = x + 2;
                }
                info2.paintTypeStr(g, xP, yP + this.yCm, w);
                yP += GameCanvas.hText;
            }
        }
    }
    /// <summary>
    /// Shows the same background as the item version, with wrapped Lang.mInfoTab[2] as placeholder
    /// text when there is no quest.
    /// </summary>
    public void paintInfo(mGraphics g, MainQuest questCur, int x, int y, int w, int h) {
        GameCanvas.resetTrans(g);
        if (!this.isPaint_Tab_InfoItem) {
            MainTab.paintInfoRec(g, x - 1, y - 2, w + 2, h + 4);
        }
        else {
            AvMain.paint_MainTab(g, x, y, w, h, 1, MainTab.numhItemBox, MainTab.wItemCur + MainTab.w2Box, true);
        }
        if (questCur == null || GameCanvas.currentScreen.getCurTypetab(0)) {
            string[] infos = mFont.tahoma_7b_white.splitFontArray(Lang.mInfoTab[2], w - 4);
            for (int k = 0; k < infos.Length; ++k) {
                mFont.tahoma_7b_white.drawString(g, infos[k], x + 4, y + 4 + k * mFont.tahoma_7b_white.getHeight(), 0);
            }
            return;
        }
        g.setClip(x, y, w, h);
        // The corner marker is a fixed image when typeMainSub is 1; otherwise it is the fraCorner
        // frame chosen by setColorIcon.
        if (questCur.typeMainSub == 1) {
            g.drawRegion(AvMain.imgMain_Corner, 0, 0, AvMain.imgMain_Corner.getWidth(), AvMain.imgMain_Corner.getHeight(), 1, x + w - AvMain.imgMain_Corner.getWidth(), y + 1, 0);
        }
        else {
            AvMain.fraCorner.drawFrame(questCur.setColorIcon(), x + w - AvMain.fraCorner.frameWidth, y + 1, 1, g);
        }
        int yPaint = y + 2;
        g.setClip(x, yPaint, w, h - 2);
        g.translate(0, -this.list_Info.cmx);
        for (int i = 0; i < questCur.contentPaint.Length; ++i) {
            AvMain.setTextColor(0, 0).drawString(g, questCur.contentPaint[i], x + 2, yPaint + i * GameCanvas.hText + this.yCm, 0);
        }
        if (questCur.vecItem != null && questCur.vecItem.size() > 0) {
            // Reward boxes start 5 px below the last content line. setPosVecItem returns one x,y
            // pair per element, and each item is drawn with the box image over it.
            int[][] pos = questCur.setPosVecItem(x + 2, yPaint + questCur.contentPaint.Length * GameCanvas.hText + 5 + this.yCm, w);
            for (int j = 0; j < questCur.vecItem.size(); ++j) {
                MainItem it = (MainItem)questCur.vecItem.elementAt(j);
                if (it != null) {
                    int xI = pos[j][0];
                    int yI = pos[j][1];
                    it.paint(g, xI, yI, mImage.getImageWidth(AvMain.imgTab[4].image), true, false);
                    g.drawImage(AvMain.imgTab[4], xI, yI, 0);
                }
            }
        }
        if (questCur.vecMaybeItem != null && questCur.vecMaybeItem.size() > 0) {
            // The "can receive" block starts below the reward boxes, whose total height
            // gethVecItem measures using wInfo.
            int yPaintMay = yPaint + questCur.contentPaint.Length * GameCanvas.hText + 5 + this.yCm + questCur.gethVecItem(MainTab.wInfo, false);
            AvMain.setTextColor(0, 0).drawString(g, Lang.canReceive, x + 2, yPaintMay, 0);
            int[][] pos = questCur.setPosVecMaybeItem(x + 2, yPaintMay + GameCanvas.hText + 5, w);
            for (int j = 0; j < questCur.vecMaybeItem.size(); ++j) {
                MainItem it = (MainItem)questCur.vecMaybeItem.elementAt(j);
                if (it != null) {
                    int xI = pos[j][0];
                    int yI = pos[j][1];
                    it.paint(g, xI, yI, mImage.getImageWidth(AvMain.imgTab[4].image), true, false);
                    g.drawImage(AvMain.imgTab[4], xI, yI, 0);
                }
            }
        }
        // Clears the list translation so that drawing after this call is not offset.
        GameCanvas.resetTrans(g);
    }
    /// <summary>
    /// Draws a resizable frame. imgTab[13] stacks 4 corner pieces vertically, and imgTab[18] stacks
    /// 4 edge pieces: top, left, right and bottom. Width and height are raised to at least 3 pieces
    /// so the corners never overlap.
    /// </summary>
    public static void paintInfoRec(mGraphics g, int x, int y, int w, int h) {
        int lzImage = 4;
        int w2 = AvMain.imgTab[13].getWidth();
        int h2 = AvMain.imgTab[13].getHeight() / lzImage;
        if (w < 3 * w2) {
            w = 3 * w2;
        }
        if (h < 3 * h2) {
            h = 3 * h2;
        }
        int ws = w - 2 * w2;
        int hs = h - 2 * h2;
        g.setColor(color_gray_bg);
        g.fillRect(x + 1, y + 1, w - 2, h - 2);
        // Edge tiles are counted with rounding up. The last tile is placed to end where the far
        // corner begins, overlapping the tile before it. For example, w=50 and w2=8 give ws=34 and
        // 5 tiles, with the last at x+34.
        int nTileW = ws / w2;
        if (ws % w2 > 0) {
            ++nTileW;
        }
        for (int n = 0; n < nTileW; ++n) {
            if (n < nTileW - 1) {
                g.drawRegion(AvMain.imgTab[18], 0, 0, w2, h2, 0, x + w2 + n * w2, y, 0);
                g.drawRegion(AvMain.imgTab[18], 0, 3 * h2, w2, h2, 0, x + w2 + n * w2, y + h - h2, 0);
            }
            else {
                g.drawRegion(AvMain.imgTab[18], 0, 0, w2, h2, 0, x + ws, y, 0);
                g.drawRegion(AvMain.imgTab[18], 0, 3 * h2, w2, h2, 0, x + ws, y + h - h2, 0);
            }
        }
        int nTileH = hs / h2;
        if (hs % h2 > 0) {
            ++nTileH;
        }
        for (int m = 0; m < nTileH; ++m) {
            if (m < nTileH - 1) {
                g.drawRegion(AvMain.imgTab[18], 0, h2, w2, h2, 0, x, y + h2 + m * w2, 0);
                g.drawRegion(AvMain.imgTab[18], 0, 2 * h2, w2, h2, 0, x + w - w2, y + h2 + m * w2, 0);
            }
            else {
                g.drawRegion(AvMain.imgTab[18], 0, h2, w2, h2, 0, x, y + hs, 0);
                g.drawRegion(AvMain.imgTab[18], 0, 2 * h2, w2, h2, 0, x + w - w2, y + hs, 0);
            }
        }
        g.drawRegion(AvMain.imgTab[13], 0, 0, w2, h2, 0, x, y, 0);
        g.drawRegion(AvMain.imgTab[13], 0, h2, w2, h2, 0, x + w - w2, y, 0);
        g.drawRegion(AvMain.imgTab[13], 0, 2 * h2, w2, h2, 0, x + w - w2, y + h - h2, 0);
        g.drawRegion(AvMain.imgTab[13], 0, 3 * h2, w2, h2, 0, x, y + h - h2, 0);
    }
    public override void paint(mGraphics g) {
        base.paint(g);
    }
    /// <summary>
    /// Each frame moves the info list camera and advances the queued effects.
    /// </summary>
    public override void update() {
        base.update();
        this.list_Info.moveCamera();
        this.UpdateEff();
    }
    public override void updatekey() {
        base.updatekey();
    }
    /// <summary>
    /// A pointer anywhere in the info pane's column, over the full canvas height, drags list_Info.
    /// </summary>
    public override void updatePointer() {
        base.updatePointer();
        if (GameCanvas.isPoint(xInfo, 0, wInfo, MotherCanvas.h, 0)) {
            this.list_Info.update_Pos_UP_DOWN();
        }
        MainTab.cmdClose.updatePointer();
    }
    /// <summary>
    /// The side pane shows at once. The floating pane stays hidden until updateShowInfo has counted
    /// limitTimeShow calls.
    /// </summary>
    public void resetShowInfo() {
        if (this.isPaint_Tab_InfoItem) {
            this.isShowInfo = true;
        }
        else {
            this.isShowInfo = false;
        }
        this.timeShowInfo = 0;
        this.list_Info.cmx = 0;
        this.resetInfoList(0);
        this.resetnameTab();
    }
    /// <summary>
    /// While hidden, this counts calls and shows the pane at the limit by calling the setPosInfo
    /// hook. It also keeps pushing the shared instance's vertical-scroll pause ahead, so vertical
    /// scrolling cannot start before the pane is visible.
    /// </summary>
    public void updateShowInfo() {
        if (!this.isShowInfo) {
            ++this.timeShowInfo;
            if (this.timeShowInfo >= MainTab.limitTimeShow) {
                this.isShowInfo = true;
                this.setPosInfo();
            }
            MainTab.gI().timeRun_yCm = GameCanvas.timeNow + 2000L;
        }
        else {
            this.timeShowInfo = 0;
        }
    }
    /// <summary>
    /// The base version clears all three soft keys.
    /// </summary>
    public virtual void setPosCmd(mVector vec) {
        this.left = null;
        this.center = null;
        this.right = null;
    }
    public virtual void setPosInfo()
    {
    }
    /// <summary>
    /// Only positions the floating pane. It clamps the pane 8 px inside both canvas sides and
    /// between the command bar and 20 px above the bottom command bar. The left check runs last, so
    /// on a narrow canvas the left margin wins.
    /// </summary>
    public void setPosInfo(int xbe, int ybe) {
        if (this.isPaint_Tab_InfoItem) {
            return;
        }
        MainTab.xInfo = xbe;
        if (MainTab.xInfo + MainTab.wInfo > MotherCanvas.w - 8) {
            MainTab.xInfo = MotherCanvas.w - MainTab.wInfo - 8;
        }
        if (MainTab.xInfo < 8) {
            MainTab.xInfo = 8;
        }
        MainTab.yInfo = ybe;
        if (MainTab.yInfo < GameCanvas.hCommand) {
            MainTab.yInfo = GameCanvas.hCommand;
        }
        if (MainTab.yInfo + MainTab.hInfo > MotherCanvas.h - GameCanvas.hCommand - 20) {
            MainTab.yInfo = MotherCanvas.h - GameCanvas.hCommand - 20 - MainTab.hInfo;
        }
    }
    /// <summary>
    /// Nothing is drawn if no item is selected, or if the selected item's y after scrolling lies
    /// outside y0..y0+h.
    /// </summary>
    public void paintSelect_sword(mGraphics g, int select_item, int x, int y, int y0, int h, int wItem, int cmx) {
        if (select_item < 0) {
            return;
        }
        GameCanvas.resetTrans(g);
        if (y - cmx < y0 || y - cmx > y0 + h) {
            return;
        }
        int tick = 0;
        // The offset is 6 instead of 5 only when gameTick % 7 is 6, giving a short pulse once
        // every 7 ticks.
        if (GameCanvas.gameTick % 7 > 5) {
            tick = 1;
        }
        int dis = tick + 5;
        g.drawImage(AvMain.imgFocus, x - wItem + dis, y - wItem - cmx + dis, 0);
    }
    /// <summary>
    /// Index 0 closes the tab screen. Most screens return to their lastScreen; the shop with
    /// isShowHanhTrang set instead opens tabAllScr with inventory type 0 and its first tab
    /// selected. Type 2 popups are then cleared, and every index still reaches the base handler.
    /// </summary>
    public override void commandPointer(int index, int subIndex) {
        if (index == 0) {
            if (GameCanvas.currentScreen == GameCanvas.tabAllScr) {
                GameCanvas.tabAllScr.lastScreen.Show(GameCanvas.tabAllScr.lastScreen);

            } else if (GameCanvas.currentScreen == GameCanvas.tabShopScr) {
                if (GameCanvas.tabShopScr.tabCurrent.isShowHanhTrang) {
                    GameCanvas.tabInven.setTypeInven(0);
                    GameCanvas.tabAllScr.idSelect = 0;
                    GameCanvas.tabAllScr.Show(GameCanvas.game);
                } else {
                    GameCanvas.tabShopScr.lastScreen.Show(GameCanvas.tabShopScr.lastScreen);
                }
            } else if (GameCanvas.currentScreen == GameCanvas.tabClanScr) {
                GameCanvas.tabClanScr.lastScreen.Show(GameCanvas.tabClanScr.lastScreen);
            } else if (GameCanvas.currentScreen == GameCanvas.tabChatScr) {
                GameCanvas.tabChatScr.lastScreen.Show(GameCanvas.tabChatScr.lastScreen);
            }
            GameCanvas.requestPopup.removeVec_type(2);
        }
        base.commandPointer(index, subIndex);
    }
    /// <summary>
    /// Places a command button just below the area. For iTab below 3, pos 0, 1 and 2 mean left,
    /// centre and right across w, and small screens with sizeList other than 1 pack them into fixed
    /// left slots. Otherwise the span covers w plus winfo plus 12.
    /// </summary>
    public static iCommand setPosCMD(int x, int y, int w, int h, int winfo, iCommand cmd, int pos, int iTab, int sizeList) {
        int cmdY = y + h;
        bool isSmallScreen = GameCanvas.isSmallScreen;
        if (iTab < 3) {
            if (pos == 0) {
                cmd.setPosBtn(x, cmdY, iCommand.wButtonCmd, iCommand.hButtonCmd, cmd.caption);
            }
            else if (pos == 2) {
                int xcmd = x + w - iCommand.wButtonCmd;
                if (isSmallScreen && sizeList != 1) {
                    xcmd = x + (iCommand.wButtonCmd + 3) * 2;
                }
                cmd.setPosBtn(xcmd, cmdY, iCommand.wButtonCmd, iCommand.hButtonCmd, cmd.caption);
            }
            else if (pos == 1) {
                int xcmd = x + (w - iCommand.wButtonCmd) / 2;
                if (isSmallScreen && sizeList != 1) {
                    xcmd = x + iCommand.wButtonCmd + 3;
                }
                cmd.setPosBtn(xcmd, cmdY, iCommand.wButtonCmd, iCommand.hButtonCmd, cmd.caption);
            }
        }
        else if (pos == 0) {
            cmd.setPosBtn(x, cmdY, iCommand.wButtonCmd, iCommand.hButtonCmd, cmd.caption);
        }
        else if (pos == 2) {
            // For example, x=10, w=150, winfo=100 and a 50 px button give a right-hand x of
            // 10+150+100-50+12 = 222. Any other pos value leaves the command unchanged.
            int xcmd2 = x + w + winfo - iCommand.wButtonCmd + 12;
            cmd.setPosBtn(xcmd2, cmdY, iCommand.wButtonCmd, iCommand.hButtonCmd, cmd.caption);
        }
        else if (pos == 1) {
            int xcmd = x + (w + winfo - iCommand.wButtonCmd + 12) / 2;
            cmd.setPosBtn(xcmd, cmdY, iCommand.wButtonCmd, iCommand.hButtonCmd, cmd.caption);
        }
        return cmd;
    }
    /// <summary>
    /// Effects are stored in vecEff and later drawn only by paintEff calls whose level matches
    /// levelPaint.
    /// </summary>
    public void createEff(int type, int subType, int x, int y, int levelPaint, int dir) {
        Effect_End eff = new Effect_End(type, subType, x, y, levelPaint, dir);
        this.vecEff.addElement(eff);
    }
    public void paintEff(mGraphics g, int level) {
        for (int i = 0; i < this.vecEff.size(); ++i) {
            MainEffect eff = (MainEffect)this.vecEff.elementAt(i);
            if (eff.levelPaint == level) {
                eff.paint(g);
            }
        }
    }
    /// <summary>
    /// When an effect reports isRemove after updating, it is removed and i is stepped back so the
    /// next effect is not skipped.
    /// </summary>
    public void UpdateEff() {
        for (int i = 0; i < this.vecEff.size(); ++i) {
            MainEffect eff = (MainEffect)this.vecEff.elementAt(i);
            eff.update();
            if (eff.isRemove) {
                this.vecEff.removeElement(eff);
                --i;
            }
        }
    }
    /// <summary>
    /// These hooks have empty bodies here.
    /// </summary>
    public virtual void setDone(int type, MainItem it){}
    public virtual void setDone_vec(MainItem it, mVector vec){}
}
