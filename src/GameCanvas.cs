using UnityEngine;

/// <summary>
/// The static hub: time, input, the current screen, dialog and menus, and the screen singletons.
/// Keys: keyMyHold[k] goes true when key k goes down and stays until it is released or consumed
/// (clearKeyHold); keyPressed[k] is true only on the frame it went down. Indices: 2 up, 4 left,
/// 6 right, 8 down, 5 fire, 10 '*', 11 '#', 12 left soft key, 13 right soft key, 20 + d digit d,
/// 41 back. Pointers: isPointerDown while held, isPointerMove while it moves, isPointerRelease and
/// isPointerSelect (a tap: released without dragging) only on the frame it goes up.
/// </summary>
public class GameCanvas
{
	public static bool[] keyMyHold;

	public static bool[] keyPressed;

	private static bool isKeyQ;

	public static bool[] isPointerDown;

	public static bool[] isPointerMove;

	public static bool[] isPointerRelease;

	public static bool[] isPointerSelect;

	public static int[] px;

	public static int[] py;

	private static int[] pxDown;

	private static int[] pyDown;

	private static bool[] isHold;

	private static bool[] isDrag;

	private static bool[] isClear;

	public static long timeNow;

	public static int gameTick;

	public static int wMin;

	public static int hMin;

	public static int hText;

	public static int hCommand;

	public static bool isSmallScreen;

	public static bool isTouch;

	private static bool isPC;

	public static bool isShowText;

	public static MainScreen currentScreen;

	public static MsgDialog currentDialog;

	public static MsgDialog subDialog;

	public static GameScreen game;

	public static CreateChar createCharScr;

	public static MainScreen cutSceneScr;

	public static MainScreen giftloginScr;

	public static MainScreen listItemScr;

	public static MainScreen listplayerScr;

	public static MainScreen tabAllScr;

	public static MainScreen tabChatScr;

	public static MainScreen tabClanScr;

	public static MainScreen tabShopScr;

	public static MainTab tabClan_Chat;

	public static MainTab tabClan_History;

	public static Tab_Inventory tabInven;

	public static MainTab tabInvenSell;

	public static MainTab tab_Mem_ChatInbox;

	public static LoadMap loadmap;

	public static Menu menu;

	public static Menu menuCur;

	public static QuickMenu quickmenu;

	public static RequestPopup requestPopup;

	public GameCanvas()
	{
		MotherCanvas.w = Screen.width;
		MotherCanvas.h = Screen.height;
		MotherCanvas.hw = MotherCanvas.w / 2;
		MotherCanvas.hh = MotherCanvas.h / 2;
		MotherCanvas.w4 = MotherCanvas.w / 4;
		isPC = Application.platform == RuntimePlatform.WindowsPlayer;
		// Phones are touch devices; the PC counts as touch too, with the mouse as pointer 0.
		isTouch = true;
		wMin = 320;
		hMin = 240;
		isSmallScreen = MotherCanvas.w < wMin || MotherCanvas.h < hMin;
		hText = 15;
		hCommand = iCommand.hButtonCmd;
		keyMyHold = new bool[42];
		keyPressed = new bool[42];
		isKeyQ = false;
		int n = 10;
		isPointerDown = new bool[n];
		isPointerMove = new bool[n];
		isPointerRelease = new bool[n];
		isPointerSelect = new bool[n];
		isHold = new bool[n];
		isDrag = new bool[n];
		isClear = new bool[n];
		px = new int[n];
		py = new int[n];
		pxDown = new int[n];
		pyDown = new int[n];
		menu = new Menu();
		menuCur = menu;
		quickmenu = new QuickMenu();
		requestPopup = new RequestPopup();
		PopupGiaoTiep.vecGiaoTiep = new mVector("PopupGiaoTiep vecGiaoTiep");
		TField.tfFocus = null;
		currentDialog = null;
		subDialog = null;
		timeNow = mSystem.currentTimeMillis();
		gameTick = 0;
	}

	/// <summary>
	/// One logic frame: the screen runs on, and the topmost of dialog, menu, quick menu and screen
	/// takes the input.
	/// </summary>
	public static void update()
	{
		timeNow += (long)(Time.deltaTime * 1000f);
		gameTick++;
		updateInput();
		if (currentScreen != null)
		{
			currentScreen.update();
		}
		MsgDialog dia = currentDialog;
		if (dia != null)
		{
			dia.update();
			dia.updatekey();
			dia.updatekeyPC();
			dia.updatePointer();
		}
		else if (menu.isShowMenu)
		{
			menu.updatekey();
			menu.updatePointer();
		}
		else if (quickmenu.isShowMenu)
		{
			quickmenu.update();
			quickmenu.updatekey();
			quickmenu.updatePointer();
		}
		else if (currentScreen != null)
		{
			currentScreen.updatekey();
			currentScreen.updatekeyPC();
			currentScreen.updatePointer();
		}
		for (int i = 0; i < keyPressed.Length; i++)
		{
			keyPressed[i] = false;
		}
		isKeyQ = false;
	}

	public static void paint(mGraphics g)
	{
		resetTrans(g);
		if (currentScreen != null)
		{
			currentScreen.paint(g);
		}
		resetTrans(g);
		if (quickmenu.isShowMenu)
		{
			quickmenu.paint(g);
			resetTrans(g);
		}
		if (menu.isShowMenu)
		{
			menu.paint(g);
			resetTrans(g);
		}
		if (currentDialog != null)
		{
			currentDialog.paint(g);
			resetTrans(g);
		}
	}

	/// <summary>Undoes every translate and setClip: back to the whole screen at 0,0.</summary>
	public static void resetTrans(mGraphics g)
	{
		g.reset();
	}

	private static void updateInput()
	{
		for (int i = 0; i < isPointerDown.Length; i++)
		{
			isPointerMove[i] = false;
			isPointerRelease[i] = false;
			isPointerSelect[i] = false;
		}
		if (isPC)
		{
			int x = (int)Input.mousePosition.x;
			int y = Screen.height - (int)Input.mousePosition.y;
			if (Input.GetMouseButtonDown(0))
			{
				pointerPressed(0, x, y);
			}
			else if (Input.GetMouseButton(0))
			{
				pointerDragged(0, x, y);
			}
			if (Input.GetMouseButtonUp(0))
			{
				pointerReleased(0, x, y);
			}
		}
		else
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch t = Input.GetTouch(i);
				int id = t.fingerId;
				if (id < 0 || id >= isPointerDown.Length)
				{
					continue;
				}
				int x = (int)t.position.x;
				int y = Screen.height - (int)t.position.y;
				if (t.phase == TouchPhase.Began)
				{
					pointerPressed(id, x, y);
				}
				else if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
				{
					pointerReleased(id, x, y);
				}
				else
				{
					pointerDragged(id, x, y);
				}
			}
		}
		// While a text field has the focus, printable keys are its text (Input.inputString).
		bool isTyping = TField.tfFocus != null;
		mapKey(5, KeyCode.Return, isTyping ? KeyCode.None : KeyCode.Space);
		mapKey(2, KeyCode.UpArrow, KeyCode.None);
		mapKey(4, KeyCode.LeftArrow, KeyCode.None);
		mapKey(6, KeyCode.RightArrow, KeyCode.None);
		mapKey(8, KeyCode.DownArrow, KeyCode.None);
		mapKey(12, KeyCode.F1, KeyCode.None);
		mapKey(13, KeyCode.F2, KeyCode.None);
		mapKey(41, KeyCode.Escape, KeyCode.None);
		if (!isTyping)
		{
			mapKey(10, KeyCode.Asterisk, KeyCode.None);
			mapKey(11, KeyCode.Hash, KeyCode.None);
			for (int d = 0; d <= 9; d++)
			{
				mapKey(20 + d, KeyCode.Alpha0 + d, KeyCode.None);
			}
			if (Input.GetKeyDown(KeyCode.Q))
			{
				isKeyQ = true;
			}
		}
	}

	/// <summary>
	/// A key pressed and released within one frame still counts as held for that frame.
	/// </summary>
	private static void mapKey(int index, KeyCode a, KeyCode b)
	{
		if (Input.GetKeyDown(a) || Input.GetKeyDown(b))
		{
			keyPressed[index] = true;
			keyMyHold[index] = true;
		}
		else if (!Input.GetKey(a) && !Input.GetKey(b))
		{
			keyMyHold[index] = false;
		}
	}

	private static void pointerPressed(int i, int x, int y)
	{
		isHold[i] = true;
		isDrag[i] = false;
		isClear[i] = false;
		isPointerDown[i] = true;
		px[i] = (pxDown[i] = x);
		py[i] = (pyDown[i] = y);
	}

	private static void pointerDragged(int i, int x, int y)
	{
		if (!isHold[i])
		{
			pointerPressed(i, x, y);
			return;
		}
		if ((x != px[i] || y != py[i]) && !isClear[i])
		{
			isPointerMove[i] = true;
		}
		// Moving further than 10 px from where it went down makes it a drag, not a tap.
		if (CRes.abs(x - pxDown[i]) > 10 || CRes.abs(y - pyDown[i]) > 10)
		{
			isDrag[i] = true;
		}
		px[i] = x;
		py[i] = y;
	}

	/// <summary>
	/// A touch that began and ended within one frame is a tap as well. A consumed pointer still
	/// reports its release, but not as a tap.
	/// </summary>
	private static void pointerReleased(int i, int x, int y)
	{
		pointerDragged(i, x, y);
		isHold[i] = false;
		isPointerDown[i] = false;
		isPointerRelease[i] = true;
		isPointerSelect[i] = !isDrag[i] && !isClear[i];
	}

	public static void clearKeyHold(int key)
	{
		keyMyHold[key] = false;
	}

	public static void clearKeyPressed(int key)
	{
		keyPressed[key] = false;
	}

	public static void clearKeyMove(int dir)
	{
		int k = dirKey(dir);
		keyMyHold[k] = false;
		keyPressed[k] = false;
	}

	public static void clearKeyQ()
	{
		isKeyQ = false;
	}

	/// <summary>Consumes pointer index: until the next press, only its release is reported.</summary>
	public static void clearPointer(int index)
	{
		isClear[index] = true;
		isPointerDown[index] = false;
		isPointerMove[index] = false;
		isPointerRelease[index] = false;
		isPointerSelect[index] = false;
	}

	private static int dirKey(int dir)
	{
		switch (dir)
		{
		case 0:
			return 6;
		case 1:
			return 2;
		case 2:
			return 4;
		default:
			return 8;
		}
	}

	public static bool keyFire()
	{
		return keyPressed[5];
	}

	/// <summary>0 right, 1 up, 2 left, 3 down.</summary>
	public static bool keyMove(int dir)
	{
		return keyMyHold[dirKey(dir)];
	}

	public static bool keyQ()
	{
		return isKeyQ;
	}

	public static bool UseKey(int key)
	{
		return keyPressed[key];
	}

	/// <summary>Pointer index is down, moving or just released inside the rectangle.</summary>
	public static bool isPoint(int x, int y, int w, int h, int index)
	{
		if (!isPointerDown[index] && !isPointerMove[index] && !isPointerRelease[index])
		{
			return false;
		}
		return isPointer(x, y, w, h, index);
	}

	/// <summary>Pointer index's last position is inside the rectangle.</summary>
	public static bool isPointer(int x, int y, int w, int h, int index)
	{
		return px[index] >= x && px[index] < x + w && py[index] >= y && py[index] < y + h;
	}

	/// <summary>A tap of pointer index inside the rectangle, on the frame it is released.</summary>
	public static bool isPointSelect(int x, int y, int w, int h, int index)
	{
		return isPointerSelect[index] && isPointer(x, y, w, h, index);
	}

	public static bool isJ2ME()
	{
		return false;
	}

	public static bool isPc()
	{
		return isPC;
	}

	public static bool isTouchAndKey()
	{
		return isPC;
	}

	/// <summary>The PC layout: no touch, or a PC.</summary>
	public static bool isTouchNoOrPC()
	{
		return !isTouch || isPC;
	}

	public static bool isTabScreen()
	{
		return currentScreen != null && (currentScreen == tabAllScr || currentScreen == tabShopScr || currentScreen == tabClanScr || currentScreen == tabChatScr);
	}

	public static int getIPdx()
	{
		return 0;
	}

	/// <summary>Shows a "please wait" dialog; isShowBg dims the screen behind it.</summary>
	public static void Start_Waiting_DiaLog(string text, bool isShowBg)
	{
		MsgDialog dia = new MsgDialog();
		dia.nameShow = text;
		dia.isShowBg = isShowBg;
		currentDialog = dia;
	}

	/// <summary>Closes the current dialog; from names the caller, printed while isShowText (the admin menu's "Sysout") is on.</summary>
	public static void end_Dialog(string from)
	{
		currentDialog = null;
		if (isShowText)
		{
			mSystem.printlnErr("end_Dialog: " + from);
		}
	}
}
