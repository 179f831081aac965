/// <summary>
/// A screen of MainTabs (GameCanvas.tabAllScr, tabShopScr, tabClanScr, tabChatScr): the game
/// stays painted behind it with its HUD hidden (GameCanvas.isTabScreen), the tab strip and panel
/// come from MainTab.paintListTab and the current tab paints, updates and takes input inside.
/// A tap on the strip or left/right (when the tab leaves them) changes the tab.
/// </summary>
public class TabScreen : MainScreen
{
	public mVector vecTab = new mVector("vecTab");

	/// <summary>
	/// Shows the screen on the tab idSelect (callers set it first).
	/// </summary>
	public override void Show(MainScreen lastScreen)
	{
		base.Show(lastScreen);
		setTab(idSelect);
	}

	public void setTab(int id)
	{
		idSelect = AvMain.resetSelect(id, vecTab.size() - 1, false);
		tabCurrent = (MainTab)vecTab.elementAt(idSelect);
		tabCurrent.beginFocus();
		// Back, and the right soft key on touch (AvMain.updatekeyPC), close like the close button.
		backCMD = MainTab.cmdClose;
	}

	/// <summary>
	/// True when the current tab is of the given type (0: a tab with no item info).
	/// </summary>
	public override bool getCurTypetab(int type)
	{
		return tabCurrent.typeTab == type;
	}

	public override void paint(mGraphics g)
	{
		GameCanvas.game.paint(g);
		MainTab.paintListTab(g, vecTab, idSelect, 0);
		tabCurrent.paint(g);
	}

	public override void update()
	{
		PaintInfoGameScreen.update_MyMonney();
		tabCurrent.update();
	}

	public override void updatekey()
	{
		tabCurrent.updatekey();
		if (GameCanvas.keyMove(2))
		{
			GameCanvas.clearKeyMove(2);
			if (idSelect > 0)
			{
				setTab(idSelect - 1);
			}
		}
		else if (GameCanvas.keyMove(0))
		{
			GameCanvas.clearKeyMove(0);
			if (idSelect < vecTab.size() - 1)
			{
				setTab(idSelect + 1);
			}
		}
	}

	/// <summary>
	/// Tabs are 20 px tall, 19 px apart, left of the panel (as MainTab.paintListTab draws them).
	/// </summary>
	public override void updatePointer()
	{
		for (int i = 0; i < vecTab.size(); i++)
		{
			if (GameCanvas.isPointSelect(MainTab.xTab - MainTab.wTabmini, MainTab.yTab + 19 * i + 5, MainTab.wTabmini, 20, 0))
			{
				setTab(i);
				return;
			}
		}
		tabCurrent.updatePointer();
	}

	/// <summary>
	/// Builds the tab screens and the tabs GameCanvas names. Needs the shared art (AvMain.imgTab,
	/// MainTab.fra_closeTab on touch) and the screen size; called once by Main.Start.
	/// </summary>
	public static void createTabScr()
	{
		TabScreen scr = new TabScreen();
		GameCanvas.tabInven = new Tab_Inventory(Lang.Tab_hanhtrang, MainTab.TAB_INVENTORY, 0, Tab_Inventory.vecInven);
		scr.vecTab.addElement(GameCanvas.tabInven);
		scr.vecTab.addElement(new Tab_Quest(Lang.quest, 2));
		GameCanvas.tabAllScr = scr;
		scr = new TabScreen();
		scr.vecTab.addElement(new Tab_Inventory(Lang.buy, MainTab.TAB_SHOP, 4, new mVector("vecItem shop")));
		GameCanvas.tabShopScr = scr;
		scr = new TabScreen();
		scr.vecTab.addElement(newTab(Lang.Tab_thanhvienClan, 3));
		GameCanvas.tabClan_History = newTab(Lang.Tab_HistoryClan, 5);
		scr.vecTab.addElement(GameCanvas.tabClan_History);
		GameCanvas.tabClan_Chat = new Tab_Chat(Lang.Tab_chatClan, 2);
		scr.vecTab.addElement(GameCanvas.tabClan_Chat);
		GameCanvas.tabClanScr = scr;
		scr = new TabScreen();
		scr.vecTab.addElement(new Tab_Chat(Lang.Tab_chatWorld, 1));
		scr.vecTab.addElement(GameCanvas.tabClan_Chat);
		GameCanvas.tab_Mem_ChatInbox = new Tab_Chat(Lang.chat, 3);
		scr.vecTab.addElement(GameCanvas.tab_Mem_ChatInbox);
		GameCanvas.tabChatScr = scr;
	}

	/// <summary>
	/// A chat message came for channel typeChat: its list tabs here scroll to it while they show
	/// and get the unread mark while they don't. The clan chat tab stands in both clan and chat
	/// screens.
	/// </summary>
	public void newChat(int typeChat)
	{
		for (int i = 0; i < vecTab.size(); i++)
		{
			MainTab tab = (MainTab)vecTab.elementAt(i);
			if (tab is Tab_Chat && ((Tab_Chat)tab).typeChat == typeChat)
			{
				if (GameCanvas.currentScreen is TabScreen && ((TabScreen)GameCanvas.currentScreen).tabCurrent == tab)
				{
					((Tab_Chat)tab).setToEnd();
				}
				else
				{
					tab.ispaint_Noti = true;
				}
			}
		}
	}

	private static MainTab newTab(string name, sbyte indexIconTab)
	{
		MainTab tab = new MainTab();
		tab.nameTab = name;
		tab.indexIconTab = indexIconTab;
		return tab;
	}

	/// <summary>
	/// Opens the shop on its items. With isShowHanhTrang its close opens the inventory instead.
	/// </summary>
	public static void startShop(string name, mVector vecItem, bool isShowHanhTrang)
	{
		Tab_Inventory tab = (Tab_Inventory)((TabScreen)GameCanvas.tabShopScr).vecTab.elementAt(0);
		tab.nameTab = name;
		tab.vecItem = vecItem;
		tab.isShowHanhTrang = isShowHanhTrang;
		GameCanvas.tabShopScr.idSelect = 0;
		GameCanvas.tabShopScr.Show(GameCanvas.game);
	}
}
