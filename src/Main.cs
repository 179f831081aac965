/*
 * Builds the game's shared state once in Start, then runs it a frame at a time. Each Update first
 * lets the session handle network traffic and then updates the canvas, and each OnGUI paints the
 * canvas through one mGraphics. Start reads the language and gamepad choices from PlayerPrefs and
 * loads the shared interface art into static fields. It then creates the screens and opens the
 * session only after all of that is in place.
 */
using UnityEngine;

/// <summary>
/// The class the engine runs: Start once, then Update and OnGUI every frame.
/// </summary>
public class Main : MonoBehaviour
{
	/// <summary>
	/// One graphics object serves the whole run, so its translation and clip carry over between
	/// frames unless something resets them.
	/// </summary>
	private mGraphics g = new mGraphics();

	public void Start()
	{
		new GameCanvas();
		// The Vietnamese texts always load; the English ones are loaded over them only when the
		// saved language is "en", the default being "vi".
		Lang.loadLang();
		if (PlayerPrefs.GetString("lang", "vi") == "en")
		{
			LangEng.loadLangEng();
		}
		loadImage();
		TabScreen.createTabScr();
		GameCanvas.loadmap = new LoadMap();
		MainScreen.cameraMain = new Camera();
		GameCanvas.game = new GameScreen();
		GameScreen.infoGame = new PaintInfoGameScreen();
		PaintInfoGameScreen.isGamePad = PlayerPrefs.GetInt("gamepad", 0) == 1;
		GameScreen.infoGame.setPosPointer();
		// The connection opens last, after every screen and image is set up.
		Session.gI().connect();
	}

	public void Update()
	{
		// Network first, so a message received by this frame is already applied when the canvas
		// updates.
		Session.gI().update();
		GameCanvas.update();
	}

	public void OnGUI()
	{
		GameCanvas.paint(g);
	}

	/// <summary>
	/// The shared art that the screens draw (sheets are split into the given number of frames).
	/// </summary>
	private static void loadImage()
	{
		AvMain.imgHpBar_0 = AvMain.getImage("/interface/", "hp_bar_0");
		AvMain.imgHpBar_1 = AvMain.getImage("/interface/", "hp_bar_1");
		AvMain.imgHpBar_2 = AvMain.getImage("/interface/", "hp_bar_2");
		AvMain.imgFocus = AvMain.getImage("/interface/", "focus");
		AvMain.imgFocus_rec = AvMain.getImage("/interface/", "focus_rec");
		AvMain.imgBg_corner = AvMain.getImage("/interface/", "bg_corner");
		AvMain.imgMain_Corner = AvMain.getImage("/interface/", "main_corner");
		AvMain.imgVS = AvMain.getImage("/interface/", "vs");
		AvMain.imgDelay4 = AvMain.getImage("/interface/", "delay");
		// The last argument is the number of frames the sheet is split into, 12 for pk.
		AvMain.fraPk = AvMain.getFraImage("/interface/", "pk", 12);
		AvMain.frabtn_vuong0 = AvMain.getFraImage("/interface/", "btn_vuong_0", 4);
		AvMain.frabtn_vuong1 = AvMain.getFraImage("/interface/", "btn_vuong_1", 4);
		AvMain.frabtn_vuong_1_0 = AvMain.getFraImage("/interface/", "btn_vuong_1_0", 4);
		AvMain.frabtn_vuong_1_1 = AvMain.getFraImage("/interface/", "btn_vuong_1_1", 4);
		AvMain.fraTextField = AvMain.getFraImage("/interface/", "text_field", 4);
		AvMain.fraTextField1 = AvMain.getFraImage("/interface/", "text_field_1", 4);
		AvMain.fra_Money = AvMain.getFraImage("/interface/", "money", 3);
		AvMain.fraHPboss = AvMain.getFraImage("/interface/", "hp_boss", 4);
		AvMain.fraHPboss_1 = AvMain.getFraImage("/interface/", "hp_boss_1", 2);
		AvMain.fraHPMon = AvMain.getFraImage("/interface/", "hp_mon", 2);
		AvMain.fraIconNpc = AvMain.getFraImage("/interface/", "icon_npc", 2);
		AvMain.fraPlusSkillPoint = AvMain.getFraImage("/interface/", "plus_skill_point", 4);
		AvMain.fraResist = AvMain.getFraImage("/interface/", "resist", 8);
		AvMain.fraAura = AvMain.getFraImage("/interface/", "aura", 8);
		AvMain.fraSmallArrow = AvMain.getFraImage("/interface/", "small_arrow", 4);
		AvMain.fraRank = AvMain.getFraImage("/interface/", "rank", 4);
		AvMain.fraCorner = AvMain.getFraImage("/interface/", "corner", 9);
		AvMain.fra_PVE_Bar_0 = AvMain.getFraImage("/interface/", "pve_bar_0", 6);
		AvMain.fra_PVE_Bar_1 = AvMain.getFraImage("/interface/", "pve_bar_1", 1);
		AvMain.fraNoti = AvMain.getFraImage("/interface/", "noti", 3);
		AvMain.fraSkull = AvMain.getFraImage("/interface/", "skull", 1);
		// Only these tab numbers get an image; 11, 12, 14, 15, 19 and 20 are left as they are.
		int[] tabs = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 13, 16, 17, 18, 21 };
		for (int i = 0; i < tabs.Length; i++)
		{
			AvMain.imgTab[tabs[i]] = AvMain.getImage("/interface/tab/", "tab_" + tabs[i]);
		}
		// One popup image per slot of mPopup, from popup_0 up to one less than its length.
		for (int i = 0; i < PopupChat.mPopup.Length; i++)
		{
			PopupChat.mPopup[i] = AvMain.getImage("/interface/", "popup_" + i);
		}
		MainTab.fra_closeTab = AvMain.getFraImage("/interface/", "close_tab", 2);
	}
}
