/// <summary>
/// The map screen: the world (fish, objects, effects, the jar panel, chat bubbles) seen through
/// MainScreen.cameraMain, with the HUD (infoGame) on top.
/// </summary>
public class GameScreen : MainScreen
{
	public static Player player;

	public static MainObject objFocus;

	// Every object on the map (MainObject), the player included.
	public static mVector vecplayers = new mVector("vecplayers");

	public static PaintInfoGameScreen infoGame;

	// Effects in the world (MainEffect).
	public static mVector vecEffect = new mVector("vecEffect");

	// The map's fish schools (Fish).
	public static mVector vecFish = new mVector("vecFish");

	/// <summary>
	/// Focuses obj; a monster or boss also shows its HP bar.
	/// </summary>
	public static void setObjFocus(MainObject obj)
	{
		objFocus = obj;
		if (obj != null && (obj.typeObject == MainObject.MONSTER || obj.typeObject == MainObject.BOSS))
		{
			infoGame.set_HPMon(obj);
		}
	}

	public static void addEffectEnd(int type, int x, int y, int subType, int dir)
	{
		vecEffect.addElement(new Effect_End(type, subType, x, y, 0, dir));
	}

	/// <summary>
	/// Whether a box of half-width w and height h around map point (x, y) shows on screen.
	/// </summary>
	public static bool setIsInScreen(int x, int y, int w, int h)
	{
		int xCam = MainScreen.cameraMain.xCam;
		int yCam = MainScreen.cameraMain.yCam;
		return x + w >= xCam && x - w <= xCam + MotherCanvas.w && y + h >= yCam && y - h <= yCam + MotherCanvas.h;
	}

	public override void update()
	{
		base.update();
		if (player != null)
		{
			player.update();
		}
		for (int i = 0; i < vecplayers.size(); i++)
		{
			MainObject obj = (MainObject)vecplayers.elementAt(i);
			if (obj != player)
			{
				obj.update();
			}
		}
		for (int i = 0; i < vecEffect.size(); i++)
		{
			MainEffect eff = (MainEffect)vecEffect.elementAt(i);
			eff.update();
			if (eff.isRemove)
			{
				vecEffect.removeElement(eff);
				i--;
			}
		}
		if (player != null)
		{
			// The camera keeps the player in the middle, but not past the map's edges.
			Camera cam = MainScreen.cameraMain;
			cam.xCam = limit(player.x - MotherCanvas.hw, GameCanvas.loadmap.maxWMap - MotherCanvas.w);
			cam.yCam = limit(player.y - MotherCanvas.hh, GameCanvas.loadmap.maxHMap - MotherCanvas.h);
		}
		infoGame.update();
	}

	static int limit(int a, int max)
	{
		if (a > max)
		{
			a = max;
		}
		if (a < 0)
		{
			a = 0;
		}
		return a;
	}

	public override void updatekey()
	{
		infoGame.updatekey();
		if (player != null && (player.isCaptcha || player.isJarSplitting))
		{
			infoGame.updatekeyPoiterCaptcha();
			// The keys it reads stay held while down: one press picks one slot.
			GameCanvas.clearKeyHold(10);
			for (int k = 21; k < 30; k++)
			{
				GameCanvas.clearKeyHold(k);
			}
		}
		else if (GameCanvas.isPc() && player != null && PaintInfoGameScreen.isPaint_PointerSkill
			&& PaintInfoGameScreen.isPaint() && PaintInfoGameScreen.isPaint_PointerMove)
		{
			// Digit n uses the slot the PC skill row labels n, as a click on it does.
			for (int j = 0; j < infoGame.nPaintSkill; j++)
			{
				if (GameCanvas.UseKey(21 + j))
				{
					Hotkey hk = Player.hotkeyPlayer[j];
					if (objFocus == null && hk.skill != null && !hk.skill.isBuff)
					{
						player.setFocus(false);
					}
					player.setActionHotKey(j);
				}
			}
		}
		if (player != null && !player.isCC())
		{
			if (GameCanvas.keyMove(2))
			{
				player.update_moveLeft();
			}
			else if (GameCanvas.keyMove(0))
			{
				player.update_moveRight();
			}
			if (GameCanvas.keyMove(1))
			{
				player.update_moveUp();
			}
			else if (GameCanvas.keyMove(3))
			{
				player.update_moveDown();
			}
		}
		base.updatekey();
	}

	public override void updatePointer()
	{
		infoGame.updatePointer();
		base.updatePointer();
	}

	public override void paint(mGraphics g)
	{
		GameCanvas.resetTrans(g);
		g.setColor(AvMain.color_gray_dark_bg);
		g.fillRect(0, 0, MotherCanvas.w, MotherCanvas.h);
		g.translate(-MainScreen.cameraMain.xCam, -MainScreen.cameraMain.yCam);
		for (int i = 0; i < vecFish.size(); i++)
		{
			((Fish)vecFish.elementAt(i)).paint(g);
		}
		for (int i = 0; i < vecplayers.size(); i++)
		{
			MainObject obj = (MainObject)vecplayers.elementAt(i);
			if (obj != player)
			{
				obj.paint(g);
			}
		}
		if (player != null)
		{
			player.paint(g);
		}
		for (int i = 0; i < vecEffect.size(); i++)
		{
			((MainEffect)vecEffect.elementAt(i)).paint(g);
		}
		if (PaintInfoGameScreen.luckyJar != null)
		{
			PaintInfoGameScreen.luckyJar.paint(g);
		}
		for (int i = 0; i < vecplayers.size(); i++)
		{
			MainObject obj = (MainObject)vecplayers.elementAt(i);
			if (obj != player && obj.popupChat != null)
			{
				obj.popupChat.paint(g);
			}
		}
		if (player != null && player.popupChat != null)
		{
			player.popupChat.paint(g);
		}
		GameCanvas.resetTrans(g);
		infoGame.paint(g);
		base.paint(g);
	}
}
