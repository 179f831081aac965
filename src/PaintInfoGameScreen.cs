/*
 * Draws the in-game HUD and routes its touch, mouse and key input: HP, MP, level and overpower
 * bars, skill and movement buttons, boss or monster HP, money, a chat frame, scrolling server
 * alerts, floating notices and the score and time bars of phuban maps. update() runs once per tick
 * and advances timers, eased values and flags, and paint() then draws from those same fields, so
 * flags such as isPaint_PointerFocus and typeTabSkill are settled before they are drawn.
 * setPosPointer must run before any input or paint, because it builds the buttons, hotkey arrays,
 * chat field and commands that later methods use without null checks. Most state is static and
 * shared with GameScreen.infoGame, which setList and paintPhuBanBar call back into.
 */
using System;
using UnityEngine;

public class PaintInfoGameScreen : AvMain {
	/// <summary>
	/// Index of the skill or captcha slot that non-touch devices outline in white and fire with the
	/// fire key; paintPointerSkill, paintPointerCaptcha and updatekeyPoiterCaptcha all read it.
	/// </summary>
	public static int idkeyFire = 0;
	public sbyte typeChat;
	public TField tfChat;
	/// <summary>
	/// When true, paint returns before drawing anything; the admin menu toggles it through
	/// commandPointer case 50, subIndex 0.
	/// </summary>
	public static bool isNoUI = false;

	private static GamePad gamePad = new GamePad();
	/// <summary>
	/// Only indexes 1 and 2 are filled, by setPosPointer; index 0 stays null and no button here is
	/// built from it.
	/// </summary>
	public static FrameImage[] imgBtn_icon = new FrameImage[3];
	public static FrameImage[] imgBtn_focus_icon = new FrameImage[3];
	public static FrameImage fraCloseMenu;
	/// <summary>
	/// When both the down and up flags are true, updateTabSkill selects typeTabSkill 2, and page 1
	/// clears both of them again.
	/// </summary>
	public static bool isPaintDownBtn = true;
	public static bool isPaintUpBtn = true;
	public static bool isPaintChangeBtn = true;
	public static bool isChangeTabSkill = false;
	public static bool isGamePad = false;

	public static bool isPaint_PointerMove = true;
	public static bool isPaint_PointerSkill = true;
	public static bool isPaint_PointerQuickMenu = true;
	public static bool isPaint_CharInfo = true;
	public static bool isPaint_PointerFocus = false;

	/// <summary>
	/// Seven x,y slots for skill buttons; setPosSkill fills them for the current layout, and the
	/// array length sets maxSkillPaint and the size of Player.hotkeyPlayer.
	/// </summary>
	public static int[][] mPosKillCur = mSystem.new_M_Int(7, 2);
	public static LuckyJar luckyJar;

	/// <summary>
	/// 0 shows slots 0 to 2 plus up or jump, 1 shows slots 3 and later, 2 shows only the up and
	/// down buttons; updateTabSkill recomputes it on every pointer tick.
	/// </summary>
	public static sbyte typeTabSkill = 0;

	public static bool isPaintNoti = false;

	public static int maxSkillPaint = 0;
	public static int maxCaptchaPaint = 0;
	/// <summary>
	/// Labels drawn under skill and captcha buttons on non-touch devices in place of the numbers
	/// 1..n; slots past its length keep the number.
	/// </summary>
	public static string[] arrNumPad_Java = new string[] { "5", "1", "3", "9", "7", "*", "#" };
	public static iCommand cmd_noui;
	public static iCommand cmd_testSkill;
	public static iCommand cmd_printscreen;
    public static iCommand cmd_showID;

    /// <summary>
    /// setExpStr shows expStr until timeExp, and dxExp is a slide offset that paintExp lowers by 1
    /// per painted frame.
    /// </summary>
    long timeExp;
    sbyte dxExp;
    string expStr = string.Empty;
    public static int xC, yC, xU, yU, xJ, yJ, xD, yD, xL, yL, xR, yR, xF, yF, xChangeChat, yChangeChat;
    public static int wArrowMove, hArrowMove;
    public static iCommand cmd_Respawn_Gem, cmd_Respawn_Time, cmd_Respawn_VeLang, cmd_QuickMenu, cmd_GiaoTiep_ok, cmd_GiaoTiep_change, cmd_Overpower;

    public static MainObject monPaintHp = null;
	public static Button btn_Left, btn_Right, btn_Up, btn_Jump, btn_Down, btn_changeTabSkill, btn_Focus, btn_Chat_change;
	public static Button[] btn_Skill;
	public static Button[] btn_Captcha;

	int xCmdGiaoTiep, yCmdGiaoTiep, wCmd, w2cmd;
	/// <summary>
	/// iMove and iSkill keep the pointer index that last pressed a move button or a skill button,
	/// so a different finger moving or lifting elsewhere does not clear the held highlight.
	/// </summary>
	int iMove, iSkill, wThem;
	public int nPaintSkill = 3;

	mVector vec_svAlert = new mVector("vec_svAlert");
	mVector vec_svAlert_chatworld = new mVector("vec_svAlert_chatworld");
	/// <summary>
	/// Starts 5 px below the screen so the alert bar slides up into view; updateServerAlert steps
	/// it 1 px per tick toward yto_svAlert.
	/// </summary>
	int y_svAlert = MotherCanvas.h + 5;
	mFont f_svAlert = mFont.pixel_white;
	string strSvAlert = string.Empty;
	string infoSvAlert = string.Empty;
	public static int vxg, vxc;
	public static long timeHPMon;
	public int xHPmon, dxHpmon, xSHpmon;
	public int xMonney, yMonney;
	public string strNotify = string.Empty;
	mFont fontNotify = mFont.tahoma_7b_red;

	public static int wRequest_popup, hRequest_popup, xRequest_popup, yRequest_popup;

	bool isPaint_svAlert, isUpdate_svAlert;
	/// <summary>
	/// xt_svAlert is the moving x of the alert text, wt_svAlert its width including a 20 px icon
	/// gap for typed alerts, and yto_svAlert the y the bar moves toward.
	/// </summary>
	int x_svAlert, xt_svAlert, wt_svAlert, xto_svAlert, yto_svAlert;
	int type_svAlert;
	long time_showText;

	MainImage img_loa;

	mVector vec_Notify = new mVector("vec_Notify");

	public string[] strQuest;
	int xQuest, yQuest, align;
	static bool isPaint_InfoQuest;
	long time_showQuest;

	/// <summary>
	/// The floating notice is drawn at yNotify + dyNotify; dyNotify starts at -yNotify, so the text
	/// enters from the top, and vyNotify is its speed, changed every second tick.
	/// </summary>
	int xNotify, yNotify, dyNotify, vyNotify;

	bool isPaint_Notify;
	long time_showNotify;

	/// <summary>
	/// Earliest time the next death info request may be sent; updateShowHoiSinh moves it 500 ms
	/// ahead after each request.
	/// </summary>
	public static long timerequest;
	public static bool isPaint_hoisinh;

	public mVector vecChatWorld = new mVector("PaintInfoGameScreen vecChatWorld");
	public bool isChatMessMore;
	/// <summary>
	/// dyKhungChat pushes the chat frame down by up to its full height; updatePoiterListKhungChat
	/// halves it on each tick until 0, and the messages are drawn only at 0.
	/// </summary>
	public int dyKhungChat, xKhungChat, yKhungChat, wKhungChat, hKhungChat;
    
    public ListNew listKhungChat = new ListNew();
	ScrollNew scrollKhungChat = new ScrollNew();

    public ListNew listKhungChat_world = new ListNew();
	ScrollNew scrollKhungChat_world = new ScrollNew();

    public ListNew listKhungChat_infochientruong = new ListNew();
	ScrollNew scrollKhungChat_infochientruong = new ScrollNew();

    public ListNew listInfochientruong = new ListNew();
	ScrollNew scrollInfochientruong = new ScrollNew();

	public static InfoPhuBan phuban_Info;

	/// <summary>
	/// transJump receives the index of the pointer holding the jump button in updatePointerMove.
	/// </summary>
	public sbyte transJump = -1, transAtk = -1;

	int hChienTruong_Info, hMaxChienTruong_Info;

	/// <summary>
	/// Earliest time the next phuban info request may go out; doRequestInfoPhuBang keeps requests
	/// at least 5 s apart.
	/// </summary>
	public static long timeRequestInfoPhuBang;

	long timehack;
	long ihack;
	public bool ishack;

	public static string strDie = string.Empty;

	public PaintInfoGameScreen() {
	}

	public override void update() {
		base.update();
		updateThongBao();
		update_listInfochientruong();
		// The quick menu button is hidden while a character is being created; movement pointers
		// are turned off when the player dies, and in this class only setShowInfo(true) turns them
		// back on.
		if (CreateChar.isCreate) {
			isPaint_PointerQuickMenu = false;
		} else {
			isPaint_PointerQuickMenu = true;
			if (GameScreen.player != null && GameScreen.player.isDie) {
				isPaint_PointerMove = false;
			}
		}

		updateShowHoiSinh();

		// Request and GiaoTiep popups advance only while the player is not splitting a jar;
		// paint_TopRight checks the same condition before drawing them.
		if (GameScreen.player != null && !GameScreen.player.isJarSplitting) {
			GameCanvas.requestPopup.updateVec(GameCanvas.requestPopup.vecRequest_mics);
			PopupGiaoTiep.updateVec();
		}
		update_MyMonney();
		update_HPMon();
		updateListKhungChat();
		setisPaintNoti();
		// The focus button shows only outside character creation and cut scenes, with a focus
		// target, no captcha or jar split, and setFightPk false for that target; on the excluded
		// screens the previous value stays.
		if ((GameCanvas.currentScreen != GameCanvas.createCharScr)
			&& (GameCanvas.currentScreen != GameCanvas.cutSceneScr)
			&& (GameScreen.player != null)) {
			if (!GameScreen.player.isCaptcha && !GameScreen.player.isJarSplitting
				&& GameScreen.objFocus != null
           		&& !GameScreen.player.setFightPk(GameScreen.objFocus)) {
				isPaint_PointerFocus = true;
			} else {
				isPaint_PointerFocus = false;
			}
		}

		if (luckyJar != null) {
			luckyJar.update();
		}
		// In a phuban map of type 1 the player is marked inCantFightZone inside the open box x
		// 600..980, y 110..330; x exactly 600 counts as outside. phuban_Info is read without a
		// null check, so it must be set whenever mapPhuBang() is true.
		if (GameScreen.player != null) {
			if (GameScreen.player.mapLoad != null && GameScreen.player.mapLoad.mapPhuBang()) {
				if (phuban_Info.type_PB == 1) {
					if (GameScreen.player.x > 600 && GameScreen.player.x < 980
						&& GameScreen.player.y > 110 && GameScreen.player.y < 330) {
						GameScreen.player.inCantFightZone = true;
					} else {
						GameScreen.player.inCantFightZone = false;
					}
				}
			}
		}
	}

	/// <summary>
	/// Alert and notice animations step only while their paint flags are set; updateServerAlert
	/// clears isPaint_svAlert itself once the bar starts to leave.
	/// </summary>
	public void updateThongBao() {
		if (isPaint_svAlert) {
			updateServerAlert();
		}
		if (isPaint_Notify) {
			updateNotify();
		}
	}

	/// <summary>
	/// On PC in the game screen a focused chat field takes the keys; otherwise Q cycles the chat
	/// channel, and clearKeyQ stops a single press from cycling again next tick.
	/// </summary>
	public override void updatekey() {
		if (GameCanvas.isPc()
			&& GameCanvas.currentScreen == GameCanvas.game
			&& tfChat != null) {
			if (tfChat.isFocused()) {
				tfChat.updatekey();
			} else if (GameCanvas.keyQ()) {
				doChangeChat();
				GameCanvas.clearKeyQ();
			}
		}
		base.updatekey();
	}

	public override void updatePointer() {
		base.updatePointer();
		// GameScreen.player must exist before pointer updates, since it is read without a check;
		// all input is ignored during teleport, as paint also draws nothing then.
		if (GameScreen.player.inTeleport) {
			return;
		}
		// updateTabSkill runs first so typeTabSkill, nPaintSkill and the button flags used by the
		// handlers below belong to this tick.
		updateTabSkill();
		if (GameCanvas.isTouch) {
			// Touch phones use the multi-touch handler; PC uses the mouse handler, and while the
			// chat field has focus clicks go to the field instead of the skill buttons, though the
			// chat list still scrolls.
			if (!GameCanvas.isPc()) {
				if (isPaint_PointerMove) {
					updatePointerMove();
				}
			} else {
				if (GameCanvas.currentScreen == GameCanvas.game
					|| GameCanvas.currentScreen == GameCanvas.createCharScr) {
					if (tfChat != null) {
						tfChat.update();
						tfChat.updatePointer();
						if (!tfChat.isFocused()) {
							updatePointerPC();
						}
						updatePoiterListKhungChat();
					} else {
						updatePointerPC();
					}
				}
			}
			if (isPaint_PointerQuickMenu) {
				cmd_QuickMenu.updatePointer();
			}
			// The overpower command reacts to taps only once the charge reaches its maximum.
			if (GameScreen.player.overpowerPoint >= GameScreen.player.overpowerMax) {
				cmd_Overpower.updatePointer();
			}
            #region //bang thong bao
            // A tap on the 12 px strip at the bottom where alerts scroll opens a tab by alert
            // type: 1 opens chat tab 1, 2 chat tab 0, 3 clan tab 2 and -1 chat tab 2. On PC the
            // strip starts right of the chat field; on phones it lies between the right arrow and
            // the focus button and is at least 1 px wide. Any exception here is swallowed so the
            // frame continues.
            try {
				if (isPaint_svAlert) {
					int x = 0;
					int w = MotherCanvas.w;
					if (GameCanvas.isPc()) {
						x = tfChat.width + 30;
					} else {
						x = btn_Right.x + 40;
						w = btn_Focus.x - 10 - x;
						if (w < 0) {
							w = 1;
						}
					}
					if (GameCanvas.isPoint(x, MotherCanvas.h - 12, w, 12, 0)) {
						if (type_svAlert == 1) {
							GameCanvas.tabChatScr.idSelect = 1;
							GameCanvas.tabChatScr.Show(GameCanvas.game);
						} else if (type_svAlert == 2) {
							GameCanvas.tabChatScr.idSelect = 0;
							GameCanvas.tabChatScr.Show(GameCanvas.game);
						} else if (type_svAlert == 3) {
							GameCanvas.tabClanScr.idSelect = 2;
							GameCanvas.tabClanScr.Show(GameCanvas.game);
						} else if (type_svAlert == -1) {
							GameCanvas.tabChatScr.idSelect = 2;
							GameCanvas.tabChatScr.Show(GameCanvas.game);
						}
					}
				}
			} catch (Exception) {
			}
            #endregion
        }
    }
    #region // chest
    /// <summary>
    /// Builds a four-entry menu of commands with index 50 and subIndex 0..3 on GameScreen.infoGame;
    /// commandPointer case 50 flips the matching flag.
    /// </summary>
    public static void startMenuChest()
	{
		mVector cmd = new mVector();

		cmd_noui = new iCommand("Show UI", 50, 0, GameScreen.infoGame);
		cmd.addElement(cmd_noui);

		cmd_testSkill = new iCommand("Test Skill", 50, 1, GameScreen.infoGame);
		cmd.addElement(cmd_testSkill);

		cmd_printscreen = new iCommand("Sysout", 50, 2, GameScreen.infoGame);
		cmd.addElement(cmd_printscreen);

		cmd_showID = new iCommand("Show ID", 50, 3, GameScreen.infoGame);
		cmd.addElement(cmd_showID);

		GameCanvas.menu.startAt(cmd, 2, "Admin Cheat", true);
	}

	/// <summary>
	/// Returns true and opens that menu only when CompareTo finds the text equal to the fixed
	/// command; any other text returns false and changes nothing.
	/// </summary>
	public static bool cheatUI(string cheat) {
		if (cheat.CompareTo("/namtaonamstttla") == 0) {
			startMenuChest();
			return true;
		}
		return false;
	}
#endregion

	/// <summary>
	/// Drawing order is character panel, buff icons, phuban bars, buttons, quick menu, top-right
	/// area and finally notices, so alerts and notices sit above the rest.
	/// </summary>
	public override void paint(mGraphics g) {
		if (isNoUI) {
			return;
		}
#region check trong chuyen map thi ko paint
		GameCanvas.resetTrans(g);
		if (GameScreen.player != null && GameScreen.player.inTeleport) {
			return;
		}
        #endregion
        // xAdd shifts the character panel and phuban bars right by the open quick menu's width
        // plus its slide offset, or by the screen inset from getIPdx when the menu is closed.
        int xAdd = GameCanvas.quickmenu.isShowMenu ? (GameCanvas.quickmenu.wUni + GameCanvas.quickmenu.xEff) : GameCanvas.getIPdx();
		if (isPaint_CharInfo) {
			paintInfoChar(g, xAdd, GameCanvas.getIPdx());
			ServerBuff.paint(g, AvMain.imgHpBar_0.getWidth() + 3 + xAdd, GameCanvas.getIPdx());
		}

		// The score bar gets half the screen width, or 100 px on small screens; paintPhuBanBar
		// widens it to its minimum when needed.
		int w = MotherCanvas.hw;
		if (GameCanvas.isSmallScreen) {
			w = 100;
		}
		paintPhuBanBar(g, xAdd + MotherCanvas.w / 2, GameCanvas.getIPdx(), w);

		int _w = 100;
		paintPhuBanTime(g, xAdd + MotherCanvas.hw - _w / 2, GameCanvas.getIPdx(), _w);

		if (isPaint() && isPaint_PointerMove) {
			paintPointerSkill(g);
			paintPointerMove(g);
			if (isPaint_PointerFocus) {
				btn_Focus.paintBtn(g);
				// The focus button's key label "0" is drawn only on non-touch devices; the offset
				// is 22 px below on isTouchNoOrPC layouts and 8 px above otherwise.
				int _hD = GameCanvas.isTouchNoOrPC() ? 22 : -8;
				if (!GameCanvas.isTouch) {
					mFont.pixel_yellow.drawString(g, "0", btn_Focus.x + btn_Focus.w / 2, btn_Focus.y + _hD, mFont.CENTER);
				}
			}
		}
		paintPointerCaptcha(g);
        #region quickMenu
        if (isPaint() && isPaint_PointerQuickMenu) {
			cmd_QuickMenu.paintImage(g, cmd_QuickMenu.xCmd, cmd_QuickMenu.yCmd, 1);
			// The notification badge advances one frame every 6 ticks; touch devices draw it
			// beside the menu button, others at a fixed point near the bottom left.
			if (isPaintNoti) {
				if (GameCanvas.isTouch) {
					fraNoti.drawFrame((GameCanvas.gameTick / 6) % fraNoti.nFrame, cmd_QuickMenu.xCmd + QuickMenu.fraTamGiac.frameWidth - 2,
						cmd_QuickMenu.yCmd + QuickMenu.fraTamGiac.frameHeight / 2, 0, mGraphics.TOP | mGraphics.HCENTER, g);
				} else {
					fraNoti.drawFrame((GameCanvas.gameTick / 6) % fraNoti.nFrame, 50, MotherCanvas.h - 15,
						0, mGraphics.TOP | mGraphics.HCENTER, g);
				}
			}
		}
		#endregion
		// The top-right area (quest text, popups, HP bars, money) is skipped while a phuban score
		// bar of type 1 or 2 occupies the top.
		if (!ispaintPhubangBar())
		{
			paint_TopRight(g);
		}
		paintThongBao(g);
	}
#region thong bao
    /// <summary>
    /// ORs the notice flags of clan chat and history, the inventory sell tab, the inbox and the
    /// unclaimed daily gift; it is recomputed every tick, so the badge clears once every source
    /// clears.
    /// </summary>
    public void setisPaintNoti() {
		bool ispaint1 = false;
		if (GameCanvas.tabClan_Chat != null && GameCanvas.tabClan_History != null) {
			if (GameCanvas.tabClan_Chat.ispaint_Noti || GameCanvas.tabClan_History.ispaint_Noti) {
				ispaint1 = true;
			}
		}
		if (GameCanvas.tabInvenSell != null && GameCanvas.tabInvenSell.ispaint_Noti) {// inven
			ispaint1 = true;
		}
		if (GameCanvas.tab_Mem_ChatInbox != null && GameCanvas.tab_Mem_ChatInbox.ispaint_Noti) {
			ispaint1 = true;
		}
		if (GameCanvas.giftloginScr != null && !GameCanvas.giftloginScr.isNhanHomnay) {
			ispaint1 = true;
		}
		isPaintNoti = ispaint1;
	}

	public void paintThongBao(mGraphics g) {
		if (isPaint_InfoQuest) {
			paintInfoQuest(g);
		}
		if (isPaint_svAlert) {
			paintServerAlert(g);
		}
		if (isPaint_Notify) {
			paintNotify(g);
		}
	}
#endregion
    /// <summary>
    /// Each call replaces the text and restarts both the 2 second display and the 10 px slide.
    /// </summary>
    public void setExpStr(string str) {
		expStr = str;
		timeExp = GameCanvas.timeNow + 2000;
		dxExp = 10;
	}

	/// <summary>
	/// While timeExp lies ahead the text slides left 1 px per frame: right after setExpStr it is
	/// drawn at x+9, then x+8, and stays at x from the tenth frame. After expiry the skill point
	/// icons blink instead: active points use frame 0 when gameTick % 17 is 11..16 and frame 1
	/// otherwise, and passive points use frames 2 and 3, 11 px further right.
	/// </summary>
	public void paintExp(mGraphics g, int x, int y, mFont fontLv) {
		if (GameCanvas.timeNow - timeExp <= 0) {
			if (dxExp > 0) {
				dxExp--;
			} else {
				dxExp = 0;
			}
			fontLv.drawString(g, expStr, x + dxExp, y, mFont.LEFT);
		} else {
			int _y = y - 1;
			if (Player.skillPoint_active > 0) {
				int f2 = GameCanvas.gameTick % 17 > 10 ? 0 : 1;
				AvMain.fraPlusSkillPoint.drawFrame(f2, x, _y, 0, g);
			}
			if (Player.skillPoint_passive > 0) {
				int f2 = GameCanvas.gameTick % 17 > 10 ? 2 : 3;
				AvMain.fraPlusSkillPoint.drawFrame(f2, x + 11, _y, 0, g);
			}
		}
	}

	public void paintInfoChar(mGraphics g, int x, int y) {
		paint_overpower_Bar(g, x, y);
		int w_lv = 48;
		int h_lv = 9;
		g.setColor(color_green_dark);
		// Level bar: a 48x9 dark track with a light fill of precent_lv * 48 / 100 px, clamped to
		// 1..48; 50 percent fills 24 px, and 1 percent computes 0 and is raised to 1 px.
		g.fillRect(x + 10, y + 21, w_lv, h_lv);
		if (GameScreen.player.precent_lv > 0) {
			int xPrecent = 0;
			xPrecent = GameScreen.player.precent_lv * w_lv / 100;
			if (xPrecent <= 0) {
				xPrecent = 1;
			} else if (xPrecent > w_lv) {
				xPrecent = w_lv;
			}
			g.setColor(color_green_light);
			g.fillRect(x + 10, y + 21, xPrecent, h_lv);
		}
		paint_Hp_Mp_Bar(g, x, y);
		mFont.small_white.drawString(g, "" + GameScreen.player.hp, x + 15, y + 2, mFont.CENTER);
		mFont.small_white.drawString(g, "" + GameScreen.player.mp, x + 15, y + 10, mFont.CENTER);
		string temp = GameScreen.player.getStringMili(GameScreen.player.mili_lv);
		mFont f3 = mFont.small_white;
		mFont f1 = mFont.small_white;
		mFont f2 = mFont.small_white;
		string s1 = "Lv." + GameScreen.player.Lv;
		string s2 = "+" + GameScreen.player.precent_lv;
		string s3 = temp + "%";

		// The text is "Lv.N", the fraction from getStringMili with "%", and the signed percent. A
		// negative percent switches two fonts to red and drops the plus, so -3 shows "-3"; at
		// exactly 0 with a negative mili_lv it shows "-0" in red; a positive percent with a
		// negative mili_lv reddens only f1.
		if (GameScreen.player.precent_lv < 0) {
			f2 = mFont.small_red;
			f1 = mFont.small_red;
			s2 = "" + GameScreen.player.precent_lv;
		} else if (GameScreen.player.precent_lv == 0) {
			if (GameScreen.player.mili_lv < 0) {
				f2 = mFont.small_red;
				f1 = mFont.small_red;
				s2 = "-" + GameScreen.player.precent_lv;
			}
		} else {
			if (GameScreen.player.mili_lv < 0) {
				f1 = mFont.small_red;
			}
		}
		f2.drawString_2_color(g, s1, f3, s3, f1, s2, x + 34, y + 22, mFont.CENTER);
		paintExp(g, x + 65, y + 22, mFont.small_white);
		// Aura effects are drawn in a row under the level bar, one frame width plus 1 px apart,
		// each with an animated small arrow one frame every 4 ticks.
		for (int i = 0; i < GameScreen.player.vecEffAura.size(); i++) {
			Point point = (Point)GameScreen.player.vecEffAura.elementAt(i);
			int xV = x + 10 + i * (fraAura.frameWidth + 1);
			int yV = y + 20 + fraAura.frameHeight;
			fraAura.drawFrame(point.frame, xV, yV, 0, g);
			fraSmallArrow.drawFrame(GameCanvas.gameTick / 4 % fraSmallArrow.nFrame, xV, yV, 0, g);
		}
		// With the quick menu open and no left command, an area and map label sits at the bottom
		// left, lifted above the alert bar while it shows. An empty map name leaves just the area,
		// and a negative idZone leaves empty text, though the 14 px wide box is still drawn.
		if (GameCanvas.quickmenu.isShowMenu) {
			string str1 = Lang.area + " " + GameCanvas.loadmap.idZone + " - " + GameCanvas.loadmap.nameMap;
			if (GameCanvas.loadmap.nameMap == null || GameCanvas.loadmap.nameMap.Equals(string.Empty)) {
				if (GameCanvas.loadmap.idZone >= 0) {
					str1 = Lang.area + " " + GameCanvas.loadmap.idZone;
				} else {
					str1 = string.Empty;
				}
			}
			if (GameCanvas.game.left == null) {
				int dxText = 4;
				int w = mFont.tahoma_7b_yellow.getWidth(str1) + dxText + 10;
				int h = mFont.tahoma_7b_yellow.getHeight() + dxText;
				int _x = x + 5;
				int _y = MotherCanvas.h - (h) - (isPaint_svAlert ? f_svAlert.getHeight() + 2 : 0) - 4;

				AvMain.paint_MainTab(g, _x, _y, w, h, -1, 0, 0, true);
				mFont.tahoma_7b_white.drawString(g, str1, _x + w / 2, _y + dxText, mFont.CENTER);
			}
		}
	}

	/// <summary>
	/// The overpower gauge is 27x17 and fills from the bottom. While active its height is remaining
	/// seconds * 17 / (second_overpower / 10): with second_overpower 100 and 5 s left, 5 * 17 / 10
	/// = 8 px. Otherwise it is overpowerPaint * 17 / overpowerMax, blinking red for 7 of every 15
	/// ticks once full.
	/// </summary>
	public void paint_overpower_Bar(mGraphics g, int x, int y) {
		int maxX = 27;
		int maxY = 17;
		int xDamge = 0;
		g.setColor(color_orange_dark_bg);
		g.fillRect(x + 1, y + 1, maxX, maxY);
		if (GameScreen.player != null) {
			if (GameScreen.player.isOverPower) {
				g.setColor(color_red);
				int second_cd = CRes.abs((int)((GameScreen.player.time_overpower - GameCanvas.timeNow) / 1000));
				xDamge = second_cd * maxY / (GameScreen.player.second_overpower / 10);
				if (xDamge <= 0) {
					xDamge = 0;
				} else if (xDamge > maxY) {
					xDamge = maxY;
				}
			} else {
				if (GameScreen.player.overpowerPaint >= GameScreen.player.overpowerMax) {
					if (GameCanvas.gameTick % 15 < 7) {
						g.setColor(color_red);
					} else {
						g.setColor(color_yellow_lemon);
					}
				} else {
					g.setColor(color_yellow_lemon);
				}
				xDamge = GameScreen.player.overpowerPaint * maxY / GameScreen.player.overpowerMax;
				if (xDamge <= 0) {
					xDamge = 0;
				} else if (xDamge > maxY) {
					xDamge = maxY;
				}
			}
		}
		g.fillRect(x + 1, y + 1 + (maxY - xDamge), maxX, xDamge);
	}

	/// <summary>
	/// HP and MP share one image whose top half is HP and bottom half MP. For each, the lagging
	/// hpPaint or mpPaint layer from imgHpBar_2 is drawn first and the current value from
	/// imgHpBar_1 over it, so a recent loss shows as a trailing strip. Width is value * width /
	/// max, at least 1 px: width 40, maxHp 200 and hp 50 give 10 px. A bar is drawn only while its
	/// lagging value is positive.
	/// </summary>
	public void paint_Hp_Mp_Bar(mGraphics g, int x, int y) {
		//hp
		int xDamge = 0;
		int xDamge1 = 0;
		//mp
		int xDamge2 = 0;

		int dx = 29;
		int dy = 3;
		int dytem = 3;
		int width = mImage.getImageWidth(AvMain.imgHpBar_1.image);
		int height = mImage.getImageHeight(AvMain.imgHpBar_1.image) / 2;

		g.drawImage(AvMain.imgHpBar_0, x, y, 0);

		if (GameScreen.player.hpPaint > 0) {
			if (GameScreen.player.maxHp > 0)
				xDamge1 = GameScreen.player.hpPaint * width / GameScreen.player.maxHp;
			if (xDamge1 <= 0) {
				xDamge1 = 1;
			} else if (xDamge1 > width - 1) {
				xDamge1 = width;
			}
			g.drawRegion(AvMain.imgHpBar_2, 0, 0, xDamge1, height, 0, x + dx, y + dy, 0);

			xDamge = GameScreen.player.hp * width / GameScreen.player.maxHp;
			if (xDamge <= 0) {
				xDamge = 1;
			} else if (xDamge > width) {
				xDamge = width;
			}
			g.drawRegion(AvMain.imgHpBar_1, 0, 0, xDamge, height, 0, x + dx, y + dy, 0);
		}

		if (GameScreen.player.mpPaint > 0) {
			xDamge2 = GameScreen.player.mpPaint * width / GameScreen.player.maxMp;
			if (xDamge2 <= 0) {
				xDamge2 = 1;
			} else if (xDamge2 > width) {
				xDamge2 = width;
			}
			g.drawRegion(AvMain.imgHpBar_2, 0, height, xDamge2, height, 0, x + dx, y + dy + dytem + height, 0);
			xDamge2 = GameScreen.player.mp * width / GameScreen.player.maxMp;
			if (xDamge2 <= 0) {
				xDamge2 = 1;
			} else if (xDamge2 > width) {
				xDamge2 = width;
			}
			g.drawRegion(AvMain.imgHpBar_1, 0, height, xDamge2, height, 0, x + dx, y + dy + dytem + height, 0);
		}
	}

	public void setPosPointer() {
		// A fresh TField is made here, and setPosSkill replaces it again on isTouchNoOrPC layouts
		// through setChatTextField.
		tfChat = new TField();
		xRequest_popup = MotherCanvas.hw - wRequest_popup / 2;
		yRequest_popup = MotherCanvas.hh - hRequest_popup / 2 - iCommand.hButtonCmd;

		int wOldHdlBtn = 21;

		// Arrow buttons are 21x21 on narrow, J2ME or isTouchNoOrPC screens and 29x27 otherwise;
		// every hit box and slot position below derives from these two values, so they must be set
		// before setPosSkill.
		if (MotherCanvas.w <= GameCanvas.wMin || GameCanvas.isJ2ME() || GameCanvas.isTouchNoOrPC()) {
			wArrowMove = 21;
			hArrowMove = 21;
		} else {
			wArrowMove = 29;
			hArrowMove = 27;
		}

		// Icon frames are cut at 21x21 whatever size wArrowMove takes.
		for (int i = 1; i < imgBtn_icon.Length; i++) {
			imgBtn_icon[i] = new FrameImage(mImage.createImage("/interface/btn_icon/btn_" + i + ".png"), wOldHdlBtn, wOldHdlBtn);
			imgBtn_focus_icon[i] = new FrameImage(mImage.createImage("/interface/btn_icon/btn_focus_" + i + ".png"), wOldHdlBtn, wOldHdlBtn);
		}
		// setPosSkill fills mPosKillCur, and the non-touch arrows are placed from it: left arrow
		// at x = wArrowMove on slot 0's row, right arrow two widths further, the change-tab button
		// between them on slot 1's row, up and jump on slot 5 and down on slot 0. With 320x240 and
		// 21 px arrows this puts left at (21,204), right at (63,204) and focus at (194,204).
		setPosSkill();
		xF = mPosKillCur[0][0] - 2 * wArrowMove;
		yF = mPosKillCur[0][1];
		if (!GameCanvas.isTouchNoOrPC()) {
			xF = mPosKillCur[0][0] - 2 * wArrowMove;
			yF = mPosKillCur[0][1];

			xL = wArrowMove;
			yL = mPosKillCur[0][1];
			xR = xL + 2 * wArrowMove;
			yR = yL;

			xC = xL + wArrowMove;
			yC = mPosKillCur[1][1];

			xJ = mPosKillCur[5][0];
			yJ = mPosKillCur[5][1];
			xU = xJ;
			yU = yJ;

            xD = mPosKillCur[0][0];
			yD = mPosKillCur[0][1];
		}
		// On isTouchNoOrPC layouts the arrow positions keep their earlier values, 0 on the first
		// run, and paintPointerMove does not draw these buttons there.
		btn_Left = new Button(xL, yL, 0, imgBtn_icon[1], imgBtn_focus_icon[1], true);
		btn_Right = new Button(xR, yR, 1, imgBtn_icon[1], imgBtn_focus_icon[1], true);
		btn_changeTabSkill = new Button(xC, yC, 2, imgBtn_icon[1], imgBtn_focus_icon[1], true);
		btn_Up = new Button(xU, yU, 3, imgBtn_icon[1], imgBtn_focus_icon[1], true);
		btn_Jump = new Button(xJ, yJ, 4, imgBtn_icon[1], imgBtn_focus_icon[1], true);
		btn_Down = new Button(xD, yD, 0, imgBtn_icon[2], imgBtn_focus_icon[2], true);

		// set_btnFocus needs wThem and Hotkey.indexHotKey, setcmd needs the icons, and
		// setIsGamePad reads xF and mPosKillCur, so these three run last and in this order.
		set_btnFocus();
		setcmd();
		setIsGamePad(isGamePad);
	}

	/// <summary>
	/// On isTouchNoOrPC layouts the focus button takes the next slot left of the hotkeys: with w
	/// 800, wArrowMove 21, wThem 14 and indexHotKey 3, xF = 795 - 3 * 35 - 21 = 669; its y stays as
	/// setPosPointer left it.
	/// </summary>
	public void set_btnFocus() {
		if (GameCanvas.isTouchNoOrPC()) {
			int _w = MotherCanvas.w - 5;
			xF = _w - (Hotkey.indexHotKey * (wArrowMove + wThem)) - wArrowMove;
			btn_Focus = new Button(xF, yF, 4, imgBtn_icon[2], imgBtn_focus_icon[2], true);
		} else {
			btn_Focus = new Button(xF, yF, 4, imgBtn_icon[2], imgBtn_focus_icon[2], true);
		}
	}

	public void setcmd() {
		// The numbers given here are the indexes commandPointer switches on: 4, 5 and 12 respawn,
		// 11 opens the quick menu, 15 overpower, 13 and 14 act on the focus target.
		cmd_Respawn_VeLang = new iCommand(Lang.velang, 4, this);
		cmd_Respawn_Gem = new iCommand(Lang.hoisinhgem, 5, this);
		cmd_Respawn_Time = new iCommand(Lang.hoisinhtime, 12, this);
		cmd_QuickMenu = new iCommand(Lang.menu, 11, this);
		cmd_Overpower = new iCommand(Lang.overpower, 15, this);

		cmd_GiaoTiep_ok = new iCommand(Lang.ok, 13, this);
		cmd_GiaoTiep_change = new iCommand(Lang.cancel, 14, this);
		wCmd = 21;
		w2cmd = 2;

		// The GiaoTiep change icon is a 21 px square in the top-right corner, 1 px from the top;
		// quick menu and overpower positions are only set on touch devices.
		xCmdGiaoTiep = MotherCanvas.w - wCmd - w2cmd;
		yCmdGiaoTiep = 1;
		cmd_GiaoTiep_change.setPos_OnlyIcon(xCmdGiaoTiep + w2cmd, yCmdGiaoTiep, wCmd, wCmd, imgBtn_icon[1], 2, imgBtn_focus_icon[1], 2, 1);

		GameCanvas.quickmenu.loadImg();
		if (!GameCanvas.isTouch) {
		} else {
			int y = mImage.getImageHeight(AvMain.imgHpBar_0.image) + QuickMenu.fraTamGiac.frameHeight / 2 + 5;
			cmd_QuickMenu.setPos_FraCaption(GameCanvas.getIPdx(), y, "", QuickMenu.fraTamGiac, 2, 0);
			cmd_Overpower.setPosBtn(0, 1, 30, 20, cmd_Overpower.caption);
		}
	}

	public void updateTabSkill() {
		// With skill pointers hidden only the change button flag is cleared; the page and button
		// flags keep their last values.
		if (!isPaint_PointerSkill) {
			isPaintChangeBtn = false;
			return;
		}
		// The player may adjust the down, up and change-tab flags first, so the page chosen below
		// sees any change made this tick.
		GameScreen.player.setPointerTabSkill();

		if (isPaintDownBtn && isPaintUpBtn) {
			typeTabSkill = 2;
		} else if (isChangeTabSkill) {
			typeTabSkill = 1;
		} else {
			typeTabSkill = 0;
		}

		// With three or fewer hotkeys there is no second page: the change button hides and the
		// page is forced to 0, which overrides the choice above.
		if (Hotkey.indexHotKey <= 3) {
			isPaintChangeBtn = false;
			isChangeTabSkill = false;
			typeTabSkill = 0;
		} else {
			isPaintChangeBtn = true;
		}
		if (typeTabSkill == 0) {

		} else if (typeTabSkill == 1) {
			isPaintDownBtn = false;
			isPaintUpBtn = false;
		} else {
			isPaintDownBtn = true;
			isPaintUpBtn = true;
			isPaintChangeBtn = false;
		}
		// isTouchNoOrPC layouts show one button per hotkey and others a fixed 3; both are capped
		// at maxSkillPaint, which is 7.
		if (GameCanvas.isTouchNoOrPC()) {
			nPaintSkill = Hotkey.indexHotKey;
		} else {
			nPaintSkill = 3;
		}
		if (nPaintSkill > maxSkillPaint) {
			nPaintSkill = maxSkillPaint;
		}
	}

	public void setPosSkill() {
		maxCaptchaPaint = 6;
		maxSkillPaint = mPosKillCur.Length;
		// Hotkey and captcha arrays are rebuilt with empty Hotkey objects on every call, so any
		// skills held in the previous arrays are dropped.
		Player.hotkeyPlayer = new Hotkey[mPosKillCur.Length];
		for (int i = 0; i < Player.hotkeyPlayer.Length; i++) {
			Player.hotkeyPlayer[i] = new Hotkey();
		}
		Player.captchaPlayer = new Hotkey[maxCaptchaPaint];
		for (int j = 0; j < Player.captchaPlayer.Length; j++) {
			Player.captchaPlayer[j] = new Hotkey();
		}
		// Non-touch layout forms a two-by-two cluster at the bottom right. With 320x240 and 21 px
		// arrows: x1 = 320 - 21 - 63 = 236, y1 = 240 - 21 - 10 - 5 = 204, x2 = 278, y2 = 172.
		// Slots 0 and 6 share (x1,y1), 1 and 3 share (x1,y2), 2 and 4 share (x2,y2), and 5 is
		// (x2,y1).
		if (!GameCanvas.isTouchNoOrPC()) {
			int x1 = MotherCanvas.w - hArrowMove - 3 * wArrowMove;
			int y1 = MotherCanvas.h - hArrowMove - hArrowMove / 2 - 5;
			int x2 = MotherCanvas.w - hArrowMove - wArrowMove;
			int y2 = MotherCanvas.h - hArrowMove - 2 * hArrowMove - 5;
			mPosKillCur[0][0] = x1;
			mPosKillCur[0][1] = y1;
			mPosKillCur[1][0] = x1;
			mPosKillCur[1][1] = y2;
			mPosKillCur[2][0] = x2;
			mPosKillCur[2][1] = y2;
			mPosKillCur[3][0] = x1;
			mPosKillCur[3][1] = y2;
			mPosKillCur[4][0] = x2;
			mPosKillCur[4][1] = y2;
			mPosKillCur[5][0] = x2;
			mPosKillCur[5][1] = y1;
			mPosKillCur[6][0] = x1;
			mPosKillCur[6][1] = y1;
			btn_Skill = new Button[mPosKillCur.Length];
			for (int i = 0; i < btn_Skill.Length; i++) {
				btn_Skill[i] = new Button(mPosKillCur[i][0], mPosKillCur[i][1], 0, null, null, true);
			}
			btn_Captcha = new Button[maxCaptchaPaint];
			for (int i = 0; i < btn_Captcha.Length; i++) {
				// Captcha buttons reuse the cluster: 0 to 2 take slots 0 to 2, 3 takes slot 5, and
				// 4 and 5 sit two arrow widths left of slot 0 on its row and on slot 1's row, at x
				// 194 in the example above.
				int x = mPosKillCur[0][0] - 2 * wArrowMove;
				if (i == 5) {
					btn_Captcha[i] = new Button(x, mPosKillCur[1][1], 0, null, null, true);
				} else if (i == 4) {
					btn_Captcha[i] = new Button(x, mPosKillCur[0][1], 0, null, null, true);
				} else if (i == 3) {
					btn_Captcha[i] = new Button(mPosKillCur[5][0], mPosKillCur[5][1], 0, null, null, true);
				} else {
					btn_Captcha[i] = new Button(mPosKillCur[i][0], mPosKillCur[i][1], 0, null, null, true);
				}
			}
		} else {
			// isTouchNoOrPC layout is one row from the right edge, spaced wArrowMove + 14: with w
			// 800 and 21 px arrows the slots sit at x 774, 739, 704 and on to 564, all at y = h -
			// hArrowMove - 14.
			wThem = 14;
			int _x = MotherCanvas.w - 5;
			int y = MotherCanvas.h - hArrowMove - wThem;
			btn_Skill = new Button[mPosKillCur.Length];
			for (int i = 0; i < btn_Skill.Length; i++) {
				mPosKillCur[i][0] = _x - (i * (wArrowMove + wThem)) - wArrowMove;
				mPosKillCur[i][1] = y;
				btn_Skill[i] = new Button(mPosKillCur[i][0], mPosKillCur[i][1], 0, null, null, true);
			}

			btn_Captcha = new Button[maxCaptchaPaint];
			// Captcha buttons take the first six slots of the same row, writing the same values
			// back into mPosKillCur.
			for (int i = 0; i < btn_Captcha.Length; i++) {
				mPosKillCur[i][0] = _x - (i * (wArrowMove + wThem)) - wArrowMove;
				mPosKillCur[i][1] = y;
				btn_Captcha[i] = new Button(mPosKillCur[i][0], mPosKillCur[i][1], 0, null, null, true);
			}
			// The chat field runs from x 2 to 10 px short of the row's right end; setChatTextField
			// caps it at MotherCanvas.w4.
			int chatWidth = _x - 10;
			setChatTextField(y, chatWidth);
		}
	}

	public void updatePlayerTouch(int i) {
		// delta and d widen the ignore zones around the HUD by 30 px sideways and 15 px
		// vertically, and yAdd extends the arrow zone 20 px downward.
		int delta = 30;
		int d = 15;
		int yAdd = 20;

		// A pointer inside a HUD zone (arrows or gamepad circle, skill cluster or row, open chat
		// frame, bottom strip, quick menu column, top-left panel, top command row) returns early
		// and never becomes a world tap.
		if (!GameCanvas.isTouchNoOrPC()) {
			if (isGamePad) {
				if (GameCanvas.isPointer(gamePad.xC - gamePad.R, gamePad.yC - gamePad.R, 2 * gamePad.R, 2 * gamePad.R, i)) {
					return;
				}
			} else {
				if (GameCanvas.isPoint(xL - delta, yC - d, 3 * wArrowMove + 2 * delta, 4 * hArrowMove + 2 * d + yAdd, i)) {
					return;
				}
			}
			if (GameCanvas.isPoint(mPosKillCur[0][0] - 2 * delta - wArrowMove, mPosKillCur[1][1] - d, 4 * wArrowMove + 2 * delta, 4 * hArrowMove + 2 * d, i)) {
				return;
			}
		} else {
			if (GameCanvas.isPoint(0, mPosKillCur[1][1] - d, MotherCanvas.w, 4 * hArrowMove + 2 * d, i)) {
				return;
			}
			if (isPaintKhungChat() && GameCanvas.isPoint(0, yKhungChat, wKhungChat, hKhungChat + 30, i)) {
				return;
			}
		}
		if (GameCanvas.isPoint(0, MotherCanvas.h - 20, MotherCanvas.w, 20, i)) {
			return;
		}
		if (GameCanvas.isPoint(0, 0, 20, cmd_QuickMenu.yCmd + 40, i)) {
			return;
		}
		if (GameCanvas.isPoint(0, 0, 100, 30, i)) {
			return;
		}
		if (GameCanvas.isPoint(0, 0, MotherCanvas.w, wCmd + 5, i)) {
			return;
		}

		if (GameCanvas.isPointerSelect[i]) {
			if (GameScreen.player.isCC()) {
				return;
			}
			// Screen points become world points by adding the camera offset: a tap at (200,100)
			// with the camera at (1000,300) lands at (1200,400), where effect 146 is spawned and
			// an object is looked for.
			int mx = GameCanvas.px[i] + MainScreen.cameraMain.xCam;
			int my = GameCanvas.py[i] + MainScreen.cameraMain.yCam;
			GameScreen.addEffectEnd(146, mx, my, 0, 0);
			MainObject obj = setObjectClick(mx, my);
			if (obj != null) {
				int _Xs = Math.Abs(GameScreen.player.x - obj.x);
				int _Ys = Math.Abs(GameScreen.player.y - obj.y);
				// The range of the class's first skill template decides: both axis distances must
				// be below it, so with range 100, a player at (500,300) and a target at (560,340)
				// focuses it, while a target 120 px away on x makes the player walk to the tap.
				int _xRange = Skill_Info.getSkill_idTem(Skill_Info.listSkill_template[GameScreen.player.idClass][0], 3, Skill_Info.vec_Active_Skill).getSkill_range();
				bool isFocus = false;
				if (_Xs < _xRange && _Ys < _xRange) {
					isFocus = true;
				}
				if (isFocus && GameScreen.player != null && !GameScreen.player.isJarSplitting) {
					// Tapping the current target again calls setTouchPoint instead of refocusing;
					// during a jar split the player walks instead.
					if (GameScreen.objFocus != obj) {
						GameScreen.setObjFocus(obj);
					} else {
						GameScreen.objFocus.setTouchPoint();
					}
				} else {
					GameScreen.player.setAutoMove(mx, my);
				}
			} else {
				GameScreen.player.setAutoMove(mx, my);
			}
		}
	}

	public void updatePointerMove() {
		int deltaPointer = 15;
		if (GameCanvas.isTouchNoOrPC()) {
			// wArrowMove is static, so narrowing it to 10 here also narrows every later hit box
			// and layout that reads it.
			wArrowMove = 10;
		}
		int d = 5;
		int yAdd = 20;
		// Each pointer is checked against every button. Hit boxes extend 15 px left and right and
		// 5 px above and below, plus 20 px more below for move and focus buttons: with xL 21 and
		// wArrowMove 21 the left arrow answers from x 6 to 57.
		for (int i = 0, c = GameCanvas.isPointerDown.Length; i < c; i++) {
			updatePlayerTouch(i);
			if (isGamePad) {
				gamePad.update(0);
			}
			// Pressing or dragging highlights a button and, for arrows, moves the player each
			// tick; skills fire only on release further down.
			if (GameCanvas.isPointerDown[i] || GameCanvas.isPointerMove[i]) {
				if (!isGamePad) {
					if (GameCanvas.isPoint(xL - deltaPointer, yL - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d + yAdd, i)) {
						iMove = i;
						btn_Left.setSelect(true);
						GameScreen.player.update_moveLeft();
					} else if (i == this.iMove) {
						btn_Left.setSelect(false);
					}

					if (GameCanvas.isPoint(xR - deltaPointer, yR - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d + yAdd, i)) {
						iMove = i;
						btn_Right.setSelect(true);
						GameScreen.player.update_moveRight();
					} else if (i == this.iMove) {
						btn_Right.setSelect(false);
					}
				}
				if (isPaint_PointerFocus) {
					if (GameCanvas.isPoint(xF - deltaPointer, yF - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d + yAdd, i)) {
						iSkill = i;
						btn_Focus.setSelect(true);

					} else if (i == this.iSkill) {
						btn_Focus.setSelect(false);

					}
				}

				if (isPaintChangeBtn) {
					if (GameCanvas.isPoint(xC - deltaPointer, yC - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d, i)) {
						iMove = i;
						// Each press on the change button flips isChangeTabSkill once, because
						// clearPointer drops this pointer so a held finger does not keep flipping
						// it.
						isChangeTabSkill = !isChangeTabSkill;
						GameCanvas.clearPointer(i);
						btn_changeTabSkill.setSelect(true);

					} else if (i == this.iMove) {
						btn_changeTabSkill.setSelect(false);
					}
				}

				if (isPaint_PointerSkill) {
					// During a captcha or jar split the six captcha buttons replace every skill
					// button.
					if (GameScreen.player.isCaptcha || GameScreen.player.isJarSplitting) {
						for (int j = 0; j < maxCaptchaPaint; j++) {
							if (GameCanvas.isPoint(btn_Captcha[j].x - deltaPointer, btn_Captcha[j].y - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d, i)) {
								iSkill = i;
								btn_Captcha[j].setSelect(true);
							} else if (i == this.iSkill) {
								btn_Captcha[j].setSelect(false);
							}
						}
					} else {
						if (typeTabSkill == 0) {
							if (isPaintUpBtn) {
								if (GameCanvas.isPoint(xU - deltaPointer, yU - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d, i)) {
									iSkill = i;
									btn_Up.setSelect(true);
									GameScreen.player.update_moveUp();
								} else if (i == this.iSkill) {
									btn_Up.setSelect(false);
								}
							} else {
								if (GameCanvas.isPoint(xJ - deltaPointer, yJ - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d, i)) {
									iSkill = i;
									btn_Jump.setSelect(true);
									transJump = (sbyte)i;
									GameScreen.player.update_moveUp();
								} else if (i == this.iSkill) {
									btn_Jump.setSelect(false);
								}
							}
							// Page 0 covers slots 0 to 2, or fewer when maxSkillPaint is smaller;
							// slot 0 acts as the down button while isPaintDownBtn is set.
							int _i = 3;
							if (maxSkillPaint < _i) {
								_i = maxSkillPaint;
							}
							for (int j = 0; j < _i; j++) {
								if (GameCanvas.isPoint(mPosKillCur[j][0] - deltaPointer, mPosKillCur[j][1] - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d, i)) {
									iSkill = i;
									if (j == 0) {
										if (isPaintDownBtn) {
											GameScreen.player.update_moveDown();
											btn_Down.setSelect(true);
										} else {
											btn_Skill[j].setSelect(true);
										}
									} else {
										btn_Skill[j].setSelect(true);
									}
									// With no focus target, pressing a non-buff skill calls
									// setFocus(false) on the player.
									if (GameScreen.objFocus == null) {
										Hotkey hk = Player.hotkeyPlayer[j];
										if (hk.skill != null) {
											if (!hk.skill.isBuff) {
												GameScreen.player.setFocus(false);
											}
										}
									}
								} else if (i == this.iSkill) {
									if (j == 0) {
										if (isPaintDownBtn) {
											btn_Down.setSelect(false);
										} else {
											btn_Skill[j].setSelect(false);
										}
									} else {
										btn_Skill[j].setSelect(false);
									}
								}
							}
						} else if (typeTabSkill == 1) {
							for (int j = 3; j < Player.hotkeyPlayer.Length; j++) {
								if (GameCanvas.isPoint(mPosKillCur[j][0] - deltaPointer, mPosKillCur[j][1] - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d, i)) {
									iSkill = i;
									if (GameScreen.objFocus == null) {
										Hotkey hk = Player.hotkeyPlayer[j];
										if (hk.skill != null) {
											if (!hk.skill.isBuff) {
												GameScreen.player.setFocus(false);
											}
										}
									}
									btn_Skill[j].setSelect(true);
								} else if (i == this.iSkill) {
									btn_Skill[j].setSelect(false);
								}
							}
						} else if (typeTabSkill == 2) {
							if (GameCanvas.isPoint(xU - deltaPointer, yU - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d, i)) {
								iSkill = i;
								btn_Up.setSelect(true);
								GameScreen.player.update_moveUp();
							} else if (i == this.iSkill) {
								btn_Up.setSelect(false);
							}

							if (GameCanvas.isPoint(xD - deltaPointer, yD - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d, i)) {
								iSkill = i;
								btn_Down.setSelect(true);
								GameScreen.player.update_moveDown();
							} else if (i == this.iSkill) {
								btn_Down.setSelect(false);
							}
						}
					}
				}
			}
			// On release only the pointer that pressed a move button can clear its highlight.
			if (GameCanvas.isPointerRelease[i]) {
				if (i == this.iMove) {
					if (!isGamePad) {
						btn_Left.setSelect(false);
						btn_Right.setSelect(false);
					}
					if (isPaintChangeBtn) {
						btn_changeTabSkill.setSelect(false);
					}
				}

				if (isPaint_PointerFocus) {
					// The focus button fires hotkey 10 only when released by the same pointer that
					// pressed it.
					if (GameCanvas.isPoint(btn_Focus.x - deltaPointer, btn_Focus.y - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d, i) && i == this.iSkill) {
                        GameScreen.player.setActionHotKey(10);
                        btn_Focus.setSelect(false);
                    } 
				}
				if (isPaint_PointerSkill) {
					if (GameScreen.player.isCaptcha || GameScreen.player.isJarSplitting) {
						for (int j = 0; j < maxCaptchaPaint; j++) {
							if (GameCanvas.isPoint(btn_Captcha[j].x - deltaPointer, btn_Captcha[j].y - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d, i) && i == this.iSkill) {
								GameScreen.player.setActionCaptcha(j);
								btn_Captcha[j].setSelect(false);
							}
						}
					} else {
						if (typeTabSkill == 0) {
							if (isPaintUpBtn) {
								if (i == this.iSkill) {
									btn_Up.setSelect(false);
								}
							} else {
								if (i == this.iSkill) {
									btn_Jump.setSelect(false);
								}
							}
							int _i = 3;
							if (maxSkillPaint < _i) {
								_i = maxSkillPaint;
							}
							for (int j = 0; j < _i; j++) {
								if (GameCanvas.isPoint(mPosKillCur[j][0] - deltaPointer, mPosKillCur[j][1] - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d, i)) {
									if (GameScreen.objFocus == null) {
										Hotkey hk = Player.hotkeyPlayer[j];
										if (hk.skill != null) {
											if (!hk.skill.isBuff) {
												GameScreen.player.setFocus(false);
											}
										}
									}
									// Releasing over a skill slot with the pressing pointer fires
									// setActionHotKey(j); slot 0 fires only when it is not acting
									// as the down button, in which case the release just clears
									// it.
									if (i == this.iSkill) {
										if (j == 0) {
											if (isPaintDownBtn) {
												btn_Down.setSelect(false);
											} else {
												GameScreen.player.setActionHotKey(j);
												btn_Skill[j].setSelect(false);
											}
										} else {
											GameScreen.player.setActionHotKey(j);
											btn_Skill[j].setSelect(false);
										}
									}

								} else if (i == this.iSkill) {
									if (j == 0) {
										if (isPaintDownBtn) {
											btn_Down.setSelect(false);
										} else {
											btn_Skill[j].setSelect(false);
										}
									} else {
										btn_Skill[j].setSelect(false);
									}
								}
							}
						} else if (typeTabSkill == 1) {
							// Page 1 checks slots 3 and later only for the pointer that pressed;
							// every other slot is cleared on that release.
							if (i == this.iSkill) {
								for (int j = 3; j < Player.hotkeyPlayer.Length; j++) {
									if (GameCanvas.isPoint(mPosKillCur[j][0] - deltaPointer, mPosKillCur[j][1] - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d, i)) {
										if (GameScreen.objFocus == null) {
											Hotkey hk = Player.hotkeyPlayer[j];
											if (hk.skill != null) {
												if (!hk.skill.isBuff) {
													GameScreen.player.setFocus(false);
												}
											}
										}
										GameScreen.player.setActionHotKey(j);
										btn_Skill[j].setSelect(false);
									} else {
										btn_Skill[j].setSelect(false);
									}
								}
							}
						} else if (typeTabSkill == 2) {
							if (GameCanvas.isPoint(xU - deltaPointer, yU - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d, i) && i == this.iSkill) {
								btn_Up.setSelect(false);

							}

							if (GameCanvas.isPoint(xD - deltaPointer, yD - d, wArrowMove + 2 * deltaPointer, hArrowMove + 2 * d, i) && i == this.iSkill) {
								btn_Down.setSelect(false);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Mouse handler: hit boxes are exactly the button's x and y, wArrowMove + 2 wide and
	/// hArrowMove tall, since dy is 0. Hovering with the button down highlights, and release over
	/// the button fires it.
	/// </summary>
	public void updatePointerPC() {
		int dy = 0;
		for (int i = 0, c = GameCanvas.isPointerDown.Length; i < c; i++) {
			updatePlayerTouch(i);
			if (isPaint_PointerSkill) {
				if (GameScreen.player.isCaptcha || GameScreen.player.isJarSplitting) {
					for (int j = 0; j < maxCaptchaPaint; j++) {
						if (GameCanvas.isPointerDown[i] || GameCanvas.isPointerMove[i]) {
							if (GameCanvas.isPoint(btn_Captcha[j].x, btn_Captcha[j].y - dy, wArrowMove + 2, hArrowMove + 2 * dy, i)) {
								btn_Captcha[j].setSelect(true);
							} else {
								btn_Captcha[j].setSelect(false);
							}
						}
						if (GameCanvas.isPointerRelease[i]) {
							if (GameCanvas.isPoint(btn_Captcha[j].x, btn_Captcha[j].y - dy, wArrowMove + 2, hArrowMove + 2 * dy, i)) {
								GameScreen.player.setActionCaptcha(j);
								btn_Captcha[j].setSelect(false);
							}
						}
					}
				} else {
					if (GameCanvas.isPointerDown[i] || GameCanvas.isPointerMove[i]) {
						if (isPaint_PointerFocus) {
							if (GameCanvas.isPoint(xF, yF - dy, wArrowMove + 2, hArrowMove + 2 * dy, i)) {
								btn_Focus.setSelect(true);
							} else {
								btn_Focus.setSelect(false);
							}
						}
					}

					if (GameCanvas.isPointerRelease[i]) {
						if (isPaint_PointerFocus) {
							if (GameCanvas.isPoint(xF, yF, wArrowMove + 2, hArrowMove + 2 * dy, i)) {
                                GameScreen.player.setActionHotKey(10);
                                btn_Focus.setSelect(false);
							}
						}
					}

					// Only the nPaintSkill buttons on screen take clicks; a release anywhere
					// clears each of their highlights.
					int _i = nPaintSkill;
					for (int j = 0; j < _i; j++) {
						if (GameCanvas.isPointerDown[i] || GameCanvas.isPointerMove[i]) {
							if (GameCanvas.isPoint(btn_Skill[j].x, btn_Skill[j].y - dy, wArrowMove + 2, hArrowMove + 2 * dy, i)) {
								btn_Skill[j].setSelect(true);
								if (GameScreen.objFocus == null) {
									Hotkey hk = Player.hotkeyPlayer[j];
									if (hk.skill != null) {
										if (!hk.skill.isBuff) {
											GameScreen.player.setFocus(false);
										}
									}
								}
							} else {
								btn_Skill[j].setSelect(false);
							}
						}

						if (GameCanvas.isPointerRelease[i]) {
							if (GameCanvas.isPoint(btn_Skill[j].x, btn_Skill[j].y - dy, wArrowMove + 2, hArrowMove + 2 * dy, i)) {
								GameScreen.player.setActionHotKey(j);
								btn_Skill[j].setSelect(false);
							} else {
								btn_Skill[j].setSelect(false);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Chat types 1, 2 and 4 use the chat frame; type 0 shows only the text field.
	/// </summary>
	public bool isPaintKhungChat() {
		if (typeChat == 2 || typeChat == 1 || typeChat == 4) {
			return true;
		}
		return false;
	}

	public void paintPointerMove(mGraphics g) {
		// On isTouchNoOrPC layouts this draws the chat channel button, frame and field, and only
		// on PC in the game screen; the field is hidden for type 4, which shows the ranking table
		// instead.
		if (GameCanvas.isTouchNoOrPC()) {
			if (GameCanvas.currentScreen == GameCanvas.game) {
				if (GameCanvas.isPc()) {
					btn_Chat_change.paintBtn(g);
					if (isPaintKhungChat()) {
						paint_KhungChat(g);
					}
					if (typeChat != 4 && tfChat != null) {
						tfChat.paint(g);
					}
				}
			}
		} else {
			if (isGamePad) {
				gamePad.paint(g);
			} else {
				btn_Left.paintBtn(g);
				btn_Right.paintBtn(g);
			}
			// The change-tab button is hidden on page 2 and during a captcha or jar split.
			if (typeTabSkill != 2) {
				if (isPaintChangeBtn && !GameScreen.player.isCaptcha && !GameScreen.player.isJarSplitting) {
					btn_changeTabSkill.paintBtn(g);
				}
			}
		}
	}

	public void paintPointerSkill(mGraphics g) {
		if (!isPaint_PointerSkill) {
			return;
		}
		if (GameScreen.player.isCaptcha) {
			return;
		} else if (GameScreen.player.isJarSplitting) {
			return;
		}
		// Non-touch devices draw one page of the cluster; slot 0 is drawn as the down button while
		// isPaintDownBtn is set, and the top button is up or jump.
		if (!GameCanvas.isTouchNoOrPC()) {
			if (typeTabSkill == 0) {
				for (int i = 0; i < nPaintSkill; i++) {
					if (i == 0) {//down
						if (isPaintDownBtn) {
							btn_Down.paintBtn(g);
						} else {
							btn_Skill[i].paintBtn(g);
						}
					} else {
						btn_Skill[i].paintBtn(g);
					}
				}
				if (isPaintUpBtn) {
					btn_Up.paintBtn(g);
				} else {
					btn_Jump.paintBtn(g);
				}
			} else if (typeTabSkill == 1) {
				for (int i1 = 3; i1 < maxSkillPaint; i1++) {
					btn_Skill[i1].paintBtn(g);
				}
			} else if (typeTabSkill == 2) {
				btn_Down.paintBtn(g);
				btn_Up.paintBtn(g);
			}
		} else {
			// Other layouts draw nPaintSkill buttons with labels 22 px below; non-touch devices
			// outline the idkeyFire slot in white and label slots from arrNumPad_Java.
			for (int i = 0; i < nPaintSkill; i++) {
				if (!GameCanvas.isTouch && idkeyFire == i) {
					g.setColor(color_white);
					g.fillRect(btn_Skill[i].x - 2, btn_Skill[i].y - 2, btn_Skill[i].w + 4, btn_Skill[i].h + 4);
				}
				btn_Skill[i].paintBtn(g);
				int _hD = GameCanvas.isTouchNoOrPC() ? 22 : -8;
				String str = (i + 1) + "";
				mFont font = mFont.small_yellow;
				if (!GameCanvas.isTouch && i < arrNumPad_Java.Length) {
					str = arrNumPad_Java[i];
					font = mFont.pixel_yellow;
				}
				font.drawString(g, str, btn_Skill[i].x + btn_Skill[i].w / 2, btn_Skill[i].y + _hD, mFont.CENTER);
			}
		}
	}

	/// <summary>
	/// Captcha buttons appear only during a captcha or jar split and always all six, labelled like
	/// the skill buttons.
	/// </summary>
	public void paintPointerCaptcha(mGraphics g) {
		if (!isPaint_PointerSkill) {
			return;
		}
		if (!GameScreen.player.isCaptcha && !GameScreen.player.isJarSplitting) {
			return;
		}
		for (int i = 0; i < maxCaptchaPaint; i++) {
			if (!GameCanvas.isTouch && idkeyFire == i) {
				g.setColor(color_white);
				g.fillRect(btn_Captcha[i].x - 2, btn_Captcha[i].y - 2, btn_Captcha[i].w + 4, btn_Captcha[i].h + 4);
			}
			btn_Captcha[i].paintBtn(g);
			int _hD = GameCanvas.isTouchNoOrPC() ? 22 : -8;
			String str = (i + 1) + "";
			mFont font = mFont.small_yellow;
			if (!GameCanvas.isTouch) {
				if (i < arrNumPad_Java.Length) {
					str = arrNumPad_Java[i];
				}
				font = mFont.pixel_yellow;
			}
			font.drawString(g, str, btn_Captcha[i].x + btn_Captcha[i].w / 2, btn_Captcha[i].y + _hD, mFont.CENTER);
		}
	}

	public void updatekeyPoiterCaptcha() {
        if (!isPaint_PointerSkill) {
			return;
		}
		if (!GameScreen.player.isCaptcha && !GameScreen.player.isJarSplitting) {
			return;
		}
		// Only the first held key in the chain acts each call. On PC, keys 21 to 26 map in order
		// to captcha 0 to 5; elsewhere fire picks idkeyFire (non-touch) or 0 (touch), and keys 21,
		// 23, 29, 27 and 10 map to 1 to 5.
		if (GameCanvas.isPc()) {
			if (GameCanvas.keyMyHold[21]) {
				GameScreen.player.setActionCaptcha(0);
			} else if (GameCanvas.keyMyHold[22]) {
				GameScreen.player.setActionCaptcha(1);
			} else if (GameCanvas.keyMyHold[23]) {
				GameScreen.player.setActionCaptcha(2);
			} else if (GameCanvas.keyMyHold[24]) {
				GameScreen.player.setActionCaptcha(3);
			} else if (GameCanvas.keyMyHold[25]) {
				GameScreen.player.setActionCaptcha(4);
			} else if (GameCanvas.keyMyHold[26]) {
				GameScreen.player.setActionCaptcha(5);
			}
		} else {
			if (GameCanvas.keyFire()) {
				if (!GameCanvas.isTouch) {
					GameScreen.player.setActionCaptcha(idkeyFire);
				} else {
					GameScreen.player.setActionCaptcha(0);
				}
			} else if (GameCanvas.keyMyHold[21]) {
				GameScreen.player.setActionCaptcha(1);
			} else if (GameCanvas.keyMyHold[23]) {
				GameScreen.player.setActionCaptcha(2);
			} else if (GameCanvas.keyMyHold[29]) {
				GameScreen.player.setActionCaptcha(3);
			} else if (GameCanvas.keyMyHold[27]) {
				GameScreen.player.setActionCaptcha(4);
			} else if (GameCanvas.keyMyHold[10]) {
				GameScreen.player.setActionCaptcha(5);
			}
		}
	}
#region mon, coin
	/// <summary>
	/// Painted money eases halfway toward the real value each tick and snaps once within 2: from 0
	/// to 100 it shows 50, 75, 87, 93, 96, 98 and then 100.
	/// </summary>
	public static void update_MyMonney() {
		Player.ChestcoinPaint = (Player.Chestcoin + Player.ChestcoinPaint) / 2;
		Player.ChestgemPaint = (Player.Chestgem + Player.ChestgemPaint) / 2;
		Player.ChestbattlePointPaint = (Player.ChestbattlePoint + Player.ChestbattlePointPaint) / 2;

		if (CRes.abs(Player.ChestgemPaint - Player.Chestgem) <= 2) {
			Player.ChestgemPaint = Player.Chestgem;
		}
		if (CRes.abs(Player.ChestcoinPaint - Player.Chestcoin) <= 2) {
			Player.ChestcoinPaint = Player.Chestcoin;
		}

		if (CRes.abs(Player.ChestbattlePointPaint - Player.ChestbattlePoint) <= 2) {
			Player.ChestbattlePointPaint = Player.ChestbattlePoint;
		}

		Player.ClancoinPaint = (Player.Clancoin + Player.ClancoinPaint) / 2;
		Player.ClangemPaint = (Player.Clangem + Player.ClangemPaint) / 2;

		if (CRes.abs(Player.ClangemPaint - Player.Clangem) <= 2) {
			Player.ClangemPaint = Player.Clangem;
		}
		if (CRes.abs(Player.ClancoinPaint - Player.Clancoin) <= 2) {
			Player.ClancoinPaint = Player.Clancoin;
		}
	}

	public void paint_TopRight(mGraphics g) {
		// Priority from the top: quest text, request popups, GiaoTiep popups, boss HP, monster HP
		// and money. Boss HP moves 20 px down while a popup is shown, and outside the game screen
		// only money is drawn.
		if (isPaint_InfoQuest) {
			paintInfoQuest(g);
		} else {
			if (GameCanvas.currentScreen == GameCanvas.game) {
				if (GameScreen.player != null && !GameScreen.player.isJarSplitting) {
					if (GameCanvas.requestPopup.vecRequest_mics.size() > 0) {
						GameCanvas.requestPopup.paintVec(g, GameCanvas.requestPopup.vecRequest_mics);
						if (GameCanvas.loadmap.mapBoss()) {
							paint_HPBoss(g, 20);
						}
					} else if (PopupGiaoTiep.vecGiaoTiep.size() > 0) {
						PopupGiaoTiep.paintVec(g);
						if (GameCanvas.loadmap.mapBoss()) {
							paint_HPBoss(g, 20);
						}
					} else {
						if (GameCanvas.loadmap.mapBoss()) {
							paint_HPBoss(g, 0);
						} else {
							if (monPaintHp != null) {
								paint_HPMon(g);
							} else {
								paint_MyMonney(g, mFont.small_white);
							}
						}
					}
				}
			} else {
				paint_MyMonney(g, mFont.small_white);
			}
		}
	}
	//=============Paint Boss=============

	public static void paint_HPBoss(mGraphics g, int hlech) {
		// Nothing is drawn outside the game screen, for a dead boss, or when checkTangHinh_not_Me
		// is true.
		MainObject obj = MainObject.get_Boss_inmap();
		if (obj != null) {
			if (GameCanvas.currentScreen != GameCanvas.game) {
				return;
			}
			if (obj.isDie) {
				return;
			}

			if (obj.checkTangHinh_not_Me()) {
				return;
			}
			int xDamge = 0;
			int yDamge = 0;
			int wBar = 0;
			// The bar is 100 px wide, or half the screen on screens 200 px wide or less,
			// right-aligned 5 px from the edge.
			if (MotherCanvas.hw > 100) {
				wBar = 100;
			} else {
				wBar = MotherCanvas.hw;
			}

			int y = hlech + 2 + GameCanvas.getIPdx();
			int x = MotherCanvas.w - wBar - 5 - GameCanvas.getIPdx();
			int max_y = fraHPboss.frameHeight;
			int max_fra_x = fraHPboss.frameWidth;
			fraHPboss.drawFrame(0, x, y, 2, 0, g);
			fraHPboss.drawFrame(0, x + wBar - max_fra_x, y, 0, 0, g);
			// Middle tiles start 10 px in, and the last one snaps to wBar - 2 frame widths so it
			// ends flush: with wBar 100 and 12 px frames, 100 / 12 - 2 = 6, plus 1 for the
			// remainder 4, gives 7 tiles, the last at x + 76.
			int frameMax = wBar / fraHPboss.frameWidth - 2;
			if (wBar % fraHPboss.frameWidth != 0) {
				frameMax++;
			}
			for (int i = 0; i < frameMax; i++) {
				int _x = x + 10 + i * max_fra_x;
				if (i == (frameMax - 1)) {
					_x = x + wBar - 2 * max_fra_x;
				}
				fraHPboss.drawFrame(1, _x, y, 0, 0, g);
			}
			// The lagging hpPaint layer is drawn first from fraHPboss_1, clipped from the right
			// edge leftward with at least 5 px, so a recent loss shows as a trailing strip.
			if (obj.hpPaint > 0) {
				xDamge = obj.hpPaint * wBar / obj.maxHp;
				if (xDamge <= 5) {
					xDamge = 5;
				} else if (xDamge > wBar) {
					xDamge = wBar;
				}
				g.setClip(x + wBar - xDamge, y, xDamge, max_y);
				bool isTransparent = true;
				if (isTransparent) {
					fraHPboss_1.drawFrame(0, x, y, 2, 0, g);
					fraHPboss_1.drawFrame(0, x + wBar - max_fra_x, y, 0, 0, g);
					for (int i = 0; i < frameMax; i++) {
						int _x = x + 10 + i * max_fra_x;
						if (i == (frameMax - 1)) {
							_x = x + wBar - 2 * max_fra_x;
						}
						fraHPboss_1.drawFrame(1, _x, y, 0, 0, g);
					}
				}
				GameCanvas.resetTrans(g);
			}
			// The current HP layer is clipped the same way: hp 300 of 1200 on a 100 px bar gives
			// 25 px, from x + 75 to x + 100.
			yDamge = obj.hp * wBar / obj.maxHp;
			if (yDamge <= 5) {
				yDamge = 5;
			} else if (yDamge > wBar) {
				yDamge = wBar;
			}
			g.setClip(x + wBar - yDamge, y, yDamge, max_y);
			bool isTransparent1 = true;
			if (isTransparent1) {
				fraHPboss.drawFrame(2, x, y, 2, 0, g);
				fraHPboss.drawFrame(2, x + wBar - max_fra_x, y, 0, 0, g);
				for (int i = 0; i < frameMax; i++) {
					int _x = x + 10 + i * max_fra_x;
					if (i == (frameMax - 1)) {
						_x = x + wBar - 2 * max_fra_x;
					}
					fraHPboss.drawFrame(3, _x, y, 0, 0, g);
				}
			}
			GameCanvas.resetTrans(g);

			// The name goes under the bar's right end, a skull before its left end, the hp/maxHp
			// text inside it and resist icons with the level below it.
			AvMain.setTextColor(obj.setColorNameMonster(), 0).drawString_border(g, obj.name, x + wBar, y + max_y + 1, mFont.RIGHT, mFont.pixel_black);
			fraSkull.drawFrame(0, x - fraSkull.frameWidth + 3, y - 1, 0, g);
			mFont.small_white.drawString(g, obj.hp + "" + "/" + obj.maxHp, x + wBar - 2, y + 2, mFont.RIGHT);

			int _xrs = x + wBar;
			int _yrs = y + max_y + 12;
			paintResistIcon(g, obj, _xrs, _yrs);
		}
	}

	#region update HP
	public void set_HPMon(MainObject mon) {
		// Switching to a monster of another idCatMonster starts the panel off to the right by the
		// wider of frame and name, so update_HPMon slides it in; the same type just refreshes the
		// 4 second timer and jumps to place.
		bool isChange = true;
		if (monPaintHp != null) {
			if (mon.idCatMonster == monPaintHp.idCatMonster) {
				isChange = false;
			}
		}
		monPaintHp = mon;
		timeHPMon = GameCanvas.timeNow + 4000;
		xSHpmon = MotherCanvas.w - 10;
		if (isChange) {
			if (AvMain.setTextColor(monPaintHp.colorName, 0).getWidth(monPaintHp.name) < fraHPMon.frameWidth) {
				dxHpmon = xSHpmon + fraHPMon.frameWidth;
			} else {
				dxHpmon = xSHpmon + AvMain.setTextColor(monPaintHp.colorName, 0).getWidth(monPaintHp.name);
			}
		} else {
			dxHpmon = xSHpmon;
		}
	}

	/// <summary>
	/// Each tick the panel eases halfway to its rest x and snaps within 2 px: from 370 toward 310
	/// it goes 340, 325, 317, 313, 311, then 310. A dead monster takes 150 ms off the timer every
	/// tick, so the panel leaves sooner.
	/// </summary>
	public void update_HPMon() {
		if (monPaintHp != null) {
			if (monPaintHp.isDie) {
				timeHPMon -= 150;
			}
			if (GameCanvas.timeNow - timeHPMon > 0) {
				monPaintHp = null;
			} else {
				dxHpmon = (xSHpmon + dxHpmon) / 2;
				if (CRes.abs(dxHpmon - xSHpmon) < 2) {
					dxHpmon = xSHpmon;
				}
			}
		}
	}
	#endregion

	public void paint_HPMon(mGraphics g) {
		if (monPaintHp != null) {
			if (GameCanvas.currentScreen != GameCanvas.game) {
				return;
			}
			int xDamge = 0;
			// The bar sits under the name; its width is clipped from the right by hpPaint *
			// frameWidth / maxHp, at least 5 px.
			int y = 2 + GameCanvas.getIPdx();
			int _w = fraHPMon.frameWidth;
			int x = dxHpmon - _w - GameCanvas.getIPdx();
			int _h = fraHPMon.frameHeight;
			int yBar = y + 8 + _h;
			fraHPMon.drawFrame(1, x, yBar, 0, 0, g);
			if (monPaintHp.hpPaint > 0) {
				xDamge = monPaintHp.hpPaint * _w / monPaintHp.maxHp;
				if (xDamge <= 5) {
					xDamge = 5;
				} else if (xDamge > _w) {
					xDamge = _w;
				}
				// Below 30 percent HP the fill blinks, shown when gameTick % 17 is under 10, 10 of
				// every 17 ticks.
				int percent = monPaintHp.hpPaint * 100 / monPaintHp.maxHp;
				g.setClip(x + _w - xDamge, yBar, xDamge, _h);
				bool isPaint = true;
				if (percent < 30) {
					if (GameCanvas.gameTick % 17 < 10) {
						isPaint = true;
					} else {
						isPaint = false;
					}
				}
				if (isPaint) {
					fraHPMon.drawFrame(0, x, yBar, 0, 0, g);
				}
				GameCanvas.resetTrans(g);
			}
			int exName = dxHpmon;
			int ali = mFont.RIGHT;
			// A name narrower than the frame is centred over it; a wider name stays right-aligned
			// at dxHpmon.
			if (AvMain.setTextColor(monPaintHp.setColorNameMonster(), 0).getWidth(monPaintHp.name) < fraHPMon.frameWidth) {
				exName = x + fraHPMon.frameWidth / 2;
				ali = mFont.CENTER;
			}
			AvMain.setTextColor(monPaintHp.setColorNameMonster(), 0).drawString_border(g, monPaintHp.name, exName, y, ali, mFont.pixel_black);
			paintResistIcon(g, monPaintHp, dxHpmon - 2, y + 20);
		}
	}

	/// <summary>
	/// Resist icons are drawn right to left ending at x, then x moves left past them and 2 px more
	/// for the level text: two icons with 10 px frames sit at x-11 and x-22, and the text ends at
	/// x-24.
	/// </summary>
	static void paintResistIcon(mGraphics g, MainObject obj, int x, int y) {
		if (obj == null) {
			return;
		}
		CatalogyMonster ctr = MainMonster.getCatalogyMonster(obj.idCatMonster);
		if (ctr != null) {
			if (ctr.vecResist.size() > 0) {
				int fw = fraResist.frameWidth + 1;
				for (int i = (ctr.vecResist.size() - 1); i >= 0; i--) {
					Point point = (Point)ctr.vecResist.elementAt(i);

					fraResist.drawFrame(point.frame, x - (i + 1) * fw, y + 3, 0, g);
				}
				x = x - fw * ctr.vecResist.size() - 2;
			}
		}
		if (obj.Lv > 0) {
			AvMain.setTextColor(obj.setColorNameMonster(), 0).drawString_border(g, Lang.Lv + "." + obj.Lv, x, y, mFont.RIGHT, mFont.pixel_black);
		}
	}

	/// <summary>
	/// The HUD hides its pointers and quick menu while any dialog, menu, sub-dialog, tab screen,
	/// player list, item list or chat text field is shown.
	/// </summary>
	public static bool isPaint() {
		bool isPaintInfo = true;
		if (GameCanvas.currentDialog != null) {
			isPaintInfo = false;
		} else if (GameCanvas.menuCur.isShowMenu) {
			isPaintInfo = false;
		} else if (GameCanvas.subDialog != null) {
			isPaintInfo = false;
		}
		if (GameCanvas.isTabScreen()) {
			isPaintInfo = false;
		}
		if (GameCanvas.currentScreen == GameCanvas.listplayerScr) {
			isPaintInfo = false;
		}
		if (GameCanvas.currentScreen == GameCanvas.listItemScr) {
			isPaintInfo = false;
		}
		if (ChatTextField.isShow) {
			isPaintInfo = false;
		}
		return isPaintInfo;
	}

	/// <summary>
	/// Clan funds are shown on the clan tab and on inventory screens of typeInven 1.
	/// </summary>
	private bool isPaintClanMoney() {
		bool isPaint = false;
		if (GameCanvas.currentScreen == GameCanvas.tabClanScr || GameCanvas.currentScreen.typeInven == 1) {
			isPaint = true;
		}
		return isPaint;
	}

	#region paint Monney
	public void paint_MyMonney(mGraphics g, mFont f) {
		if (GameCanvas.currentScreen == GameCanvas.createCharScr || GameCanvas.currentScreen == GameCanvas.cutSceneScr) {
			return;
		}
		// Clan money sets diem to -1, which hides the battle point row and shrinks the box from 32
		// to 25 px.
		int coin = Player.ChestcoinPaint;
		int gioi = Player.ChestgemPaint;
		int diem = Player.ChestbattlePointPaint;

		if (isPaintClanMoney()) {
			coin = Player.ClancoinPaint;
			gioi = Player.ClangemPaint;
			diem = -1;
		}

		// The box width is the widest measured money string plus 14 px, and it is right-aligned
		// with the inset taken twice.
		int dx = 14;
		int mwt = dx + f.getWidth(fra_Money.frameWidth + " " + coin + " ");
		int mgioi = dx + f.getWidth(fra_Money.frameWidth + " " + gioi + " ");
		int w = mwt > mgioi ? mwt : mgioi;
		int mdiem2 = 0;
		int h_k = 25;
		if (diem >= 0) {
			mdiem2 = dx + f.getWidth(fra_Money.frameWidth + " " + diem + " ");
			if (mdiem2 > w) {
				w = mdiem2;
			}
			h_k = 32;
		}

		yMonney = GameCanvas.getIPdx();
		xMonney = MotherCanvas.w - w - yMonney - GameCanvas.getIPdx();

		int yCoin = yMonney + 3;
		int yGem = yMonney + h_k - (fra_Money.frameHeight) - 3;
		int yPoint = 0;
		if (diem >= 0) {
			yCoin = yMonney + 3;
			yGem = yMonney + 12;
			yPoint = yMonney + h_k - (fra_Money.frameHeight) - 3;
		}

		// The framed background is drawn only outside the game screen; rows sit at +3, +12 and the
		// bottom, or at +3 and the bottom for two rows.
		if (GameCanvas.currentScreen != GameCanvas.game) {
			AvMain.paintbutton_vuong(g, 0, xMonney, yMonney, w, h_k);
		}
		fra_Money.drawFrame(0, xMonney + dx / 2, yCoin, 0, g);
		fra_Money.drawFrame(1, xMonney + dx / 2, yGem, 0, g);
		if (diem >= 0) {
			fra_Money.drawFrame(2, xMonney + dx / 2, yPoint, 0, g);
		}

		int dwt = xMonney + dx / 2 + fra_Money.frameWidth;

		f.drawString(g, "" + coin, dwt, yCoin, 0);
		f.drawString(g, "" + gioi, dwt, yGem, 0);
		if (diem >= 0) {
			f.drawString(g, "" + diem, dwt, yPoint, 0);
		}
	}
	#endregion
#endregion
	/// <summary>
	/// Indexes match the commands built in setcmd, setMenuPK and startMenuChest; the base handler
	/// runs after every case.
	/// </summary>
	public override void commandPointer(int index, int subIndex) {
		switch (index) {
			case 0:
				GameScreen.player.isCheat_XuyenTuong = !GameScreen.player.isCheat_XuyenTuong;
				break;
			case 1:
				break;
			case 2:
				break;
			case 3:
				GameCanvas.tabInven.setTypeInven(0);
				GameCanvas.tabAllScr.Show(GameCanvas.game);
				break;
			// Respawn choices 4, 5 and 12 send respawn_Player with 0, 1 and 2, wrapping the
			// request in a waiting dialog that is closed within the same call.
			case 4:
				GameCanvas.Start_Waiting_DiaLog(Lang.pleaseWaiting, false);
				GlobalService.gI().respawn_Player(0);
				GameCanvas.end_Dialog("PaintInfoGameScreen commandPointer 4");
				break;
			case 5:
				GameCanvas.Start_Waiting_DiaLog(Lang.pleaseWaiting, false);
				GlobalService.gI().respawn_Player(1);
				GameCanvas.end_Dialog("PaintInfoGameScreen commandPointer 5");
				break;
			case 6:
				setMenuPK();
				break;
			// Case 7 sends the PK type from subIndex, where -1 is the extra entry setMenuPK adds,
			// and closes the menu.
			case 7:
				GlobalService.gI().changeTypePk((sbyte)subIndex);
				GameCanvas.menuCur.isShowMenu = false;
				break;
			case 8:
				GameCanvas.menuCur.isShowMenu = false;
				break;
			case 9:
				break;
			case 10:
				break;
			case 11:
				startQuickMenu();
				break;
			case 12:
				GameCanvas.Start_Waiting_DiaLog(Lang.pleaseWaiting, false);
				GlobalService.gI().respawn_Player(2);
				GameCanvas.end_Dialog("PaintInfoGameScreen commandPointer 12");
				break;
			case 13:
				if (GameScreen.objFocus != null) {
					GameScreen.objFocus.Giaotiep();
				}
				break;
			case 14:
				if (GameScreen.player != null) {
					GameScreen.player.nextFocus();
				}
				break;
			case 15:
				GlobalService.gI().activeOverpower();
				break;
			// Admin toggles in subIndex order: no UI, test skill, text output and object IDs.
			case 50:
				switch (subIndex) {
					case 0:
						isNoUI = !isNoUI;
						break;
					case 1:
						GameScreen.player.istestSkill = !GameScreen.player.istestSkill;
						break;
					case 2:
						GameCanvas.isShowText = !GameCanvas.isShowText;
						break;
					case 3:
						MainObject.isShowId = !MainObject.isShowId;
						break;
				}
				break;
		}
		base.commandPointer(index, subIndex);
	}

	/// <summary>
	/// Shows or hides the character panel, movement pointers and skill pointers together.
	/// </summary>
	public static void setShowInfo(bool iss) {
		isPaint_CharInfo = iss;
		isPaint_PointerMove = iss;
		isPaint_PointerSkill = iss;
	}

	public void setMenuPK() {
		mVector cmd = new mVector("setMenuP");
		// PK icons come in groups of three frames, one group per type, so 12 frames give four
		// types; the current type is left out.
		int n = fraPk.nFrame / 3;
		for (int i = 0; i < n; i++) {
			if (GameScreen.player.typePK == i) {
				continue;
			}
			iCommand cmd2 = new iCommand("", 7, i, this);
			cmd2.setFraCaption(fraPk, 3, (i * 3), 1, 0, 0, true);
			cmd.addElement(cmd2);
		}

		// Players with a PK type get one more entry carrying -1.
		if (GameScreen.player.typePK != -1) {
			iCommand cmd1 = new iCommand(Lang.cmdThao, 7, -1, this);
			cmd.addElement(cmd1);
		}
		GameCanvas.menu.startAt(cmd, 2, Lang.change_pk, true);
	}

	public MainObject setObjectClick(int x, int y) {
		MainObject obj = null;
		mVector vecPre = new mVector();
		// Candidates are non-item objects other than the player whose box holds the point: x
		// within 8 px of c.x, and y from c.y - dy up to c.y.
		for (int i = 0; i < GameScreen.vecplayers.size(); i++) {
			MainObject c = (MainObject)GameScreen.vecplayers.elementAt(i);
			if (c == null || c.returnAction() || c.checkIsItem()) {
				continue;
			}
			if (c == GameScreen.player) {
				continue;
			}
			int dx = 8;
			// The box grows with what is drawn above an object: a monster with h 30 and dy 0 is 45
			// px tall, while a mounted player with a board icon reaches 30 + 15 + 15 + 18 + 19 =
			// 97 px, plus 10 when in a clan below level 3.
			int dy = c.h + c.dy + 15;
			if (c.typeObject == MainObject.PLAYER) {
				dy += 15;
			}
			if (c.isMount) {
				dy += 18;
			}
			if (c.iconBoard > -1 || c.typeQuest > 0) {
				if (c.clan != null) {
					if (c.clan.levelInClan < 3) {
						dy += 10;
					}
				}
			}
			if (c.iconBoard > -1) {
				dy += 19;
			}
			if (c.typeQuest > 0) {
				dy += 19;
			}
			if (x >= c.x - dx && x <= c.x + dx) {
				if (y <= c.y && y >= c.y - dy) {
					vecPre.addElement(c);
				}
			}
		}
		// The candidate with the highest setTypeFocus value wins and ties keep the earlier one;
		// since iMax starts at 0, a value of 0 or less is never picked and null is returned.
		if (vecPre.size() > 0) {
			int iMax = 0;
			for (int i = 0; i < vecPre.size(); i++) {
				MainObject c = (MainObject)vecPre.elementAt(i);
				int value = 0;
				if (c != null) {
					value = Player.setTypeFocus(c);
					if (value > iMax) {
						obj = c;
						iMax = value;
					} else {
						continue;
					}
				}
			}
		}
		return obj;
	}

	public static void startQuickMenu() {
		GameCanvas.quickmenu.startAt();
	}

	public void startServerAlert(string str, string info, int color, int type) {
		Point a = new Point();
		a.color = color;
		a.type = (sbyte)type;
		a.name = str;
		a.info = info;
		// The bar's target is 14 px above the bottom less the inset, and setting it here makes the
		// bar slide up.
		yto_svAlert = MotherCanvas.h - 14 - GameCanvas.getIPdx();
		// Alerts of type -1 go to vec_svAlert, which updateServerAlert drains first, and every
		// other type to the chat-world queue. Each queue drops its oldest entry once it holds more
		// than 15, so at most 16 wait.
		if (type != -1) {
			if (type == 2) {
				if (vec_svAlert_chatworld.size() > 15) {
					vec_svAlert_chatworld.removeElementAt(0);
				}
				vec_svAlert_chatworld.addElement(a);
			} else {
				if (vec_svAlert_chatworld.size() > 15) {
					vec_svAlert_chatworld.removeElementAt(0);
				}
				vec_svAlert_chatworld.addElement(a);
			}
		} else {
			if (vec_svAlert.size() > 15) {
				vec_svAlert.removeElementAt(0);
			}
			vec_svAlert.addElement(a);
		}
		isPaint_svAlert = true;
	}

	public void updateServerAlert() {
		// While the bar is still sliding the current text is cleared, so a message starts only
		// once the bar has settled; on the first step back down the paint flag clears and updates
		// stop.
		if (y_svAlert > yto_svAlert) {
			y_svAlert--;
			strSvAlert = string.Empty;
			infoSvAlert = string.Empty;
		} else if (y_svAlert < yto_svAlert) {
			y_svAlert++;
			strSvAlert = string.Empty;
			infoSvAlert = string.Empty;
			isPaint_svAlert = false;
		} else {
			// The next message comes from vec_svAlert first, then the chat-world queue, whose
			// entries also append their info text; the text starts 5 px past the right edge.
			if (strSvAlert.Equals(string.Empty)) {
				if (vec_svAlert.size() > 0) {
					Point svalert = (Point)vec_svAlert.elementAt(0);
					f_svAlert = AvMain.setTextColor(svalert.color, 0);
					type_svAlert = svalert.type;
					strSvAlert = svalert.name;
					vec_svAlert.removeElementAt(0);
					xt_svAlert = MotherCanvas.w + 5;
					wt_svAlert = f_svAlert.getWidth(strSvAlert) + (type_svAlert != -1 ? 20 : 0);
				} else if (vec_svAlert_chatworld.size() > 0) {
					Point svalert = (Point)vec_svAlert_chatworld.elementAt(0);
					f_svAlert = AvMain.setTextColor(svalert.color, 0);
					type_svAlert = svalert.type;
					strSvAlert = svalert.name;
					infoSvAlert = svalert.info;
					vec_svAlert_chatworld.removeElementAt(0);
					xt_svAlert = MotherCanvas.w + 5;
					wt_svAlert = f_svAlert.getWidth(strSvAlert + infoSvAlert) + (type_svAlert != -1 ? 20 : 0);
				}
			}

			if (!strSvAlert.Equals(string.Empty)) {
				// Text moves 2 px per tick to x 10, or further left when wider than the screen so
				// its end stops 5 px inside. Example: 320 px screen, 100 px text, about 153 ticks.
				int _x = 10;
				if (wt_svAlert > MotherCanvas.w - 10) {
					_x = MotherCanvas.w - 5 - wt_svAlert;
				}
				if (xt_svAlert > _x) {
					xt_svAlert -= 2;
					// While moving, every type but 1 refreshes a 500 ms hold, so the text pauses
					// 500 ms after arriving; then it runs left 4 px per tick until fully gone, and
					// the bar target goes back below the screen once both queues are empty.
					if (type_svAlert != 1) {
						time_showText = GameCanvas.timeNow + 500;
					}
				} else if (xt_svAlert <= _x) {

					if (GameCanvas.timeNow - time_showText > 0) {
						if ((xt_svAlert + wt_svAlert) > 0) {
							xt_svAlert -= 4;
						} else {
							strSvAlert = string.Empty;
							infoSvAlert = string.Empty;
							if (vec_svAlert.size() <= 0 && vec_svAlert_chatworld.size() <= 0) {
								yto_svAlert = MotherCanvas.h + 5;
							}

						}
					}
				}
			}
		}
	}

	public void paintServerAlert(mGraphics g) {
		// A black strip as wide as the screen sits under the text; typed alerts leave 20 px for an
		// icon and add info text in white after the name.
		g.setColor(color_black);
		g.fillRect(x_svAlert, y_svAlert, MotherCanvas.w, 14 + GameCanvas.getIPdx());
		f_svAlert.drawString(g, "" + strSvAlert, xt_svAlert + (type_svAlert != -1 ? 20 : 0), y_svAlert + 1, 0);
		if (type_svAlert != -1)
		{
			if (type_svAlert == 1) {
				// The icon image is fetched on the first frame it is missing, so it can appear a
				// frame late.
				if (img_loa != null && img_loa.img != null) {
					g.drawImage(img_loa.img, xt_svAlert, y_svAlert + 1, 0);
				} else {
					img_loa = ObjectData.getImageAll(2, 90, ObjectData.hashImagePotion);
				}
			}
			if (type_svAlert == 2) {
				if (AvMain.imgTab != null) {
					g.drawRegion(AvMain.imgTab[16], 0, 0, 14, 16, 0, xt_svAlert, y_svAlert - 1, 0);
				}
			}
			int wi = f_svAlert.getWidth(strSvAlert);
			AvMain.setTextColor(COLOR_WHITE, 0).drawString(g, "" + infoSvAlert, xt_svAlert + (type_svAlert != -1 ? 20 : 0) + wi, y_svAlert + 1, 0);
		}
	}

	public void startInfoQuest(string str) {
		// The text is wrapped to half the screen width; several lines are left-aligned from the
		// middle, a single line right-aligned 5 px from the edge, for 2 s.
		strQuest = mFont.pixel_white.splitFontArray(str, MotherCanvas.hw);
		if (strQuest.Length > 1) {
			xQuest = MotherCanvas.hw - 5 - GameCanvas.getIPdx();
			align = mFont.LEFT;
		} else {
			xQuest = MotherCanvas.w - 5 - GameCanvas.getIPdx();
			align = mFont.RIGHT;
		}
		yQuest = 2 + GameCanvas.getIPdx();
		isPaint_InfoQuest = true;
		time_showQuest = GameCanvas.timeNow + 2000;
	}

	private void paintInfoQuest(mGraphics g) {
		// The 2 second expiry is checked here in paint rather than in update, so the text clears
		// on the first frame drawn after it.
		if (GameCanvas.timeNow - time_showQuest > 0) {
			isPaint_InfoQuest = false;
			strQuest = null;
		} else {
			if (strQuest != null) {
				for (int i = 0; i < strQuest.Length; i++) {
					mFont.pixel_white.drawString_border(g, strQuest[i], xQuest, yQuest + i * GameCanvas.hText, align, mFont.pixel_black);
				}
			}
		}
	}

	public void startNotify(string str, int color) {
		// The queue drops its oldest notice once it holds more than 10, so at most 11 wait; the
		// colour given applies to whichever notice is shown next.
		if (vec_Notify.size() > 10) {
			vec_Notify.removeElementAt(0);
		}
		fontNotify = AvMain.setTextColor(color, 1);
		vec_Notify.addElement(str);
		isPaint_Notify = true;
	}

	private void updateNotify() {
		if (vec_Notify.size() > 0) {
			if (strNotify.Equals(string.Empty)) {
				strNotify = (string)vec_Notify.elementAt(0);
				vec_Notify.removeElementAt(0);

				// A new notice centres horizontally and rests 50 px above MainTab.yPaintInTab, at
				// least at y 15; dyNotify = -yNotify makes it start at y 0, so a rest y of 60
				// starts 60 px higher.
				xNotify = MotherCanvas.hw;
				yNotify = MainTab.yPaintInTab - 50;
				if (yNotify < 15) {
					yNotify = 15;
				}
				dyNotify = -yNotify;
				vyNotify = 1;
				time_showNotify = GameCanvas.timeNow + 2000;
			}
		}
		if (!strNotify.Equals(string.Empty)) {
			if (GameCanvas.timeNow - time_showNotify > 0) {
				// After the hold the speed falls by 1 every second tick, carrying the text upward
				// until its y is above -40; then the next queued notice starts, or painting stops
				// when none is left.
				if ((yNotify + dyNotify) < -40) {
					strNotify = string.Empty;
					if (vec_Notify.size() <= 0) {
						isPaint_Notify = false;
					}
				} else {
					if (GameCanvas.gameTick % 2 == 0) {
						vyNotify--;
					}
					dyNotify += vyNotify;
				}
			} else {
				// While falling, speed grows by 1 every second tick and the hold timer keeps
				// resetting to 2 s, so the wait starts on landing; when the next step would pass
				// the rest point it snaps there.
				if (dyNotify != 0) {
					if (GameCanvas.gameTick % 2 == 0) {
						vyNotify++;
					}
				}
				if ((dyNotify + vyNotify) >= 0) {
					dyNotify = 0;
					vyNotify = 0;
				} else {
					time_showNotify = GameCanvas.timeNow + 2000;
					dyNotify += vyNotify;
				}
			}
		}
	}

	private void paintNotify(mGraphics g) {
		fontNotify.drawString(g, "" + strNotify, xNotify, yNotify + dyNotify, mFont.CENTER);
	}

	/// <summary>
	/// Also clears phuban_Info, so every phuban paint and update afterwards takes its null path
	/// until it is set again.
	/// </summary>
	public void removeAll_svNotify() {
		strQuest = null;
		strNotify = strSvAlert = string.Empty;
		isPaint_InfoQuest = false;
		isPaint_Notify = false;
		isPaint_svAlert = false;
		vec_Notify.removeAllElements();
		vec_svAlert.removeAllElements();
		vec_svAlert_chatworld.removeAllElements();
		phuban_Info = null;
	}
	
	private void updateShowHoiSinh() {
		if (GameCanvas.currentScreen != GameCanvas.createCharScr) {
			if (!GameCanvas.loadmap.mapThachDau()) {
				if (GameScreen.player != null) {
					// While the player is at 0 HP or dead outside teleport and without
					// isHoiSinhVeLang, death info is requested at most every 500 ms; maps where
					// mapThachDau is true and character creation skip this.
					if ((!GameScreen.player.isDie && GameScreen.player.hp <= 0) || (GameScreen.player.isDie && !GameScreen.player.inTeleport && !GameScreen.player.isHoiSinhVeLang)) {
						if (!isPaint_hoisinh || GameCanvas.currentDialog == null) {
							if (GameCanvas.timeNow - timerequest > 0) {
								GlobalService.gI().request_infoDie();
								timerequest = GameCanvas.timeNow + 500;
							}
						}
					}
				}
			}
		}
    }
    #region //chatkhung
    void setChatTextField(int y, int w) {
		// The field is capped at a quarter of the screen width; the chat frame sits directly above
		// it, a third of the screen tall and 2 px narrower on each side.
		if (w > MotherCanvas.w4) {
			w = MotherCanvas.w4;
		}
		tfChat = new TField();
		tfChat.title = Lang.chat;
		tfChat.isChangeFocus = false;
		tfChat.width = w;
		tfChat.x = 2;
		tfChat.y = y;
		tfChat.setFocus(false);
		tfChat.setMaxTextLenght(70);
		tfChat.setStringNull(Lang.chat);

		xChangeChat = tfChat.x + tfChat.width + 2;
		yChangeChat = tfChat.y;
		btn_Chat_change = new Button(xChangeChat, yChangeChat, 2, imgBtn_icon[1], imgBtn_focus_icon[1], false);

		wKhungChat = tfChat.width - 4;
		hKhungChat = MotherCanvas.h / 3;
		xKhungChat = tfChat.x + 2;
		yKhungChat = tfChat.y - hKhungChat;
		// The frame starts pushed down by its full height, and updatePoiterListKhungChat slides it
		// up.
		dyKhungChat = hKhungChat;
        
        // All four lists and their scroll bars share the same area, so only the one for the
        // current chat type is drawn.
        listKhungChat = new ListNew(xKhungChat, yKhungChat, wKhungChat, hKhungChat, 0, 0, 0, true);
		scrollKhungChat.setInfo(xKhungChat + wKhungChat, yKhungChat, hKhungChat, color_gray_light_bg);

        listKhungChat_world = new ListNew(xKhungChat, yKhungChat, wKhungChat, hKhungChat, 0, 0, 0, true);
		scrollKhungChat_world.setInfo(xKhungChat + wKhungChat, yKhungChat, hKhungChat, color_gray_light_bg);

        listKhungChat_infochientruong = new ListNew(xKhungChat, yKhungChat, wKhungChat, hKhungChat, 0, 0, 0, true);
		scrollKhungChat_infochientruong.setInfo(xKhungChat + wKhungChat, yKhungChat, hKhungChat, color_gray_light_bg);

        listInfochientruong = new ListNew(xKhungChat, yKhungChat, wKhungChat, hKhungChat, 0, 0, 0, true);
		scrollInfochientruong.setInfo(xKhungChat + wKhungChat, yKhungChat, hKhungChat, color_gray_light_bg);
	}

	void doChangeChat() {
		if (GameScreen.player != null) {
			// Clan members cycle 0, 1, 2, 0; others in a phuban of type 2 cycle 0, 1, 4, 0, since
			// a step to 2 jumps to 4; everyone else toggles 0 and 1. A clan member sitting on 4
			// returns to 0.
			if (GameScreen.player.clan != null) {
				typeChat++;
				if (typeChat > 2) {
					typeChat = 0;
				}
			} else {
				bool ispaintcamp = false;
				if (phuban_Info != null && phuban_Info.type_PB == 2) {
					ispaintcamp = true;
				}
				if (ispaintcamp) {
					typeChat++;
					if (typeChat > 4) {
						typeChat = 0;
					} else if (typeChat >= 2) {
						typeChat = 4;
					}
				} else {
					typeChat = typeChat == 1 ? (sbyte)0 : (sbyte)1;
				}
			}
		}
		// tfChat must exist here; typed text is cleared and the placeholder names the new channel.
		tfChat.clearAllText();
		if (typeChat == 4) {
			tfChat.setStringNull("chien truong");
		} else if (typeChat == 1) {
			tfChat.setStringNull(Lang.chatWorld);
		} else if (typeChat == 2) {
			tfChat.setStringNull(Lang.chatclan);
		} else {
			tfChat.setStringNull(Lang.chat);
		}
	}

	/// <summary>
	/// Scrolls the shown world or clan chat list to its end unless the user is reading older messages.
	/// </summary>
	public void doToEnd() {
		if (!isChatMessMore && (typeChat == 1 || typeChat == 2)) {
			// The list's target is the total height ChatDetail.getH reports for all messages; type
			// 4 is not scrolled here.
			mVector _vec = getVecKhungChat();
			(typeChat == 1 ? listKhungChat_world : listKhungChat).setToX(ChatDetail.getH(_vec.size(), _vec));
		}
	}

	/// <summary>
	/// Clan chat needs a clan and type 4 needs phuban_Info; any other case falls back to
	/// vecChatWorld.
	/// </summary>
	mVector getVecKhungChat() {
		if (typeChat == 2 && GameScreen.player.clan != null) {
			return GameScreen.player.clan.vecChat;
		} else if (typeChat == 4 && phuban_Info != null) {
			return phuban_Info.vecInfo;
		} else {
			return vecChatWorld;
		}
	}

	void updateListKhungChat() {
		if (typeChat == 2) {
			listKhungChat.moveCamera();
			scrollKhungChat.setYScrool(listKhungChat.cmx, listKhungChat.cmxLim);
			// New-message state: isChatMessMore stays true while the camera is more than half a
			// frame above its limit, so with a limit of 500 and a 120 px frame it clears above
			// 440.
			if (listKhungChat.cmx > listKhungChat.cmxLim - hKhungChat / 2) {
				isChatMessMore = false;
			} else {
				isChatMessMore = true;
			}
		}
		if (typeChat == 1) {
			listKhungChat_world.moveCamera();
			scrollKhungChat_world.setYScrool(listKhungChat_world.cmx, listKhungChat_world.cmxLim);
			if (listKhungChat_world.cmx > listKhungChat_world.cmxLim - hKhungChat / 2) {
				isChatMessMore = false;
			} else {
				isChatMessMore = true;
			}
		}

		if (typeChat == 4) {
			listKhungChat_infochientruong.moveCamera();
			scrollKhungChat_infochientruong.setYScrool(listKhungChat_infochientruong.cmx, listKhungChat_infochientruong.cmxLim);
		}
		// The phuban ranking list scrolls whenever the score bar shows, even when the chat frame
		// is on another type.
		if (phuban_Info != null && ispaintPhubangBar())
		{
			listInfochientruong.moveCamera();
			scrollInfochientruong.setYScrool(listInfochientruong.cmx, listInfochientruong.cmxLim);
		}
	}

	void updatePoiterListKhungChat() {
		if (typeChat == 2) {
			listKhungChat.update_Pos_UP_DOWN();
			// The frame slides up by halving its offset each tick: 120 becomes 60, 30, 15, 7, 3, 1
			// and 0; chat type 0 resets it to the full height for the next opening.
			if (dyKhungChat > 0) {
				dyKhungChat = dyKhungChat / 2;
				if (dyKhungChat <= 0) {
					dyKhungChat = 0;
				}
			}
		} else if (typeChat == 1) {
			listKhungChat_world.update_Pos_UP_DOWN();
			if (dyKhungChat > 0) {
				dyKhungChat = dyKhungChat / 2;
				if (dyKhungChat <= 0) {
					dyKhungChat = 0;
				}
			}
		} else if (typeChat == 4) {
			listKhungChat_infochientruong.update_Pos_UP_DOWN();
			if (dyKhungChat > 0) {
				dyKhungChat = dyKhungChat / 2;
				if (dyKhungChat <= 0) {
					dyKhungChat = 0;
				}
			}
		} else {
			dyKhungChat = hKhungChat;
		}
		// A mouse select on the channel button cycles the chat channel, using pointer 0 only.
		if (GameCanvas.isPc()) {
			if (GameCanvas.isPointer(btn_Chat_change.x, btn_Chat_change.y, btn_Chat_change.w, btn_Chat_change.h, 0) && GameCanvas.isPointerSelect[0]) {
				doChangeChat();
			}
			btn_Chat_change.updatePointer();
		}
	}

	void paint_KhungChat(mGraphics g) {
		int _x = xKhungChat;
		int _w = wKhungChat;
		int _y = yKhungChat + dyKhungChat;
		// The frame background moves with the slide, while the contents are clipped to the fixed
		// frame area and drawn only once the slide reaches 0.
		AvMain.paint_MainTab(g, _x, _y, _w, hKhungChat + tfChat.height - 4, -1, 0, 0, true);
		g.setClip(_x, yKhungChat, _w, hKhungChat);

		if (typeChat == 2 && dyKhungChat == 0) {
			if (listKhungChat.cmxLim > 0) {
				scrollKhungChat.paint(g);
			}
			g.translate(0, -listKhungChat.cmx);
			mVector _vec = getVecKhungChat();
			ChatDetail.chatClanPaint(g, _vec, xKhungChat + 5, yKhungChat, wKhungChat - 10, yKhungChat + listKhungChat.cmx, yKhungChat + hKhungChat + listKhungChat.cmx);
		}
		if (typeChat == 1 && dyKhungChat == 0) {
			if (listKhungChat_world.cmxLim > 0) {
				scrollKhungChat_world.paint(g);
			}
			g.translate(0, -listKhungChat_world.cmx);
			mVector _vec = getVecKhungChat();
			ChatDetail.chatClanPaint(g, _vec, xKhungChat + 5, yKhungChat, wKhungChat - 10, yKhungChat + listKhungChat_world.cmx, yKhungChat + hKhungChat + listKhungChat_world.cmx);
		}
		if (typeChat == 4 && dyKhungChat == 0) {
			g.translate(0, -listKhungChat_infochientruong.cmx);

			mVector vInfo = getVecKhungChat();
			// Ranking rows are the font height plus 5 px; even rows are shaded, the player's own
			// row in a different colour, with rank, name and points in three columns.
			for (int i = 0; i < vInfo.size(); i++) {
				InfoMemList info = (InfoMemList)vInfo.elementAt(i);
				if (info != null) {
					mFont _f = AvMain.setTextColor(info.color_name, 0);
					int descY_1 = yKhungChat + dyKhungChat + i * (_f.getHeight() + 5);
					int descY = descY_1 + 2;
					if (i % 2 == 0) {
						if (info.isMe) {
							g.setColor(color_brown_dark_bg_select);
						} else {
							g.setColor(color_gray_dark_bg);
						}
						g.fillRect(xKhungChat, descY_1, wKhungChat, _f.getHeight() + 5);
					}
					int x1 = xKhungChat + 5 + 7;
					int x2 = xKhungChat + wKhungChat / 2 - 10;
					int x3 = xKhungChat + wKhungChat - 10;
					_f.drawString(g, "" + info.rank, x1, descY, mFont.CENTER);
					_f.drawString(g, "" + info.name, x2, descY, mFont.CENTER);
					_f.drawString(g, "" + info.chientruong_point, x3, descY, mFont.RIGHT);
				}
			}
			GameCanvas.resetTrans(g);
			if (listKhungChat_infochientruong.cmxLim > 0) {
				scrollKhungChat_infochientruong.paint(g);
			}
			// Painting the ranking also asks for fresh phuban data, throttled by
			// doRequestInfoPhuBang.
			doRequestInfoPhuBang();
		}
		GameCanvas.resetTrans(g);
		// Under the ranking a red line and three header icons mark the rank, name and point
		// columns.
		if (typeChat == 4) {
			g.setColor(color_red_dark_bg);
			g.drawLine(xKhungChat, yKhungChat + dyKhungChat + hKhungChat, xKhungChat + wKhungChat, yKhungChat + dyKhungChat + hKhungChat);
			int x1 = xKhungChat + 5 + (7);
			int x2 = xKhungChat + wKhungChat / 2 - 10;
			int x3 = xKhungChat + wKhungChat - 7 - 10;
			int dColor = yKhungChat + dyKhungChat + hKhungChat + tfChat.height / 2 - 1;
			AvMain.fraRank.drawFrame(1, x1, dColor - 1, 0, 3, g);
			g.drawRegion(AvMain.imgTab[5], 0, 16, 14, 16, 0, x2, dColor, 3);
			AvMain.fraIconNpc.drawFrame(1, x3, dColor, 0, 3, g);
		}
		// Outside type 4, an icon blinks in the frame's corner for 14 of every 17 ticks while
		// newer messages lie below the view.
		if (typeChat != 4 && isChatMessMore && dyKhungChat == 0) {
			if (GameCanvas.gameTick % 17 < 14) {
				fra_Money.drawFrame(0, xKhungChat + wKhungChat - fra_Money.frameWidth, yKhungChat + hKhungChat - fra_Money.frameHeight, 0, g);
			}
		}
	}
	#endregion
	/// <summary>
	/// Types 1 and 2 use the two-team score bar; phuban_Info must be set whenever mapPhuBang() is
	/// true, since it is read without a check.
	/// </summary>
	public static bool ispaintPhubangBar()
	{
		if (GameCanvas.loadmap.mapPhuBang())
		{
			if (phuban_Info.type_PB == 1)
			{
				return true;
			}
			else if (phuban_Info.type_PB == 2)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Type 3 uses the single time bar instead.
	/// </summary>
	public static bool ispaintPhubangTime()
	{
		if (GameCanvas.loadmap.mapPhuBang())
		{
			if (phuban_Info.type_PB == 3)
			{
				return true;
			}
		}
		return false;
	}

	public static void paintPhuBanBar(mGraphics g, int x, int y, int w)
	{
		if (phuban_Info == null)
		{
			return;
		}
		// The bar is at least the centre frame plus four side frames wide, and its centre is kept
		// 5 px inside the right edge and right of the HP panel.
		if (w < AvMain.fra_PVE_Bar_1.frameWidth + AvMain.fra_PVE_Bar_0.frameWidth * 4)
		{
			w = AvMain.fra_PVE_Bar_1.frameWidth + AvMain.fra_PVE_Bar_0.frameWidth * 4;
		}
		if (x > MotherCanvas.w - w / 2 - 5)
		{
			x = MotherCanvas.w - w / 2 - 5;
		}
		if (x < AvMain.imgHpBar_0.getWidth() + w / 2 + 2)
		{
			x = AvMain.imgHpBar_0.getWidth() + w / 2 + 2;
		}

		int hxv = AvMain.fra_PVE_Bar_0.frameHeight;

		int yName = y + hxv + 5;
		if (ispaintPhubangBar())
		{
			// Each team gets a half of width wC either side of the centre frame: with w 200 and a
			// 40 px centre frame, wC = 80, x1 = x - 100 and x2 = x + 20.
			int wC1 = AvMain.fra_PVE_Bar_1.frameWidth;
			int wC = w / 2 - wC1 / 2;
			int x1 = x - w / 2;
			int x2 = x + wC1 / 2;
			int dCc = y + 3;

			// Tiles per half are the rounded-up count across wC less one cap, and the last tile
			// snaps so the half ends flush: a 70 px span of 10 px frames takes 7 tiles.
			int _wC = wC - AvMain.fra_PVE_Bar_0.frameWidth;
			int _wcX = _wC / AvMain.fra_PVE_Bar_0.frameWidth;
			if (_wC % AvMain.fra_PVE_Bar_0.frameWidth > 0)
			{
				_wcX++;
			}
			for (int i = 0; i < _wcX; i++)
			{
				if (i < _wcX - 1)
				{
					AvMain.fra_PVE_Bar_0.drawFrame(1, x1 + AvMain.fra_PVE_Bar_0.frameWidth + i * AvMain.fra_PVE_Bar_0.frameWidth, dCc, 0, g);
				}
				else
				{
					AvMain.fra_PVE_Bar_0.drawFrame(1, x1 + _wC, dCc, 0, g);
				}
				if (i < _wcX - 1)
				{
					AvMain.fra_PVE_Bar_0.drawFrame(1, x2 + i * AvMain.fra_PVE_Bar_0.frameWidth, dCc, 0, g);
				}
				else
				{
					AvMain.fra_PVE_Bar_0.drawFrame(1, x2 + _wC - AvMain.fra_PVE_Bar_0.frameWidth, dCc, 0, g);
				}
			}
			AvMain.fra_PVE_Bar_0.drawFrame(0, x1, dCc, 2, g);
			AvMain.fra_PVE_Bar_0.drawFrame(0, x2 + _wC, dCc, 0, g);

			// Each fill grows outward from the centre, team 1 to the left and team 2 to the right,
			// by points * wC / maxPoint clamped to 0..wC; 30 of 60 points fills 40 px. Blue teams
			// use frames 4 and 5, others 2 and 3.
			if (phuban_Info.pointTeam1 > 0)
			{
				int dp = 2;
				int dt = 3;
				if (phuban_Info.color_1 == COLOR_BLUE)
				{
					dp = 4;
					dt = 5;
				}
				int ziso = phuban_Info.pointTeam1 * wC / phuban_Info.maxPoint;
				if (ziso < 0)
				{
					ziso = 0;
				}
				if (ziso > wC)
				{
					ziso = wC;
				}
				g.setClip(x1 + wC - ziso, dCc, ziso, hxv);
				for (int i = 0; i < _wcX; i++) {
					if (i < _wcX - 1) {
						AvMain.fra_PVE_Bar_0.drawFrame(dt, x1 + AvMain.fra_PVE_Bar_0.frameWidth + i * AvMain.fra_PVE_Bar_0.frameWidth, dCc, 0, g);
					} else {
						AvMain.fra_PVE_Bar_0.drawFrame(dt, x1 + _wC, dCc, 0, g);
					}
				}
				AvMain.fra_PVE_Bar_0.drawFrame(dp, x1, dCc, 2, g);
				GameCanvas.resetTrans(g);
			}
			if (phuban_Info.pointTeam2 > 0)
			{
				int dp = 2;
				int dt = 3;
				if (phuban_Info.color_2 == COLOR_BLUE)
				{
					dp = 4;
					dt = 5;
				}
				int ziso = phuban_Info.pointTeam2 * wC / phuban_Info.maxPoint;
				if (ziso < 0)
				{
					ziso = 0;
				}
				if (ziso > wC)
				{
					ziso = wC;
				}
				g.setClip(x2, dCc, ziso, hxv);
				for (int i = 0; i < _wcX; i++) {
					if (i < _wcX - 1) {
						AvMain.fra_PVE_Bar_0.drawFrame(dt, x2 + i * AvMain.fra_PVE_Bar_0.frameWidth, dCc, 0, g);
					} else {
						AvMain.fra_PVE_Bar_0.drawFrame(dt, x2 + _wC - AvMain.fra_PVE_Bar_0.frameWidth, dCc, 0, g);
					}
				}
				AvMain.fra_PVE_Bar_0.drawFrame(dp, x2 + _wC, dCc, 0, g);
				GameCanvas.resetTrans(g);
			}

			AvMain.fra_PVE_Bar_1.drawFrame(0, x - wC1 / 2, y, 0, 0, g);
			// The countdown comes from timeStart and timeSecond; team names are shown beside the
			// VS image except in type 2, which shows life icons under it instead.
			string strTime = CRes.getTimeCountDown(phuban_Info.timeStart, phuban_Info.timeSecond, true);
			mFont.num_skill_white.drawString(g, strTime, x - 1, y + AvMain.fra_PVE_Bar_1.frameHeight / 2 - mFont.num_skill_white.getHeight() / 2, mFont.CENTER);

			if (phuban_Info.type_PB != 2)
			{
				AvMain.setTextColor(phuban_Info.color_1, 1).drawString_border(g, phuban_Info.nameTeam1, x - AvMain.imgVS.getWidth(), yName, mFont.RIGHT, mFont.tahoma_7b_black);
				AvMain.setTextColor(phuban_Info.color_2, 1).drawString_border(g, phuban_Info.nameTeam2, x + AvMain.imgVS.getWidth(), yName, mFont.LEFT, mFont.tahoma_7b_black);
			}
			int d2c = y + hxv / 2 - 1;
			mFont.num_skill_white.drawString(g, "" + phuban_Info.pointTeam1, x1 + wC / 2, d2c, mFont.CENTER);
			mFont.num_skill_white.drawString(g, "" + phuban_Info.pointTeam2, x2 + wC / 2, d2c, mFont.CENTER);
			g.drawImage(AvMain.imgVS, x, y + AvMain.fra_PVE_Bar_1.frameHeight + 2, 3);

			if (phuban_Info.type_PB == 2)
			{
				paintChienTruong_Life(g, phuban_Info.maxLife, phuban_Info.color_1, phuban_Info.lifeTeam1, x - 20, phuban_Info.color_2, phuban_Info.lifeTeam2, x + 20, yName + 10);
			}
		}

		// Type 2 also draws the ranking table below, 200 px wide, through GameScreen.infoGame.
		if (phuban_Info.type_PB == 2)
		{
			int wCart = 200;
			if (wCart < 120)
			{
				wCart = 120;
			}
			if (wCart > 200)
			{
				wCart = 200;
			}
			GameScreen.infoGame.paintChienTruong_Info(g, x, yName + 17, wCart);
		}
	}

	public static void paintPhuBanTime(mGraphics g, int x, int y, int w)
	{
		if (phuban_Info == null)
		{
			return;
		}
		if (w < AvMain.fra_PVE_Bar_1.frameWidth + AvMain.fra_PVE_Bar_0.frameWidth * 4)
		{
			w = AvMain.fra_PVE_Bar_1.frameWidth + AvMain.fra_PVE_Bar_0.frameWidth * 4;
		}
		if (x > MotherCanvas.w - w / 2 - 5)
		{
			x = MotherCanvas.w - w / 2 - 5;
		}
		if (x < AvMain.imgHpBar_0.getWidth() + w / 2 + 2)
		{
			x = AvMain.imgHpBar_0.getWidth() + w / 2 + 2;
		}

		int hxv = AvMain.fra_PVE_Bar_0.frameHeight;

		// The time bar runs right of the centre frame: wC = w - centre width. timeSecond fills
		// with frames 4 and 5 and timepaintSecond is drawn over it with 2 and 3, each value * wC /
		// maxtimeSecond, so 30 of 60 over 60 px fills 30 px.
		if (ispaintPhubangTime())
		{
			int wC1 = AvMain.fra_PVE_Bar_1.frameWidth;
			int wC = w - wC1;
			int x2 = x + wC1;
			int dCc = y + 3;

			int _wC = wC - AvMain.fra_PVE_Bar_0.frameWidth;
			int _wcX = _wC / AvMain.fra_PVE_Bar_0.frameWidth;
			if (_wC % AvMain.fra_PVE_Bar_0.frameWidth > 0)
			{
				_wcX++;
			}
			for (int i = 0; i < _wcX; i++)
			{
				if (i < _wcX - 1)
				{
					AvMain.fra_PVE_Bar_0.drawFrame(1, x2 + i * AvMain.fra_PVE_Bar_0.frameWidth, dCc, 0, g);
				}
				else
				{
					AvMain.fra_PVE_Bar_0.drawFrame(1, x2 + _wC - AvMain.fra_PVE_Bar_0.frameWidth, dCc, 0, g);
				}
			}
			AvMain.fra_PVE_Bar_0.drawFrame(0, x2 + _wC, dCc, 0, g);
			if (phuban_Info.timeSecond > 0)
			{
				int dp = 4;
				int dt = 5;

				int ziso = phuban_Info.timeSecond * wC / phuban_Info.maxtimeSecond;
				if (ziso < 0)
				{
					ziso = 0;
				}
				if (ziso > wC)
				{
					ziso = wC;
				}
				g.setClip(x2, dCc, ziso, hxv);

				for (int i = 0; i < _wcX; i++)
				{
					if (i < _wcX - 1)
					{
						AvMain.fra_PVE_Bar_0.drawFrame(dt, x2 + i * AvMain.fra_PVE_Bar_0.frameWidth, dCc, 0, g);
					}
					else
					{
						AvMain.fra_PVE_Bar_0.drawFrame(dt, x2 + _wC - AvMain.fra_PVE_Bar_0.frameWidth, dCc, 0, g);
					}

				}
				AvMain.fra_PVE_Bar_0.drawFrame(dp, x2 + _wC, dCc, 0, g);
				GameCanvas.resetTrans(g);
			}
			if (phuban_Info.timepaintSecond > 0)
			{
				int dp = 2;
				int dt = 3;

				int ziso = phuban_Info.timepaintSecond * wC / phuban_Info.maxtimeSecond;
				if (ziso < 0)
				{
					ziso = 0;
				}
				if (ziso > wC)
				{
					ziso = wC;
				}
				g.setClip(x2, dCc, ziso, hxv);

				for (int i = 0; i < _wcX; i++)
				{
					if (i < _wcX - 1)
					{
						AvMain.fra_PVE_Bar_0.drawFrame(dt, x2 + i * AvMain.fra_PVE_Bar_0.frameWidth, dCc, 0, g);
					}
					else
					{
						AvMain.fra_PVE_Bar_0.drawFrame(dt, x2 + _wC - AvMain.fra_PVE_Bar_0.frameWidth, dCc, 0, g);
					}

				}
				AvMain.fra_PVE_Bar_0.drawFrame(dp, x2 + _wC, dCc, 0, g);
				GameCanvas.resetTrans(g);
			}

			AvMain.fra_PVE_Bar_1.drawFrame(0, x, y, 0, 0, g);
			string strTime = CRes.getTimeCountDown(phuban_Info.timeStart, phuban_Info.timeSecond, true);
			mFont.num_skill_white.drawString(g, strTime, x + AvMain.fra_PVE_Bar_1.frameWidth / 2, y + AvMain.fra_PVE_Bar_1.frameHeight / 2 - mFont.num_skill_white.getHeight() / 2, mFont.CENTER);
		}
	}

	public static void paintChienTruong_Life(mGraphics g, int maxLife, int cl1, int lifeTeam1, int x1, int cl2, int lifeTeam2, int x2, int y)
	{
		mImage img2 = AvMain.getImage("/interface/", "i_charlife");
		if (img2 != null)
		{
			// The icon image holds three rows: 0 for a lost life, 1 for a red team and 2 for any
			// other colour. Team 1 icons run leftward from x1 and team 2 rightward from x2, one
			// row height apart; with maxLife 3 and lifeTeam1 2, two coloured icons and one empty
			// are drawn.
			int h = img2.getHeight() / 3;
			for (int i = 0; i < maxLife; i++)
			{
				int col = 0;
				if (i < lifeTeam1)
				{
					if (cl1 == COLOR_RED)
					{
						col = 1;
					}
					else col = 2;
				}
				g.drawRegion(img2, 0, col * h, img2.getWidth(), h, 0, x1 - i * h, y, mGraphics.BOTTOM | mGraphics.HCENTER);
			}
			for (int i = 0; i < maxLife; i++)
			{
				int col = 0;
				if (i < lifeTeam2)
				{
					if (cl2 == COLOR_RED)
					{
						col = 1;
					}
					else col = 2;
				}
				g.drawRegion(img2, 0, col * h, img2.getWidth(), h, 0, x2 + i * h, y, mGraphics.BOTTOM | mGraphics.HCENTER);
			}
		}
	}

	void update_listInfochientruong()
	{
        if (phuban_Info == null)
        {
            return;
        }
		// The type 3 timer counts down every tick whatever is shown; ranking scroll input is read
		// only while the quick menu is open and a score bar shows.
		if (ispaintPhubangTime())
		{
			phuban_Info.updateSecond();
		}

        if (!GameCanvas.quickmenu.isShowMenu)
        {
            return;
        }
		if (ispaintPhubangBar())
		{
			listInfochientruong.update_Pos_UP_DOWN();
		}
	}

	private void set_hChienTruong_Info()
	{
		if (phuban_Info == null)
		{
			return;
		}
		if (phuban_Info.vecInfo == null)
		{
			return;
		}
		mFont f_info = AvMain.setTextColor(COLOR_WHITE, 0);
		// Table height is rows * (font height + 5) + 20 for the header, capped at the screen
		// height less 70 but never below two rows: ten 10 px rows give 170, which a 240 px screen
		// still allows.
		hChienTruong_Info = phuban_Info.vecInfo.size() * (f_info.getHeight() + 5) + 20;
		hMaxChienTruong_Info = MotherCanvas.h - 70;
		if (hMaxChienTruong_Info < 2 * (f_info.getHeight() + 5) + 20)
		{
			hMaxChienTruong_Info = 2 * (f_info.getHeight() + 5) + 20;
		}
		if (hChienTruong_Info > hMaxChienTruong_Info)
		{
			hChienTruong_Info = hMaxChienTruong_Info;
		}
	}

	public void paintChienTruong_Info(mGraphics g, int x, int y, int w)
	{
		if (!GameCanvas.quickmenu.isShowMenu)
		{
			return;
		}

		// The list and scroll bar are re-laid only when the table's left edge moves, which saves
		// rebuilding them each frame.
		if (hChienTruong_Info < 20)
		{
			hChienTruong_Info = 20;
		}
		int x1 = x - w / 2;
		if (listInfochientruong.x != x1)
		{
			listInfochientruong.updatePos(x1, y, w, hChienTruong_Info);
			scrollInfochientruong.setInfo(x1 + w - 2, y + 1, hChienTruong_Info, color_gray_light_bg);
		}
		AvMain.paint_MainTab(g, x1, y, w, hChienTruong_Info, -1, 0, 0, true);
		int _y = y + 10;
		int x2 = x1 + 5 + (7);
		int x3 = x1 + w / 2 - 10;
		int x4 = x1 + w - 7 - 10;
		AvMain.fraRank.drawFrame(1, x2, _y - 1, 0, 3, g);
		g.drawRegion(AvMain.imgTab[5], 0, 16, 14, 16, 0, x3, _y, 3);
		AvMain.fraIconNpc.drawFrame(1, x4, _y, 0, 3, g);
		g.setColor(color_red_dark_bg);
		g.fillRect(x1, y + 19, w, 1);

		// Rows below the 20 px header are clipped and shifted by the list camera; rows are laid
		// out like the chat frame's ranking.
		g.setClip(x1, y + 20, w, hChienTruong_Info - 20);
		g.translate(0, - listInfochientruong.cmx);

		for (int i = 0; i < phuban_Info.vecInfo.size(); i++)
		{
			InfoMemList info = (InfoMemList)phuban_Info.vecInfo.elementAt(i);
			if (info != null)
			{
				mFont _f = AvMain.setTextColor(info.color_name, 0);
				int descY_1 = y + i * (_f.getHeight() + 5) + 20;
				int descY = descY_1 + 2;
				if (i % 2 == 0) {
					if (info.isMe) {
						g.setColor(color_brown_light);
					} else {
						g.setColor(color_gray_dark_bg);
					}
					g.fillRect(x1, descY_1, w, _f.getHeight() + 5);
				}
				
				_f.drawString(g, "" + info.rank, x2, descY, mFont.CENTER);
				_f.drawString(g, "" + info.name, x3, descY, mFont.CENTER);
				_f.drawString(g, "" + info.chientruong_point, x1 + w - 7, descY, mFont.RIGHT);
			}
		}
		GameCanvas.resetTrans(g);
		if (listInfochientruong.cmxLim > 0) {
			scrollInfochientruong.paint(g);
		}
		doRequestInfoPhuBang();
	}

	/// <summary>
	/// The change-tab button moves two arrow widths left of the focus button with the gamepad on,
	/// and back between the arrows with it off; both paths rebuild it, so its selection state
	/// resets.
	/// </summary>
	public static void setIsGamePad(bool iss) {
		if (iss) {
			// The stick is placed on the screen the HUD is laid out for.
			gamePad = new GamePad();
			xC = xF - 2 * wArrowMove;
			yC = yF;
			btn_changeTabSkill = new Button(xC, yC, 2, imgBtn_icon[1], imgBtn_focus_icon[1], true);
		} else {
			xC = xL + wArrowMove;
			yC = mPosKillCur[1][1];
			btn_changeTabSkill = new Button(xC, yC, 2, imgBtn_icon[1], imgBtn_focus_icon[1], true);
		}
	}

	public void setList(int typeChat, mVector vec)
	{
		if (vec != null)
		{
			if (typeChat == 4)
			{
				// For rankings the camera limit is the content height less the visible height: ten
				// 10 px rows make 150 px, so in the table 150 + 20 - 170 = 0 leaves nothing to
				// scroll.
				int h = vec.size() * (AvMain.setTextColor(COLOR_WHITE, 0).getHeight() + 5);
				if (GameCanvas.isTouchNoOrPC())
				{
					int cmlim = h - GameScreen.infoGame.hKhungChat;
					GameScreen.infoGame.listKhungChat_infochientruong.setMaxCamera(cmlim);
				}
				
				set_hChienTruong_Info();
				int cmlim_2 = h + 20 - hChienTruong_Info;
				GameScreen.infoGame.listInfochientruong.setMaxCamera(cmlim_2);
			}
			else
			{
				// On isTouchNoOrPC layouts clan and world lists get their limit from
				// ChatDetail.getH, then doToEnd follows new messages unless the reader has
				// scrolled up.
				if (GameCanvas.isTouchNoOrPC())
				{
					int h = ChatDetail.getH(vec.size(), vec);
					int cmlim = h - GameScreen.infoGame.hKhungChat;
					if (typeChat == 2)
					{
						GameScreen.infoGame.listKhungChat.setMaxCamera(cmlim);
					}
					else if (typeChat == 1)
					{
						GameScreen.infoGame.listKhungChat_world.setMaxCamera(cmlim);
					}
					GameScreen.infoGame.doToEnd();
				}
			}
		}
	}

	public void doRequestInfoPhuBang()
	{
		if (GameScreen.player != null)
		{
			if (GameScreen.player.mapLoad != null)
			{
				if (GameScreen.player.mapLoad.mapPhuBang())
				{
					// Only type 2 phuban maps request info, at most once every 5 s, with the fixed
					// arguments 2 and 4.
					if (phuban_Info.type_PB == 2)
					{
						if (GameCanvas.timeNow - timeRequestInfoPhuBang > 0)
						{
							GlobalService.gI().phubangInfo(2, 4);
							timeRequestInfoPhuBang = GameCanvas.timeNow + 5000;
						}
					}
				}
			}
		}
	}

	public void hackspeed()
	{
		
	}
}
