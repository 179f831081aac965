public class Player : MainObject
{
	public static Hotkey[] captchaPlayer;

	public static int ChestbattlePoint;

	public static int ChestbattlePointPaint;

	public static int Chestcoin;

	public static int ChestcoinPaint;

	public static int Chestgem;

	public static int ChestgemPaint;

	public static int Clancoin;

	public static int ClancoinPaint;

	public static int Clangem;

	public static int ClangemPaint;

	public string getStringMili(int mili)
	{
		return null;
	}

	public static Hotkey[] hotkeyPlayer;

	public sbyte idClass;

	public bool inCantFightZone;

	public bool inTeleport;

	public bool isCaptcha;

	public bool isCC()
	{
		return false;
	}

	public bool isCheat_XuyenTuong;

	public bool isHoiSinhVeLang;

	public bool isJarSplitting;

	public bool isOverPower;

	public bool istestSkill;

	public LoadMap mapLoad;

	public int maxMp;

	public int mili_lv;

	public int mp;

	public int mpPaint;

	public void nextFocus()
	{
	}

	public int overpowerMax;

	public int overpowerPaint;

	public int overpowerPoint;

	public int precent_lv;

	public static int RANK_DIAMOND;

	public int second_overpower;

	public void setActionCaptcha(int index)
	{
	}

	public void setActionHotKey(int index)
	{
	}

	public void setAutoMove(int x, int y)
	{
	}

	public bool setFightPk(MainObject obj)
	{
		return false;
	}

	public void setFocus(bool focus)
	{
	}

	public void setPointerTabSkill()
	{
	}

	public static int setTypeFocus(MainObject obj)
	{
		return 0;
	}

	public static int skillPoint_active;

	public static int skillPoint_passive;

	public long time_overpower;

	public sbyte typePK;

	public void update_moveDown()
	{
	}

	public void update_moveLeft()
	{
	}

	public void update_moveRight()
	{
	}

	public void update_moveUp()
	{
	}

	public mVector vecEffAura;
}
