/// <summary>
/// An object on the map: a player, monster, NPC, boss or item. (x, y) is the point under its feet
/// in map pixels, and h is its height, which the tap hit box and the figure use.
/// </summary>
public class MainObject
{
	// typeObject values.
	public const int PLAYER = 0;
	public const int MONSTER = 1;
	public const int NPC = 2;
	public const int BOSS = 3;
	public const int ITEM = 4;

	public static bool isShowId;

	public int id;

	public int typeObject;

	public string name = string.Empty;

	public int Lv;

	public int x;

	public int y;

	public int dy;

	public int h = 30;

	public int hp;

	public int maxHp;

	public int hpPaint;

	public bool isDie;

	public bool isMount;

	public bool isTangHinh;

	public int idCatMonster;

	public int iconBoard = -1;

	public int typeQuest;

	public int colorName;

	public Clan clan;

	public PopupChat popupChat;

	// What the object offers when focused (lines of text; PopupGiaoTiep lists them).
	public mVector vecGiaoTiep = new mVector("vecGiaoTiep");

	// Where the object walks to while isMove is set, speed pixels a frame.
	public int xTo;

	public int yTo;

	public bool isMove;

	public int speed = 4;

	public virtual void update()
	{
		if (isMove)
		{
			x = moveTo(x, xTo, speed);
			y = moveTo(y, yTo, speed);
			if (x == xTo && y == yTo)
			{
				isMove = false;
			}
		}
		hpPaint = updatePaint(hpPaint, hp);
		if (popupChat != null)
		{
			popupChat.updatePos(x, y - h - dy);
			popupChat.update();
			if (popupChat.setOff())
			{
				popupChat = null;
			}
		}
	}

	static int moveTo(int a, int to, int step)
	{
		if (a < to - step)
		{
			return a + step;
		}
		if (a > to + step)
		{
			return a - step;
		}
		return to;
	}

	/// <summary>
	/// A shown figure closes a quarter of its gap to the real value each frame, at least 1, so the
	/// bars' trailing layers drain after a hit.
	/// </summary>
	public static int updatePaint(int paint, int value)
	{
		if (paint > value)
		{
			paint -= (paint - value) / 4 + 1;
			if (paint < value)
			{
				paint = value;
			}
		}
		else if (paint < value)
		{
			paint += (value - paint) / 4 + 1;
			if (paint > value)
			{
				paint = value;
			}
		}
		return paint;
	}

	/// <summary>
	/// The object as a plain box on its feet with its name above, in map coordinates.
	/// </summary>
	public virtual void paint(mGraphics g)
	{
		if (checkTangHinh_not_Me())
		{
			return;
		}
		paintCharShow(g, x, y - dy, 0, false, false);
		string str = name;
		if (isShowId)
		{
			str = str + " (" + id + ")";
		}
		AvMain.setTextColor(setColorNameMonster(), 0).drawString_border(g, str, x, y - dy - h - 12, mFont.CENTER, mFont.pixel_black);
	}

	public void paintCharShow(mGraphics g, int x, int y, int dir, bool a, bool b)
	{
		int color = AvMain.color_blue;
		if (typeObject == MONSTER)
		{
			color = AvMain.color_green_dark;
		}
		else if (typeObject == NPC)
		{
			color = AvMain.color_yellow;
		}
		else if (typeObject == BOSS)
		{
			color = AvMain.color_red;
		}
		else if (typeObject == ITEM)
		{
			color = AvMain.color_brown;
		}
		if (isDie)
		{
			color = AvMain.color_gray_bg;
		}
		g.setColor(color);
		g.fillRect(x - 8, y - h, 16, h);
	}

	public bool checkIsItem()
	{
		return typeObject == ITEM;
	}

	public bool checkTangHinh_not_Me()
	{
		return isTangHinh && this != GameScreen.player;
	}

	/// <summary>
	/// Dead objects and those the player cannot see take no taps.
	/// </summary>
	public bool returnAction()
	{
		return isDie || checkTangHinh_not_Me();
	}

	/// <summary>
	/// A monster 5 or more levels above the player is named in red, 5 or more below in green.
	/// </summary>
	public int setColorNameMonster()
	{
		if (typeObject == MONSTER && GameScreen.player != null)
		{
			if (Lv - GameScreen.player.Lv >= 5)
			{
				return AvMain.COLOR_RED;
			}
			if (GameScreen.player.Lv - Lv >= 5)
			{
				return AvMain.COLOR_GREEN;
			}
		}
		return colorName;
	}

	public static MainObject get_Boss_inmap()
	{
		for (int i = 0; i < GameScreen.vecplayers.size(); i++)
		{
			MainObject obj = (MainObject)GameScreen.vecplayers.elementAt(i);
			if (obj != null && obj.typeObject == BOSS)
			{
				return obj;
			}
		}
		return null;
	}

	public void Giaotiep()
	{
		GlobalService.gI().giaotiep(id);
	}

	/// <summary>
	/// A second tap on the focus: talk with an NPC, attack anything else.
	/// </summary>
	public void setTouchPoint()
	{
		if (typeObject == NPC)
		{
			Giaotiep();
		}
		else
		{
			GameScreen.player.setActionHotKey(10);
		}
	}
}
