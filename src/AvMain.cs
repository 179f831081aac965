/*
 * Provides a base for screen objects that hold left, right, center and back commands, plus static
 * drawing helpers and shared images for framed panels, tabs, buttons, text fields, shadowed text
 * and animated icons. The constructor writes the soft-key positions into static fields from the
 * canvas size. paintCmd and updatePointer then read those fields, so the most recently built
 * instance sets the layout for every instance. Subclasses override paint, update, updatekey and
 * the command hooks; the base update scrolls a tab title through static counters that paintTabName
 * writes and update_cmx_TabName advances. Color ids 0 to 8 map to packed colors and fonts, and the
 * tiled border painters mostly fill a background, lay edge tiles with the last one pinned to the
 * far end, then draw corners on top.
 */
using System;

/// <summary>
/// Commands are per instance, while every static image, position and scroll counter is shared by
/// all instances.
/// </summary>
public class AvMain
{
	/// <summary>
	/// Painted at the left soft-key spot; updatekey runs it when key slot 12 is held, and
	/// updatePointer runs it on a touch inside its button rectangle.
	/// </summary>
	public iCommand left;

	/// <summary>
	/// Painted at the right soft-key spot; key slot 13 runs it only when no misc request is pending
	/// in the request popup.
	/// </summary>
	public iCommand right;

	/// <summary>
	/// Painted at the center soft-key spot and run by the fire key. Without touch input, key slot 5
	/// must also be held.
	/// </summary>
	public iCommand center;

	/// <summary>
	/// Only updatekeyPC runs this command, on key 41, or on key 13 when touch input is active.
	/// </summary>
	public iCommand backCMD;

	/// <summary>
	/// Color ids used by getColor, setTextColor and the font helpers. setTextColor falls back to a
	/// white font for ids outside 0 to 8, while getColor falls back to color_purple_violet.
	/// </summary>
	public const sbyte COLOR_WHITE = 0;

	public const sbyte COLOR_GREEN = 1;

	public const sbyte COLOR_PURPLE = 2;

	public const sbyte COLOR_ORANGE = 3;

	public const sbyte COLOR_BLUE = 4;

	public const sbyte COLOR_YELLOW = 5;

	public const sbyte COLOR_RED = 6;

	public const sbyte COLOR_BLACK = 7;

	public const sbyte COLOR_BROWN = 8;

	/// <summary>
	/// Packed color values that the painters below pass to mGraphics.setColor.
	/// </summary>
	public const int color_black = 1313820;

	public const int color_black_light = 4079166;

	public const int color_white = 15921908;

	public const int color_gray_dark_bg = 4275009;

	public const int color_gray_bg = 5130830;

	public const int color_gray_light_bg = 7829111;

	public const int color_red_dark_bg = 4465716;

	public const int color_red = 15091518;

	public const int color_yellow_dark = 15384579;

	public const int color_yellow_lemon = 14341214;

	public const int color_brown = 11495461;

	public const int color_brown_yellow = 15972174;

	public const int color_brown_light = 9852470;

	public const int color_brown_dark = 8735792;

	public const int color_purple_dark = 5713474;

	public const int color_purple_violet = 9778892;

	public const int color_blue = 3823584;

	public const int color_orange = 15230487;

	public const int color_orange_dark_bg = 13794604;

	public const int color_green_dark = 2786816;

	public const int color_green_light = 8447550;

	public const int color_gold = 15650048;

	public const int color_yellow = 12160849;

	public const int color_yellow_bg_select = 13021061;

	public const int color_brown_light_bg_select = 8476992;

	public const int color_brown_bg_select = 0x593D2F;

	public const int color_brown_dark_bg_select = 3417627;

	public const int color_coffee_light_bg_select = 15376979;

	public const int color_coffee_bg_select = 13468218;

	public const int color_coffee_dark_bg_select = 6833182;

	/// <summary>
	/// Item background colors, returned by getColor_ItemBg and getColor_Rank and used for the
	/// highlight fills in paintRect_Item.
	/// </summary>
	public const int color_item_white = 15987701;

	public const int color_item_green = 6021888;

	public const int color_item_purple = 10179731;

	public const int color_item_orange = 12878399;

	public const int color_item_blue = 4752079;

	public const int color_item_yellow = 10986311;

	public const int color_item_red = 14239302;

	public const int color_item_black = 2039326;

	public const int color_font_item_white = 15987701;

	public const int color_font_item_green = 6021888;

	public const int color_font_item_purple = 11895551;

	public const int color_font_item_orange = 15241529;

	public const int color_font_item_blue = 6005247;

	public const int color_font_item_yellow = 14933047;

	public const int color_font_item_red = 16735067;

	public const int color_font_item_black = 2697256;

	public const int color_font_item_brown = 4857612;

	public const int color_hp_mon_0 = 377858;

	public const int color_hp_mon_1 = 4774984;

	public const int color_hp_mon_2 = 6478434;

	public const int color_hp_mon_3 = 9101706;

	public const int color_hp_mon_4 = 12184505;

	public const int color_hp_mon_5 = 16711422;

	public static int wimg;

	public static mImage imgSelected_hand;

	public static mImage imgHpBar_0;

	public static mImage imgHpBar_1;

	public static mImage imgHpBar_2;

	public static mImage imgFocus;

	public static mImage imgFocus_rec;

	/// <summary>
	/// imgDelay4 below is the tile that paintImgDeley repeats across its area.
	/// </summary>
	public static mImage imgDelay;

	public static mImage imgItem_bound;

	public static mImage imgBoard;

	/// <summary>
	/// Corner piece for paintCorner; while it is null, paintCorner draws nothing.
	/// </summary>
	public static mImage imgBg_corner;

	public static mImage imgMain_Corner;

	public static mImage imgVS;

	public static mImage imgDelay4;

	/// <summary>
	/// Loaded on first demand by paintIconRank, and only for the diamond rank.
	/// </summary>
	public static mImage imgRank2;

	public static mImage imgTicket;

	public static FrameImage fraPk;

	public static FrameImage fraFogetPass;

	public static FrameImage fraTextField;

	public static FrameImage fraTextField1;

	/// <summary>
	/// Animation strip for paintLoadImg; its nFrame sets how far the automatic frame index wraps.
	/// </summary>
	public static FrameImage imgLoadImage;

	public static FrameImage frabtn_vuong0;

	public static FrameImage frabtn_vuong1;

	public static FrameImage fra_Money;

	public static FrameImage fraQuest;

	public static FrameImage fraDelay;

	public static FrameImage fraDelay2;

	public static FrameImage fraStarIcon;

	public static FrameImage fraHPboss;

	public static FrameImage fraHPboss_1;

	public static FrameImage fraHPMon;

	public static FrameImage fraIconNpc;

	public static FrameImage fraPlusSkillPoint;

	public static FrameImage fraResist;

	public static FrameImage fraAura;

	public static FrameImage fraSmallArrow;

	public static FrameImage fraRank;

	public static FrameImage fraCorner;

	public static FrameImage fra_PVE_Bar_0;

	public static FrameImage fra_PVE_Bar_1;

	/// <summary>
	/// Loaded on first demand by paintOnlineStatus as a three-frame strip.
	/// </summary>
	public static FrameImage fraDOT;

	public static FrameImage fraNoti;

	public static FrameImage fraBg_info;

	public static FrameImage fraSkull;

	public static FrameImage fraIconHoatDong;

	public static FrameImage frabtn_vuong_1_0;

	public static FrameImage frabtn_vuong_1_1;

	public static int[] sizeUpgradeEff = new int[3] { 2, 1, 1 };

	public static int[][] colorUpgradeEffect = new int[7][]
	{
		new int[6] { 16777215, 15000805, 13487823, 11711155, 9671828, 7895160 },
		new int[6] { 61952, 58624, 52224, 45824, 39168, 32768 },
		new int[6] { 13500671, 12058853, 10682572, 9371827, 7995545, 6684800 },
		new int[6] { 16744192, 15037184, 13395456, 11753728, 10046464, 8404992 },
		new int[6] { 37119, 33509, 28108, 24499, 21145, 17536 },
		new int[6] { 16776192, 15063040, 12635136, 11776256, 10063872, 8290304 },
		new int[6] { 16711705, 15007767, 13369364, 11730962, 10027023, 8388621 }
	};

	public static mImage[] imghitScr = new mImage[3];

	/// <summary>
	/// Tab skin pieces. The painters below read slots 1, 2, 3, 7, 8, 9, 10, 12, 14, 15, 17, 19 and
	/// 20, so those slots must be loaded before any of them runs.
	/// </summary>
	public static mImage[] imgTab = new mImage[22];

	public static int[] color = new int[2] { color_black, color_white };

	public const int SELECTED_COLOR = 6846863;

	/// <summary>
	/// Soft-key origins, written by the constructor and read by paintCmd and updatePointer for hit
	/// testing, so drawing and touch areas always match.
	/// </summary>
	public static int x_cmdLeft;

	public static int y_cmdLeft;

	public static int x_cmdRight;

	public static int y_cmdRight;

	public static int x_cmdCenter;

	public static int y_cmdCenter;

	/// <summary>
	/// Current scroll offset in pixels that paintTabName subtracts from the title's x position.
	/// </summary>
	public static int cmx_tabname;

	/// <summary>
	/// Pixels by which the last painted tab title overflows its area. It is rewritten on each
	/// paintTabName call, and a value of zero or less means the title fits.
	/// </summary>
	public static int cmx_tabnamemax;

	/// <summary>
	/// Last seen overflow. When it differs from cmx_tabnamemax, a new title is assumed and the
	/// scroll restarts from zero.
	/// </summary>
	public static int cmx_tabnamemax_old;

	/// <summary>
	/// Counts updates spent holding at the end of the scroll; past 50 the scroll resets.
	/// </summary>
	public static int count_cmx_tabname;

	/// <summary>
	/// GameCanvas.timeNow value before which the scroll does not start moving, set to 1500 past the
	/// moment of reset.
	/// </summary>
	public static long time_cmx_tabname;

	/// <summary>
	/// Created on the first paintWarning call, which draws nothing that frame.
	/// </summary>
	private FrameImage fraWarning;

	/// <summary>
	/// paintOnlineStatus draws frame 2 of fraDOT for stt_online and frame 0 for any other value,
	/// stt_off included.
	/// </summary>
	public const sbyte stt_online = 0;

	public const sbyte stt_off = 1;

	/// <summary>
	/// Places the left key at x 1, the right key flush with the right edge and the center key
	/// centered on MotherCanvas.hw, all one pixel above the bottom. For a 320x240 canvas and a
	/// 60x20 button: left (1,219), right (259,219), center (hw-30,219). Build instances after the
	/// canvas size is known, because the statics are overwritten on every construction.
	/// </summary>
	public AvMain()
	{
		x_cmdLeft = 1;
		y_cmdLeft = MotherCanvas.h - iCommand.hButtonCmd - 1;
		x_cmdRight = MotherCanvas.w - iCommand.wButtonCmd - 1;
		y_cmdRight = MotherCanvas.h - iCommand.hButtonCmd - 1;
		x_cmdCenter = MotherCanvas.hw - iCommand.wButtonCmd / 2;
		y_cmdCenter = MotherCanvas.h - iCommand.hButtonCmd - 1;
	}

	/// <summary>
	/// Base painting draws only the soft keys, and only when no dialog is open and the menu is
	/// hidden, so overlays are not covered by command buttons.
	/// </summary>
	public virtual void paint(mGraphics g)
	{
		GameCanvas.resetTrans(g);
		if (GameCanvas.currentDialog == null && !GameCanvas.menu.isShowMenu)
		{
			paintCmd(g);
		}
	}

	/// <summary>
	/// Draws the same corner image at all four corners of the rectangle, each with a different
	/// transform. The corners pulse outward: ticks 0 to 10 of every 20 use offset 1 and ticks 11 to
	/// 19 use offset 2. The right-hand corners sit one more pixel to the right.
	/// </summary>
	public static void paintCorner(mGraphics g, int x, int y, int w, int h, bool isTick)
	{
		if (imgBg_corner == null)
		{
			return;
		}
		int offset = 1;
		if (GameCanvas.gameTick % 20 > 10)
		{
			offset = 2;
		}
		int size = imgBg_corner.getWidth();
		g.drawRegion(imgBg_corner, 0, 0, size, size, 0, x - offset, y - offset, 0);
		g.drawRegion(imgBg_corner, 0, 0, size, size, 2, x + w - size + offset + 1, y - offset, 0);
		g.drawRegion(imgBg_corner, 0, 0, size, size, 3, x + w - size + offset + 1, y + h - size + offset, 0);
		g.drawRegion(imgBg_corner, 0, 0, size, size, 6, x - offset, y + h - size + offset, 0);
	}

	/// <summary>
	/// A non-negative f draws that frame. A negative f animates at one frame per two ticks,
	/// wrapping by nFrame; with 8 frames, tick 37 gives 37/2=18, and 18%8 gives frame 2.
	/// </summary>
	public static void paintLoadImg(mGraphics g, int f, int xp, int yp, int anchor)
	{
		if (f >= 0)
		{
			imgLoadImage.drawFrame(f, xp, yp, 0, anchor, g);
		}
		else
		{
			imgLoadImage.drawFrame(GameCanvas.gameTick / 2 % imgLoadImage.nFrame, xp, yp, 0, anchor, g);
		}
	}

	/// <summary>
	/// Passes the overflow measured by the last paintTabName, so the title scroll advances once per
	/// update.
	/// </summary>
	public virtual void update()
	{
		update_cmx_TabName(cmx_tabnamemax);
	}

	public virtual void keypress(int keyCode)
	{
	}

	/// <summary>
	/// Each command is drawn only if set, at the shared static positions.
	/// </summary>
	public void paintCmd(mGraphics g)
	{
		if (left != null)
		{
			left.paint(g, x_cmdLeft, y_cmdLeft);
		}
		if (right != null)
		{
			right.paint(g, x_cmdRight, y_cmdRight);
		}
		if (center != null)
		{
			center.paint(g, x_cmdCenter, y_cmdCenter);
		}
	}

	/// <summary>
	/// Draws only the captions of the commands, centered in the command bar's height, and nothing
	/// while a dialog is open. Small screens use the pixel font 27 pixels in from the edges; other
	/// screens use shadowed text 30 pixels in and 4 pixels higher.
	/// </summary>
	public void paintCmd_OnlyText(mGraphics g)
	{
		if (GameCanvas.currentDialog != null)
		{
			return;
		}
		GameCanvas.resetTrans(g);
		if (GameCanvas.isSmallScreen)
		{
			paintCmd_OnlyText_Small(g);
		}
		else
		{
			if (left != null)
			{
				Font3dWhite(g, left.caption, 30, MotherCanvas.h - iCommand.hButtonCmd / 2 - 4, 2);
			}
			if (right != null)
			{
				Font3dWhite(g, right.caption, MotherCanvas.w - 30, MotherCanvas.h - iCommand.hButtonCmd / 2 - 4, 2);
			}
			if (center != null)
			{
				Font3dWhite(g, center.caption, MotherCanvas.hw, MotherCanvas.h - iCommand.hButtonCmd / 2 - 4, 2);
			}
		}
	}

	public void paintCmd_OnlyText_Small(mGraphics g)
	{
		if (left != null)
		{
			mFont.pixel_white.drawString(g, left.caption, 27, MotherCanvas.h - iCommand.hButtonCmd / 2 + 1, 2);
		}
		if (right != null)
		{
			mFont.pixel_white.drawString(g, right.caption, MotherCanvas.w - 27, MotherCanvas.h - iCommand.hButtonCmd / 2 + 1, 2);
		}
		if (center != null)
		{
			mFont.pixel_white.drawString(g, center.caption, MotherCanvas.hw, MotherCanvas.h - iCommand.hButtonCmd / 2 + 1, 2);
		}
	}

	/// <summary>
	/// Empty hooks for subclasses; the base class ignores the index and subIndex values.
	/// </summary>
	public virtual void commandTab(int index, int subIndex)
	{
	}

	public virtual void commandMenu(int index, int subIndex)
	{
	}

	public virtual void commandPointer(int index, int subIndex)
	{
	}

	/// <summary>
	/// Draws an item slot: fill, outer outline and inner outline from the brown color set, or from
	/// the coffee set when selected. A positive wItem draws a one-pixel divider at x+1+wItem and
	/// limits the typeCheck fill to that width. typeCheck 1 fills yellow, 2 fills red and any other
	/// value adds no fill. With w 100, wItem 30 and typeCheck 2, the divider is at x+31 and the red
	/// fill spans 27 pixels from x+2.
	/// </summary>
	public static void paintRect_Item(mGraphics g, int x, int y, int w, int h, int wItem, bool isSelect, int typeCheck)
	{
		int[] colors = new int[3] { color_brown_bg_select, color_brown_light_bg_select, color_brown_dark_bg_select };
		if (isSelect)
		{
			colors = new int[3] { color_coffee_bg_select, color_coffee_light_bg_select, color_coffee_dark_bg_select };
		}
		g.setColor(colors[0]);
		g.fillRect(x + 2, y + 1, w - 3, h - 3);
		g.setColor(colors[2]);
		g.drawRect(x, y, w, h - 1);
		g.setColor(colors[1]);
		g.drawRect(x + 1, y, w - 2, h - 2);
		int wFill = wItem;
		if (wItem > 0)
		{
			g.fillRect(x + 1 + wItem, y, 1, h - 2);
		}
		else
		{
			wFill = w;
		}
		switch (typeCheck)
		{
		case 1:
			g.setColor(color_item_yellow);
			g.fillRect(x + 2, y + 1, wFill - 3, h - 3);
			break;
		case 2:
			g.setColor(color_item_red);
			g.fillRect(x + 2, y + 1, wFill - 3, h - 3);
			break;
		}
		// Selected slots get pulsing corners drawn one pixel outside the box.
		if (isSelect)
		{
			paintCorner(g, x - 1, y - 1, w + 1, h + 2, isTick: true);
		}
	}

	/// <summary>
	/// Nine-slice panel. corner and edge each hold four pieces stacked vertically, each one quarter
	/// of the image height. The panel is filled first, top and bottom edges use pieces 0 and 3,
	/// sides use pieces 1 and 2, and the corners are drawn last over the edge ends. isBlack chooses
	/// slots 14 and 19 instead of 15 and 20.
	/// </summary>
	public static void paintRect(mGraphics g, int x, int y, int w, int h, bool isBlack)
	{
		mImage corner = ((!isBlack) ? imgTab[15] : imgTab[14]);
		mImage edge = ((!isBlack) ? imgTab[20] : imgTab[19]);
		int parts = 4;
		int width = corner.getWidth();
		int height = corner.getHeight() / parts;
		// Enforces a minimum of three pieces each way, so there is always room for two corners and
		// one edge; with 8-pixel pieces, a w of 10 becomes 24.
		if (w < 3 * width)
		{
			w = 3 * width;
		}
		if (h < 3 * height)
		{
			h = 3 * height;
		}
		int wInner = w - 2 * width;
		int hInner = h - 2 * height;
		g.setColor(color_brown_dark);
		g.fillRect(x + 1, y + 1, w - 2, h - 2);
		// Rounds the tile count up, and the last tile is pinned to x+wInner so it overlaps its
		// neighbour instead of running into the corner. With width 8 and w 30, wInner is 14,
		// giving two tiles at x+8 and x+14 that end at x+22, where the right corner begins.
		int countX = wInner / width;
		if (wInner % width > 0)
		{
			countX++;
		}
		for (int i = 0; i < countX; i++)
		{
			if (i < countX - 1)
			{
				g.drawRegion(edge, 0, 0, width, height, 0, x + width + i * width, y, 0);
				g.drawRegion(edge, 0, 3 * height, width, height, 0, x + width + i * width, y + h - height, 0);
			}
			else
			{
				g.drawRegion(edge, 0, 0, width, height, 0, x + wInner, y, 0);
				g.drawRegion(edge, 0, 3 * height, width, height, 0, x + wInner, y + h - height, 0);
			}
		}
		// Same round-up and pin-to-end rule for the side edges, using the piece height.
		int countY = hInner / height;
		if (hInner % height > 0)
		{
			countY++;
		}
		for (int j = 0; j < countY; j++)
		{
			if (j < countY - 1)
			{
				g.drawRegion(edge, 0, height, width, height, 0, x, y + height + j * height, 0);
				g.drawRegion(edge, 0, 2 * height, width, height, 0, x + w - width, y + height + j * height, 0);
			}
			else
			{
				g.drawRegion(edge, 0, height, width, height, 0, x, y + hInner, 0);
				g.drawRegion(edge, 0, 2 * height, width, height, 0, x + w - width, y + hInner, 0);
			}
		}
		g.drawRegion(corner, 0, 0, width, height, 0, x, y, 0);
		g.drawRegion(corner, 0, height, width, height, 0, x + w - width, y, 0);
		g.drawRegion(corner, 0, 2 * height, width, height, 0, x + w - width, y + h - height, 0);
		g.drawRegion(corner, 0, 3 * height, width, height, 0, x, y + h - height, 0);
	}

	/// <summary>
	/// Tab frame drawn inside the given rectangle: imgTab[2] tiles top and bottom, imgTab[7] tiles
	/// the sides, and imgTab[1] supplies four transformed corners. The background is then filled 3
	/// pixels inside the edge over the border's inner part, and imgTab[12] dots are optionally
	/// added 2 pixels in from each corner.
	/// </summary>
	public static void paintTab_menu(mGraphics g, int xTab, int yTab, int wTab, int hTab, bool isPaint_Dot)
	{
		int hTop = mImage.getImageHeight(imgTab[2].image);
		int wTop = mImage.getImageWidth(imgTab[2].image);
		int hSide = mImage.getImageHeight(imgTab[7].image);
		int wSide = mImage.getImageWidth(imgTab[7].image);
		int wCorner = mImage.getImageWidth(imgTab[1].image);
		int hCorner = mImage.getImageHeight(imgTab[1].image);
		int wDot = mImage.getImageWidth(imgTab[12].image);
		int hDot = mImage.getImageHeight(imgTab[12].image);
		// Integer division drops the remainder, so the span left uncovered by the loop is covered
		// by the pinned pieces drawn just before it.
		int countX = (wTab - 2 * wCorner) / wTop;
		int countY = (hTab - 2 * hCorner) / wTop;
		// Pins one top piece and one bottom piece just before the right corner, and one piece on
		// each side just above the bottom corner. With wTab 100, wCorner 10 and wTop 12, countX is
		// 6, the loop covers x+10 to x+82, and the pinned piece covers x+78 to x+90.
		g.drawRegion(imgTab[2], 0, 0, wTop, hTop, 0, xTab + wTab - wTop - wCorner, yTab, 0);
		g.drawRegion(imgTab[2], 0, 0, wTop, hTop, 1, xTab + wTab - wTop - wCorner, yTab + hTab - hTop, 0);
		g.drawRegion(imgTab[7], 0, 0, wSide, hSide, 0, xTab, yTab + hTab - wTop - wCorner, 0);
		g.drawRegion(imgTab[7], 0, 0, wSide, hSide, 2, xTab + wTab - hTop, yTab + hTab - wTop - wCorner, 0);
		for (int i = 0; i < countX; i++)
		{
			int xEdge = xTab + wCorner + i * wTop;
			g.drawRegion(imgTab[2], 0, 0, wTop, hTop, 0, xEdge, yTab, 0);
			g.drawRegion(imgTab[2], 0, 0, wTop, hTop, 1, xEdge, yTab + hTab - hTop, 0);
		}
		for (int j = 0; j < countY; j++)
		{
			int yEdge = yTab + hCorner + j * wTop;
			g.drawRegion(imgTab[7], 0, 0, wSide, hSide, 0, xTab, yEdge, 0);
			g.drawRegion(imgTab[7], 0, 0, wSide, hSide, 2, xTab + wTab - hTop, yEdge, 0);
		}
		g.drawRegion(imgTab[1], 0, 0, wCorner, hCorner, 0, xTab, yTab, 0);
		g.drawRegion(imgTab[1], 0, 0, wCorner, hCorner, 2, xTab + wTab - wCorner, yTab, 0);
		g.drawRegion(imgTab[1], 0, 0, wCorner, hCorner, 3, xTab + wTab - wCorner, yTab + hTab - hCorner, 0);
		g.drawRegion(imgTab[1], 0, 0, wCorner, hCorner, 1, xTab, yTab + hTab - hCorner, 0);
		int border = 3;
		g.setColor(color_orange_dark_bg);
		g.fillRect(xTab + border, yTab + border, wTab - 2 * border, hTab - 2 * border);
		if (isPaint_Dot)
		{
			int dotPad = 2;
			g.drawRegion(imgTab[12], 0, 0, wDot, hDot, 0, xTab + dotPad, yTab + dotPad, 0);
			g.drawRegion(imgTab[12], 0, 0, wDot, hDot, 2, xTab + wTab - dotPad - wDot, yTab + dotPad, 0);
			g.drawRegion(imgTab[12], 0, 0, wDot, hDot, 3, xTab + wTab - dotPad - wDot, yTab + hTab - dotPad - hDot, 0);
			g.drawRegion(imgTab[12], 0, 0, wDot, hDot, 1, xTab + dotPad, yTab + hTab - dotPad - hDot, 0);
		}
	}

	/// <summary>
	/// Unlike paintTab_menu, the rectangle given here is the inner area. The background is filled
	/// first, then the border is drawn outside it: top pieces end at yInTab, and side pieces start
	/// hTop to the left or at xInTab+wInTab. The corners are pulled 2 pixels inward to meet the
	/// edges. typeLink 0 adds a row of link pieces above the tab, 1 adds a column to the left, and
	/// any other value adds none.
	/// </summary>
	public static void paint_MainTab(mGraphics g, int xInTab, int yInTab, int wInTab, int hInTab, int typeLink, int numLink, int wItemBox, bool isPaintDarkBg)
	{
		int hTop = mImage.getImageHeight(imgTab[2].image);
		int wTop = mImage.getImageWidth(imgTab[2].image);
		int hSide = mImage.getImageHeight(imgTab[7].image);
		int wSide = mImage.getImageWidth(imgTab[7].image);
		int wCorner = mImage.getImageWidth(imgTab[1].image);
		int hCorner = mImage.getImageHeight(imgTab[1].image);
		int hLink = mImage.getImageHeight(imgTab[3].image);
		if (isPaintDarkBg)
		{
			g.setColor(color_gray_bg);
			g.fillRect(xInTab, yInTab, wInTab, hInTab);
		}
		else
		{
			g.setColor(color_orange_dark_bg);
			g.fillRect(xInTab, yInTab, wInTab, hInTab);
		}
		int pad = 2;
		int wInner = wInTab - 2 * pad;
		int hInner = hInTab - 2 * pad;
		// Tile counts come from the inner span less 2 pixels per side. Pieces pinned before the
		// loop cover any truncated remainder, as in paintTab_menu.
		int countX = wInner / wTop;
		int countY = hInner / wTop;
		g.drawRegion(imgTab[2], 0, 0, wTop, hTop, 0, xInTab + wInTab - wTop - pad, yInTab - hTop, 0);
		g.drawRegion(imgTab[2], 0, 0, wTop, hTop, 1, xInTab + wInTab - wTop - pad, yInTab + hInTab, 0);
		g.drawRegion(imgTab[7], 0, 0, wSide, hSide, 0, xInTab - hTop, yInTab + hInTab - wTop - pad, 0);
		g.drawRegion(imgTab[7], 0, 0, wSide, hSide, 2, xInTab + wInTab, yInTab + hInTab - wTop - pad, 0);
		for (int i = 0; i < countX; i++)
		{
			int xEdge = xInTab + pad + i * wTop;
			g.drawRegion(imgTab[2], 0, 0, wTop, hTop, 0, xEdge, yInTab - hTop, 0);
			g.drawRegion(imgTab[2], 0, 0, wTop, hTop, 1, xEdge, yInTab + hInTab, 0);
		}
		for (int j = 0; j < countY; j++)
		{
			int yEdge = yInTab + pad + j * wTop;
			g.drawRegion(imgTab[7], 0, 0, wSide, hSide, 0, xInTab - hTop, yEdge, 0);
			g.drawRegion(imgTab[7], 0, 0, wSide, hSide, 2, xInTab + wInTab, yEdge, 0);
		}
		g.drawRegion(imgTab[1], 0, 0, wCorner, hCorner, 0, xInTab - wCorner + pad, yInTab - hCorner + pad, 0);
		g.drawRegion(imgTab[1], 0, 0, wCorner, hCorner, 2, xInTab + wInTab - pad, yInTab - hCorner + pad, 0);
		g.drawRegion(imgTab[1], 0, 0, wCorner, hCorner, 3, xInTab + wInTab - pad, yInTab + hInTab - pad, 0);
		g.drawRegion(imgTab[1], 0, 0, wCorner, hCorner, 1, xInTab - hCorner + pad, yInTab + hInTab - pad, 0);
		// The link row starts half an item box in, minus one pixel, so each link piece lines up
		// with the middle of an item box wItemBox wide.
		if (typeLink == 0)
		{
			paint_LinkTab(g, xInTab + wItemBox / 2 - 1, yInTab - hTop - hLink, wItemBox, typeLink, numLink);
		}
		else if (typeLink == 1)
		{
			paint_LinkTab(g, xInTab - hTop - hLink, yInTab + wItemBox / 2 - 1, wItemBox, typeLink, numLink);
		}
	}

	/// <summary>
	/// Draws a title bar sitting above yTab and writes the title clipped inside it. It lays
	/// count=wTab/wMid tiles, with imgTab[8] at both ends (the last one mirrored by transform 2)
	/// and imgTab[9] between. Touch mode puts the imgTab[10] close button at the right and skips
	/// the last two tiles. A title wider than its area is left aligned and shifted by cmx_tabname,
	/// which update_cmx_TabName animates.
	/// </summary>
	public static void paintTabName(mGraphics g, int xTab, int yTab, int wTab, string name, int color)
	{
		int wMid = mImage.getImageWidth(imgTab[9].image);
		int hMid = mImage.getImageHeight(imgTab[9].image);
		int hEnd = mImage.getImageHeight(imgTab[8].image);
		int wEnd = mImage.getImageWidth(imgTab[8].image);
		int wClose = mImage.getImageWidth(imgTab[10].image);
		int hClose = mImage.getImageHeight(imgTab[10].image);
		int count = wTab / wMid;
		int rest = wTab % wMid;
		// Index of the last middle tile: count-2 without touch, and count-3 with touch, where two
		// slots go to the close button.
		int nMid = ((!GameCanvas.isTouch) ? (count - 2) : (count - 3));
		int x = xTab + 5;
		int y = yTab - hEnd + 6;
		int h = hEnd - 12;
		int wName = wTab;
		if (GameCanvas.isTouch)
		{
			// Text width with touch: one end piece less 5, the middle tiles, the close button less
			// 25, plus the remainder. For example, wEnd 15, wMid 10, wClose 35, wTab 100 and rest
			// 0 give 10+70+10 = 90.
			wName = wEnd - 5 + (count - 3) * wMid + (wClose - 25) + rest;
		}
		else
		{
			// Text width without touch: both end pieces less 5 each, plus the middle tiles and the
			// remainder. With wEnd 15, wMid 10 and wTab 100, this gives 20+80 = 100.
			wName = 2 * (wEnd - 5) + (count - 2) * wMid + rest;
		}
		// Extra middle tile placed after the remainder so the gap left when wTab is not a multiple
		// of wMid is covered before the loop draws over it.
		g.drawRegion(imgTab[9], 0, 0, wMid, hMid, 0, xTab + rest + nMid * wMid, yTab - hMid - 1, 0);
		for (int i = 0; i < count; i++)
		{
			mImage tile = ((i != 0 && i != count - 1) ? imgTab[9] : imgTab[8]);
			int transform = ((i == count - 1) ? 2 : 0);
			if (GameCanvas.isTouch)
			{
				g.drawRegion(imgTab[10], 0, 0, wClose, hClose, 0, xTab + wTab - wClose, yTab - hClose - 1, 0);
				if (i == count - 1 || i == count - 2)
				{
					continue;
				}
			}
			int x2 = xTab + i * mImage.getImageWidth(tile.image);
			int y2 = yTab - mImage.getImageHeight(tile.image) - 1;
			// When wTab leaves a remainder, the last end piece is pinned flush to the right edge
			// instead of following the regular step.
			if (rest > 0 && i == count - 1)
			{
				x2 = xTab + wTab - mImage.getImageWidth(tile.image);
			}
			g.drawRegion(tile, 0, 0, mImage.getImageWidth(tile.image), mImage.getImageHeight(tile.image), transform, x2, y2, 0);
		}
		mFont font = setTextColor(color, 1);
		g.setClip(x + 1, y, wName - 1, h);
		int anchor = 2;
		int xText = x + wName / 2;
		// Overflow between the text width and the text area less 2. A 130-pixel title in a
		// 100-pixel area gives 32, meaning the scroll runs 32 pixels, and the text switches from
		// centered on the area to starting at x+1.
		cmx_tabnamemax = font.getWidth(name) - (wName - 2);
		if (cmx_tabnamemax > 0)
		{
			anchor = 0;
			xText = x + 1;
		}
		if (name != null && !name.Equals(string.Empty))
		{
			font.drawString(g, name, xText - cmx_tabname, y + h / 2 - GameCanvas.hText / 2, anchor);
		}
		// Undoes the setClip above so later drawing is not limited to the title area.
		GameCanvas.resetTrans(g);
	}

	/// <summary>
	/// Drives the tab title scroll. A change in the measured overflow restarts it, and a title that
	/// fits does not move. Otherwise it waits until time_cmx_tabname passes, then moves one pixel
	/// per update until it reaches the overflow, holds there for 51 updates and resets, which
	/// starts the wait again. A 32-pixel overflow therefore takes 32 moving updates, followed by
	/// the hold.
	/// </summary>
	public static void update_cmx_TabName(int max)
	{
		if (cmx_tabnamemax_old != cmx_tabnamemax)
		{
			cmx_tabnamemax_old = cmx_tabnamemax;
			reset_cmx_tabname();
		}
		if (max <= 0)
		{
			return;
		}
		if (cmx_tabname >= cmx_tabnamemax)
		{
			count_cmx_tabname++;
			if (count_cmx_tabname > 50)
			{
				reset_cmx_tabname();
			}
		}
		else if (time_cmx_tabname - GameCanvas.timeNow < 0)
		{
			cmx_tabname++;
		}
	}

	public static void reset_cmx_tabname()
	{
		cmx_tabname = 0;
		count_cmx_tabname = 0;
		time_cmx_tabname = GameCanvas.timeNow + 1500;
	}

	/// <summary>
	/// Draws num link pieces. Type 0 uses imgTab[3] in a row stepping wcur along x; any other type
	/// uses imgTab[17] in a column stepping wcur along y.
	/// </summary>
	public static void paint_LinkTab(mGraphics g, int x, int y, int wcur, int type, int num)
	{
		g.setColor(color_black);
		for (int i = 0; i < num; i++)
		{
			int x2 = ((type == 0) ? (x + i * wcur) : x);
			int y2 = ((type == 0) ? y : (y + i * wcur));
			int transform = ((type == 0) ? 0 : 4);
			mImage link = imgTab[3];
			if (transform == 4)
			{
				link = imgTab[17];
			}
			g.drawRegion(link, 0, 0, mImage.getImageWidth(link.image), mImage.getImageHeight(link.image), 0, x2, y2, 0);
		}
	}

	/// <summary>
	/// Forwards to paintbutton_vuong, which takes the color index before the rectangle.
	/// </summary>
	public static void paintbutton(mGraphics g, int xDia, int yDia, int wDia, int hDia, int Indexcolor)
	{
		paintbutton_vuong(g, Indexcolor, xDia, yDia, wDia, hDia);
	}

	/// <summary>
	/// Framed button. Indexcolor 0 uses the frabtn_vuong0 and frabtn_vuong_1_0 pieces, and any
	/// other value uses the 1 pieces. Both sides are raised to at least two corner frames. A button
	/// exactly two corners each way is just the four corners drawn edge to edge. Otherwise edges
	/// are tiled with the last tile pinned, the inside is filled 2 pixels in, and the corners are
	/// drawn last.
	/// </summary>
	public static void paintbutton_vuong(mGraphics g, int Indexcolor, int xBut, int yBut, int wBut, int hBut)
	{
		FrameImage corner = ((Indexcolor != 0) ? frabtn_vuong1 : frabtn_vuong0);
		FrameImage edge = ((Indexcolor != 0) ? frabtn_vuong_1_1 : frabtn_vuong_1_0);
		if (wBut < corner.frameWidth * 2)
		{
			wBut = corner.frameWidth * 2;
		}
		if (hBut < corner.frameHeight * 2)
		{
			hBut = corner.frameHeight * 2;
		}
		int wInner = wBut - corner.frameWidth * 2;
		int hInner = hBut - corner.frameHeight * 2;
		int border = 2;
		if (wInner <= 0 && hInner <= 0)
		{
			corner.drawFrame(0, xBut, yBut, 0, g);
			corner.drawFrame(1, xBut + corner.frameWidth, yBut, 0, g);
			corner.drawFrame(2, xBut + corner.frameWidth, yBut + corner.frameHeight, 0, g);
			corner.drawFrame(3, xBut, yBut + corner.frameHeight, 0, g);
			return;
		}
		// Top and bottom use edge frames 0 and 3, and the sides use 1 and 2. The round-up count
		// plus the pinned final tile cover any remainder without overrunning the corners.
		int countX = wInner / edge.frameWidth;
		if (wInner % edge.frameWidth > 0)
		{
			countX++;
		}
		for (int i = 0; i < countX; i++)
		{
			if (i < countX - 1)
			{
				edge.drawFrame(0, xBut + corner.frameWidth + i * edge.frameWidth, yBut, 0, g);
				edge.drawFrame(3, xBut + corner.frameWidth + i * edge.frameWidth, yBut + hBut - edge.frameHeight, 0, g);
			}
			else
			{
				edge.drawFrame(0, xBut + wBut - corner.frameWidth - edge.frameWidth, yBut, 0, g);
				edge.drawFrame(3, xBut + wBut - corner.frameWidth - edge.frameWidth, yBut + hBut - edge.frameHeight, 0, g);
			}
		}
		// Side edges are skipped when the height holds only the two corners.
		if (hInner > 0)
		{
			int countY = hInner / edge.frameHeight;
			if (hInner % edge.frameHeight > 0)
			{
				countY++;
			}
			for (int j = 0; j < countY; j++)
			{
				if (j < countY - 1)
				{
					edge.drawFrame(1, xBut, yBut + corner.frameHeight + j * edge.frameHeight, 0, g);
					edge.drawFrame(2, xBut + wBut - edge.frameWidth, yBut + corner.frameHeight + j * edge.frameHeight, 0, g);
				}
				else
				{
					edge.drawFrame(1, xBut, yBut + hBut - corner.frameHeight - edge.frameHeight, 0, g);
					edge.drawFrame(2, xBut + wBut - edge.frameWidth, yBut + hBut - corner.frameHeight - edge.frameHeight, 0, g);
				}
			}
		}
		g.setColor(color_orange_dark_bg);
		g.fillRect(xBut + border, yBut + border, wBut - border * 2, hBut - border * 2);
		corner.drawFrame(0, xBut, yBut, 0, g);
		corner.drawFrame(1, xBut + wBut - corner.frameWidth, yBut, 0, g);
		corner.drawFrame(2, xBut + wBut - corner.frameWidth, yBut + hBut - corner.frameHeight, 0, g);
		corner.drawFrame(3, xBut, yBut + hBut - corner.frameHeight, 0, g);
	}

	public static void fill(int x, int y, int w, int h, int color, mGraphics g)
	{
		g.setColor(color);
		g.fillRect(x, y, w, h);
	}

	/// <summary>
	/// Text field frame. fraTextField gives four corner frames, and fraTextField1 tiles the edges,
	/// stepping by the corner frame size. The brown fill covers the middle band 2 pixels below the
	/// top and above the bottom. The final tile is pinned at xText+wInner (or yText+hInner) so it
	/// ends exactly where the far corner begins, and the corners are drawn last.
	/// </summary>
	public static void paintRectText(mGraphics g, int xText, int yText, int wText, int hText, bool isFocus)
	{
		int frameWidth = fraTextField.frameWidth;
		int frameHeight = fraTextField.frameHeight;
		int wInner = wText - 2 * frameWidth;
		int hInner = hText - 2 * frameHeight;
		g.setColor(color_brown_dark);
		g.fillRect(xText + frameWidth, yText + 2, wText - 2 * frameWidth, hText - 4);
		int countX = wInner / frameWidth;
		if (wInner % frameWidth > 0)
		{
			countX++;
		}
		for (int i = 0; i < countX; i++)
		{
			if (i < countX - 1)
			{
				fraTextField1.drawFrame(0, xText + frameWidth + i * frameWidth, yText, 0, g);
				fraTextField1.drawFrame(3, xText + frameWidth + i * frameWidth, yText + hText - frameHeight, 0, g);
			}
			else
			{
				fraTextField1.drawFrame(0, xText + wInner, yText, 0, g);
				fraTextField1.drawFrame(3, xText + wInner, yText + hText - frameHeight, 0, g);
			}
		}
		int countY = hInner / frameHeight;
		if (hInner % frameHeight > 0)
		{
			countY++;
		}
		for (int j = 0; j < countY; j++)
		{
			if (j < countY - 1)
			{
				fraTextField1.drawFrame(1, xText, yText + frameHeight + j * frameHeight, 0, g);
				fraTextField1.drawFrame(2, xText + wText - frameWidth, yText + frameHeight + j * frameHeight, 0, g);
			}
			else
			{
				fraTextField1.drawFrame(1, xText, yText + hInner, 0, g);
				fraTextField1.drawFrame(2, xText + wText - frameWidth, yText + hInner, 0, g);
			}
		}
		fraTextField.drawFrame(0, xText, yText, 0, g);
		fraTextField.drawFrame(1, xText + wText - frameWidth, yText, 0, g);
		fraTextField.drawFrame(2, xText + wText - frameWidth, yText + hText - frameHeight, 0, g);
		fraTextField.drawFrame(3, xText, yText + hText - frameHeight, 0, g);
	}

	/// <summary>
	/// Handles one key action per call, in priority order: fire, then slot 12, then slot 13. On
	/// fire, pending sell-item requests take the key before the center command. On slot 13, pending
	/// misc requests take it before the right command. Key states are cleared before each perform
	/// so the same press is not handled again on the next update.
	/// </summary>
	public virtual void updatekey()
	{
		if (GameCanvas.keyFire())
		{
			if (GameCanvas.requestPopup.vecRequest_sellItem.size() > 0)
			{
				GameCanvas.requestPopup.updatekeyVec(GameCanvas.requestPopup.vecRequest_sellItem);
			}
			else
			{
				if (center == null)
				{
					return;
				}
				bool isPress = false;
				// Without touch input, fire alone is not enough; slot 5 must also be held for the
				// center command to run.
				if (!GameCanvas.isTouch)
				{
					if (GameCanvas.keyMyHold[5])
					{
						isPress = true;
					}
				}
				else
				{
					isPress = true;
				}
				if (isPress)
				{
					GameCanvas.clearKeyPressed(5);
					GameCanvas.clearKeyHold(5);
					center.perform();
				}
			}
		}
		else if (GameCanvas.keyMyHold[12])
		{
			if (left != null)
			{
				GameCanvas.clearKeyPressed(12);
				GameCanvas.clearKeyHold(12);
				left.perform();
			}
		}
		else if (GameCanvas.keyMyHold[13])
		{
			if (GameCanvas.requestPopup.vecRequest_mics.size() > 0)
			{
				GameCanvas.requestPopup.updatekeyVec(GameCanvas.requestPopup.vecRequest_mics);
			}
			else if (right != null)
			{
				GameCanvas.clearKeyPressed(13);
				GameCanvas.clearKeyHold(13);
				right.perform();
			}
		}
	}

	/// <summary>
	/// Key 41, or key 13 under touch input, runs backCMD; only key 41's pressed and held state is
	/// cleared afterwards.
	/// </summary>
	public void updatekeyPC()
	{
		if ((GameCanvas.UseKey(41) || (GameCanvas.isTouch && GameCanvas.UseKey(13))) && backCMD != null)
		{
			GameCanvas.clearKeyPressed(41);
			GameCanvas.clearKeyHold(41);
			backCMD.perform();
		}
	}

	public virtual void updatekeyPCForTField()
	{
	}

	/// <summary>
	/// Touch only. Each command, checked independently, first updates its focus for its button
	/// rectangle. A command that reports isPosCmd handles the pointer itself; otherwise a selection
	/// inside the rectangle runs it.
	/// </summary>
	public virtual void updatePointer()
	{
		if (!GameCanvas.isTouch)
		{
			return;
		}
		if (left != null)
		{
			left.updateFocusCmd(x_cmdLeft, y_cmdLeft, left.wBtn, left.hBtn);
			if (left.isPosCmd())
			{
				left.updatePointer();
			}
			else if (GameCanvas.isPointSelect(x_cmdLeft, y_cmdLeft, left.wBtn, left.hBtn, 0))
			{
				left.perform();
			}
		}
		if (right != null)
		{
			right.updateFocusCmd(x_cmdRight, y_cmdRight, right.wBtn, right.hBtn);
			if (right.isPosCmd())
			{
				right.updatePointer();
			}
			else if (GameCanvas.isPointSelect(x_cmdRight, y_cmdRight, right.wBtn, right.hBtn, 0))
			{
				right.perform();
			}
		}
		if (center != null)
		{
			center.updateFocusCmd(x_cmdCenter, y_cmdCenter, center.wBtn, center.hBtn);
			if (center.isPosCmd())
			{
				center.updatePointer();
			}
			else if (GameCanvas.isPointSelect(x_cmdCenter, y_cmdCenter, center.wBtn, center.hBtn, 0))
			{
				center.perform();
			}
		}
	}

	/// <summary>
	/// Shadowed white text: a black copy one pixel down and right, then the white copy. Both are
	/// shifted up by half the font height, so y is the vertical center of the text.
	/// </summary>
	public static void Font3dWhite(mGraphics g, string str, int x, int y, int ar)
	{
		mFont.tahoma_7b_black.drawString(g, str, x + 1, y + 1 - mFont.tahoma_7b_black.getHeight() / 2, ar);
		mFont.tahoma_7b_white.drawString(g, str, x, y - mFont.tahoma_7b_white.getHeight() / 2, ar);
	}

	/// <summary>
	/// Same shadow and centering as Font3dWhite, but the front text uses the pixel font family for
	/// the given color id.
	/// </summary>
	public static void Font3dColor(mGraphics g, string str, int x, int y, int ar, sbyte color)
	{
		mFont.tahoma_7b_black.drawString(g, str, x + 1, y + 1 - mFont.tahoma_7b_black.getHeight() / 2, ar);
		setTextColor(color, 0).drawString(g, str, x, y - setTextColor(color, 0).getHeight() / 2, ar);
	}

	/// <summary>
	/// Both layers come from the pixel font family, with color as the shadow and color2 in front,
	/// and y is the top of the text without centering.
	/// </summary>
	public static void Font3dColorAndColor(mGraphics g, string str, int x, int y, int ar, sbyte color, sbyte color2)
	{
		setTextColor(color, 0).drawString(g, str, x + 1, y + 1, ar);
		setTextColor(color2, 0).drawString(g, str, x, y, ar);
	}

	/// <summary>
	/// COLOR_YELLOW gets a single black drop shadow, and any other color gets a black outline drawn
	/// at all eight one-pixel offsets. The front text then uses type 1, which setTextColor resolves
	/// to the tahoma_7b family.
	/// </summary>
	public static void FontBorderColor(mGraphics g, string str, int x, int y, int ar, int color)
	{
		if (color == COLOR_YELLOW)
		{
			mFont.tahoma_7b_black.drawString(g, str, x + 1, y + 1, ar);
		}
		else
		{
			mFont.tahoma_7b_black.drawString(g, str, x - 1, y - 1, ar);
			mFont.tahoma_7b_black.drawString(g, str, x - 1, y + 1, ar);
			mFont.tahoma_7b_black.drawString(g, str, x + 1, y - 1, ar);
			mFont.tahoma_7b_black.drawString(g, str, x + 1, y + 1, ar);
			mFont.tahoma_7b_black.drawString(g, str, x - 1, y, ar);
			mFont.tahoma_7b_black.drawString(g, str, x + 1, y, ar);
			mFont.tahoma_7b_black.drawString(g, str, x, y - 1, ar);
			mFont.tahoma_7b_black.drawString(g, str, x, y + 1, ar);
		}
		setTextColor(color, 1).drawString(g, str, x, y, ar);
	}

	/// <summary>
	/// Maps 0, 1, 2 and -1 to orange, purple, green and red color ids; any other id gives white.
	/// </summary>
	public static int getColor_ChatClan(int id)
	{
		return id switch
		{
			0 => COLOR_ORANGE, 
			1 => COLOR_PURPLE, 
			2 => COLOR_GREEN, 
			-1 => COLOR_RED, 
			_ => COLOR_WHITE, 
		};
	}

	/// <summary>
	/// Takes a color id and returns a packed background color. Green uses color_green_dark, and ids
	/// not listed, white and blue included, give color_gray_bg.
	/// </summary>
	public static int getColor_ItemBg(int id)
	{
		return id switch
		{
			COLOR_PURPLE => color_item_purple, 
			COLOR_ORANGE => color_item_orange, 
			COLOR_YELLOW => color_item_yellow, 
			COLOR_GREEN => color_green_dark, 
			_ => color_gray_bg, 
		};
	}

	/// <summary>
	/// Upgrade levels come in pairs: 0-1 white, 2-3 blue, 4-5 yellow, 6-7 purple, 8-10 orange.
	/// Negative levels and levels above 10 give red.
	/// </summary>
	public static sbyte getColor_Item_Upgrade(short lv)
	{
		return lv switch
		{
			0 => COLOR_WHITE, 
			1 => COLOR_WHITE, 
			2 => COLOR_BLUE, 
			3 => COLOR_BLUE, 
			4 => COLOR_YELLOW, 
			5 => COLOR_YELLOW, 
			6 => COLOR_PURPLE, 
			7 => COLOR_PURPLE, 
			8 => COLOR_ORANGE, 
			9 => COLOR_ORANGE, 
			10 => COLOR_ORANGE, 
			_ => COLOR_RED, 
		};
	}

	public static int getColor(int id)
	{
		return id switch
		{
			COLOR_WHITE => color_white, 
			COLOR_GREEN => color_green_light, 
			COLOR_PURPLE => color_purple_violet, 
			COLOR_ORANGE => color_orange, 
			COLOR_BLUE => color_blue, 
			COLOR_YELLOW => color_yellow_lemon, 
			COLOR_RED => color_red, 
			COLOR_BLACK => color_black, 
			COLOR_BROWN => color_brown, 
			_ => color_purple_violet, 
		};
	}

	/// <summary>
	/// Type 3 picks the small family, 0 the pixel family, 2 the tahoma_small family, and any other
	/// type, 1 included, the tahoma_7b family. Unknown ids give white. The small family also maps
	/// ids 2, 7 and 8 to white.
	/// </summary>
	public static mFont setTextColor(int id, int type)
	{
		if (type == 3)
		{
			return id switch
			{
				0 => mFont.small_white, 
				1 => mFont.small_green, 
				2 => mFont.small_white, 
				3 => mFont.small_orange, 
				4 => mFont.small_blue, 
				5 => mFont.small_yellow, 
				6 => mFont.small_red, 
				7 => mFont.small_white, 
				8 => mFont.small_white, 
				_ => mFont.small_white, 
			};
		}
		if (type == 0)
		{
			return id switch
			{
				0 => mFont.pixel_white, 
				1 => mFont.pixel_green, 
				2 => mFont.pixel_purple, 
				3 => mFont.pixel_orange, 
				4 => mFont.pixel_blue, 
				5 => mFont.pixel_yellow, 
				6 => mFont.pixel_red, 
				7 => mFont.pixel_black, 
				8 => mFont.pixel_brown, 
				_ => mFont.pixel_white, 
			};
		}
		if (type == 2)
		{
			return id switch
			{
				0 => mFont.tahoma_small_white, 
				1 => mFont.tahoma_small_green, 
				2 => mFont.tahoma_small_purple, 
				3 => mFont.tahoma_small_orange, 
				4 => mFont.tahoma_small_blue, 
				5 => mFont.tahoma_small_yellow, 
				6 => mFont.tahoma_small_red, 
				7 => mFont.tahoma_small_black, 
				8 => mFont.tahoma_small_brown, 
				_ => mFont.tahoma_small_white, 
			};
		}
		return id switch
		{
			0 => mFont.tahoma_7b_white, 
			1 => mFont.tahoma_7b_green, 
			2 => mFont.tahoma_7b_purple, 
			3 => mFont.tahoma_7b_orange, 
			4 => mFont.tahoma_7b_blue, 
			5 => mFont.tahoma_7b_yellow, 
			6 => mFont.tahoma_7b_red, 
			7 => mFont.tahoma_7b_black, 
			8 => mFont.tahoma_7b_brown, 
			_ => mFont.tahoma_7b_white, 
		};
	}

	/// <summary>
	/// Keeps a selection index within 0..max. With isreset it wraps, otherwise it clamps. For max
	/// 4: -1 becomes 4 when wrapping or 0 when clamping, and 5 becomes 0 or 4.
	/// </summary>
	public static int resetSelect(int select, int max, bool isreset)
	{
		if (select < 0)
		{
			if (isreset)
			{
				select = max;
			}
			else
			{
				select = 0;
			}
		}
		else if (select > max)
		{
			if (isreset)
			{
				select = 0;
			}
			else
			{
				select = max;
			}
		}
		return select;
	}

	/// <summary>
	/// Animated strip centered on x and w wide, raised by a third of the frame height, with every
	/// tile showing the same frame, which advances every three ticks. With w 50 and 16-pixel
	/// frames, four tiles start at x-25, x-9 and x+7, and the last is pinned at x+9 so it ends at
	/// x+25.
	/// </summary>
	public void paintWarning(mGraphics g, int x, int y, int w)
	{
		if (fraWarning == null)
		{
			fraWarning = new FrameImage(195);
			return;
		}
		int count = w / fraWarning.frameWidth;
		if (w % fraWarning.frameWidth != 0)
		{
			count++;
		}
		for (int i = 0; i < count; i++)
		{
			int f = GameCanvas.gameTick / 3 % fraWarning.nFrame;
			int x2 = x - w / 2 + i * fraWarning.frameWidth;
			int y2 = y - fraWarning.frameHeight / 3;
			if (i == count - 1)
			{
				x2 = x - w / 2 + w - fraWarning.frameWidth;
			}
			fraWarning.drawFrame(f, x2, y2, 0, g);
		}
	}

	/// <summary>
	/// Draws an animated icon followed by text, separated by w2w pixels. align 1 ends the pair at
	/// x, align 2 centers it on x, and any other value starts it at x. The frame is beginframe plus
	/// one step every three ticks modulo nframe. Text is centered on the icon's height plus one
	/// pixel. Any exception, such as one from an nframe of 0, is caught and logged.
	/// </summary>
	public static void paintIconString(mGraphics g, string str, mFont f, FrameImage fra, int nframe, int beginframe, int x, int y, int align, int w2w, mFont fBorder)
	{
		try
		{
			if (fra == null)
			{
				return;
			}
			int xIcon = x;
			switch (align)
			{
			case 1:
				xIcon = x - (fra.frameWidth + f.getWidth(str) + w2w);
				break;
			case 2:
				xIcon = x - (fra.frameWidth + f.getWidth(str) + w2w) / 2;
				break;
			}
			int xText = xIcon + fra.frameWidth + w2w;
			int frame = beginframe + GameCanvas.gameTick / 3 % nframe;
			fra.drawFrame(frame, xIcon, y, 0, mGraphics.LEFT | mGraphics.TOP, g);
			int yText = y + (fra.frameHeight - f.getHeight()) / 2 + 1;
			if (fBorder != null)
			{
				f.drawString_border(g, str, xText, yText, 0, fBorder);
			}
			else
			{
				f.drawString(g, str, xText, yText, 0);
			}
		}
		catch (Exception)
		{
			mSystem.printlnErr("Err paintIconstring Avmain");
		}
	}

	/// <summary>
	/// Ranks 1 to 3 map to fraRank frames 0 to 2, and any other rank to frame 3.
	/// </summary>
	public static int getRankImg(int rank)
	{
		int result = 3;
		if (rank > 0 && rank < 4)
		{
			result = rank - 1;
		}
		return result;
	}

	/// <summary>
	/// Diamond rank uses a separate image that is loaded on first use, so nothing is drawn on the
	/// frame that triggers the load.
	/// </summary>
	public static void paintIconRank(mGraphics g, int rank, int x, int y)
	{
		if (rank != Player.RANK_DIAMOND)
		{
			fraRank.drawFrame(getRankImg(rank), x, y, 0, g);
		}
		else if (imgRank2 != null && imgRank2.image != null)
		{
			g.drawImage(imgRank2, x, y, 0);
		}
		else
		{
			imgRank2 = mImage.createImage("/interface/i_rank_2.png");
		}
	}

	/// <summary>
	/// Ranks 1, 2 and 3 give the red, purple and yellow item colors; any other rank gives
	/// color_gray_bg.
	/// </summary>
	public static int getColor_Rank(int rank)
	{
		return rank switch
		{
			1 => color_item_red, 
			2 => color_item_purple, 
			3 => color_item_yellow, 
			_ => color_gray_bg, 
		};
	}

	/// <summary>
	/// Loads the dot strip on first use and draws nothing that frame.
	/// </summary>
	public static void paintOnlineStatus(mGraphics g, sbyte type, int x, int y)
	{
		int f = 0;
		if (type == stt_online)
		{
			f = 2;
		}
		if (fraDOT != null && fraDOT.imgFrame != null)
		{
			fraDOT.drawFrame(f, x, y, 0, 3, g);
		}
		else
		{
			fraDOT = getFraImage("/misc/", "m_dot", 3);
		}
	}

	/// <summary>
	/// Looks the image up through ObjectData.getImagePath with category 8 and the shared path hash,
	/// and returns its img field.
	/// </summary>
	public static mImage getImage(string path, string nameImg)
	{
		mImage img = null;
		if (img == null)
		{
			img = ObjectData.getImagePath(8, path, nameImg, ObjectData.hashImagePath).img;
		}
		return img;
	}

	/// <summary>
	/// Cuts the image into nFrame frames stacked vertically, each full width; for example, 60
	/// pixels high and 3 frames gives 20-pixel frames. Returns null when no image is available yet.
	/// </summary>
	public static FrameImage getFraImage(string path, string nameImg, int nFrame)
	{
		FrameImage result = null;
		mImage img = null;
		if (img == null)
		{
			img = ObjectData.getImagePath(8, path, nameImg, ObjectData.hashImagePath).img;
		}
		if (img != null)
		{
			result = new FrameImage(img, img.getWidth(), img.getHeight() / nFrame);
		}
		return result;
	}

	/// <summary>
	/// Rounds w and h down to whole tiles and fills the grid with imgDelay4. With 8-pixel tiles, w
	/// 30 becomes 24, giving three columns; a partial tile is never drawn.
	/// </summary>
	public static void paintImgDeley(mGraphics g, int x, int y, int w, int h)
	{
		if (w % imgDelay4.getWidth() != 0)
		{
			w = w / imgDelay4.getWidth() * imgDelay4.getWidth();
		}
		if (h % imgDelay4.getHeight() != 0)
		{
			h = h / imgDelay4.getHeight() * imgDelay4.getHeight();
		}
		for (int i = 0; i < w / imgDelay4.getWidth(); i++)
		{
			for (int j = 0; j < h / imgDelay4.getHeight(); j++)
			{
				int x2 = x + i * imgDelay4.getWidth();
				int y2 = y + j * imgDelay4.getHeight();
				g.drawImage(imgDelay4, x2, y2, 0);
			}
		}
	}

	/// <summary>
	/// Bobs the arrow up one pixel on every sixth tick. Nothing is drawn while the focus icon image
	/// is missing.
	/// </summary>
	public static void paintArrow(mGraphics g, int x, int y, int dir)
	{
		int dy = 0;
		if (GameCanvas.gameTick % 6 == 0)
		{
			dy = -1;
		}
		if (PaintInfoGameScreen.imgBtn_focus_icon[2] != null)
		{
			PaintInfoGameScreen.imgBtn_focus_icon[2].drawFrame(0, x, y + dy, dir, g);
		}
	}

	/// <summary>
	/// Chat bubble. The rectangle is filled white, and the border is drawn entirely outside it. The
	/// mPopup[2] strip holds four stacked pieces for top, left, right and bottom, and mPopup[0]
	/// holds the four corners in the same layout. The mPopup[1] tail hangs 2 pixels below, starting
	/// one piece width left of center. Any exception while drawing is swallowed silently.
	/// </summary>
	public static void paintChatPopup(mGraphics g, int x, int y, int w, int h)
	{
		try
		{
			int yPop = y;
			int xPop = x;
			g.setColor(color_white);
			g.fillRect(xPop, yPop, w, h);
			int parts = 4;
			int wPart = PopupChat.mPopup[0].getWidth();
			int height = PopupChat.mPopup[0].getHeight() / parts;
			// Edge counts round up, and the last tile is pinned to the far end, as in paintRect.
			int countX = w / wPart;
			if (w % wPart > 0)
			{
				countX++;
			}
			for (int i = 0; i < countX; i++)
			{
				if (i < countX - 1)
				{
					g.drawRegion(PopupChat.mPopup[2], 0, 0, wPart, height, 0, xPop + i * wPart, yPop - height, 0);
					g.drawRegion(PopupChat.mPopup[2], 0, 3 * height, wPart, height, 0, xPop + i * wPart, yPop + h, 0);
				}
				else
				{
					g.drawRegion(PopupChat.mPopup[2], 0, 0, wPart, height, 0, xPop + w - wPart, yPop - height, 0);
					g.drawRegion(PopupChat.mPopup[2], 0, 3 * height, wPart, height, 0, xPop + w - wPart, yPop + h, 0);
				}
			}
			int countY = h / height;
			if (h % height > 0)
			{
				countY++;
			}
			for (int j = 0; j < countY; j++)
			{
				if (j < countY - 1)
				{
					g.drawRegion(PopupChat.mPopup[2], 0, height, wPart, height, 0, xPop - height, yPop + j * height, 0);
					g.drawRegion(PopupChat.mPopup[2], 0, 2 * height, wPart, height, 0, xPop + w, yPop + j * height, 0);
				}
				else
				{
					g.drawRegion(PopupChat.mPopup[2], 0, height, wPart, height, 0, xPop - height, yPop + h - height, 0);
					g.drawRegion(PopupChat.mPopup[2], 0, 2 * height, wPart, height, 0, xPop + w, yPop + h - height, 0);
				}
			}
			g.drawRegion(PopupChat.mPopup[0], 0, 0, wPart, height, 0, xPop - wPart, yPop - height, 0);
			g.drawRegion(PopupChat.mPopup[0], 0, height, wPart, height, 0, xPop + w, yPop - height, 0);
			g.drawRegion(PopupChat.mPopup[0], 0, 3 * height, wPart, height, 0, xPop - wPart, yPop + h, 0);
			g.drawRegion(PopupChat.mPopup[0], 0, 2 * height, wPart, height, 0, xPop + w, yPop + h, 0);
			g.drawImage(PopupChat.mPopup[1], xPop + w / 2 - wPart, yPop + h + 2, 0);
		}
		catch (Exception)
		{
		}
	}
}
