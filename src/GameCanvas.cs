public class GameCanvas
{
	public static void clearKeyHold(int key)
	{
	}

	public static void clearKeyMove(int dir)
	{
	}

	public static void clearKeyPressed(int key)
	{
	}

	public static void clearKeyQ()
	{
	}

	public static void clearPointer(int index)
	{
	}

	public static CreateChar createCharScr;

	public static MsgDialog currentDialog;

	public static MainScreen currentScreen;

	public static MainScreen cutSceneScr;

	public static void end_Dialog(string from)
	{
	}

	public static GameScreen game;

	public static int gameTick;

	public static int getIPdx()
	{
		return 0;
	}

	public static MainScreen giftloginScr;

	public static int hCommand;

	public static int hMin;

	public static int hText;

	public static bool isJ2ME()
	{
		return false;
	}

	public static bool isPc()
	{
		return false;
	}

	public static bool isPoint(int x, int y, int w, int h, int index)
	{
		return false;
	}

	public static bool isPointer(int x, int y, int w, int h, int index)
	{
		return false;
	}

	public static bool[] isPointerDown;

	public static bool[] isPointerMove;

	public static bool[] isPointerRelease;

	public static bool[] isPointerSelect;

	public static bool isPointSelect(int x, int y, int w, int h, int index)
	{
		return false;
	}

	public static bool isShowText;

	public static bool isSmallScreen;

	public static bool isTabScreen()
	{
		return false;
	}

	public static bool isTouch;

	public static bool isTouchAndKey()
	{
		return false;
	}

	public static bool isTouchNoOrPC()
	{
		return false;
	}

	public static bool keyFire()
	{
		return false;
	}

	public static bool keyMove(int dir)
	{
		return false;
	}

	public static bool[] keyMyHold;

	public static bool keyQ()
	{
		return false;
	}

	public static MainScreen listItemScr;

	public static MainScreen listplayerScr;

	public static LoadMap loadmap;

	public static Menu menu;

	public static Menu menuCur;

	public static int[] px;

	public static int[] py;

	public static QuickMenu quickmenu;

	public static RequestPopup requestPopup;

	public static void resetTrans(mGraphics g)
	{
	}

	public static void Start_Waiting_DiaLog(string text, bool flag)
	{
	}

	public static MsgDialog subDialog;

	public static MainScreen tabAllScr;

	public static MainScreen tabChatScr;

	public static MainScreen tabClanScr;

	public static MainTab tabClan_Chat;

	public static MainTab tabClan_History;

	public static Tab_Inventory tabInven;

	public static MainTab tabInvenSell;

	public static MainScreen tabShopScr;

	public static MainTab tab_Mem_ChatInbox;

	public static long timeNow;

	public static bool UseKey(int key)
	{
		return false;
	}

	public static int wMin;
}
