public class MainObject
{
	public bool checkIsItem()
	{
		return false;
	}

	public bool checkTangHinh_not_Me()
	{
		return false;
	}

	public Clan clan;

	public int colorName;

	public int dy;

	public static MainObject get_Boss_inmap()
	{
		return null;
	}

	public void Giaotiep()
	{
	}

	public int h;

	public int hp;

	public int hpPaint;

	public int iconBoard;

	public int idCatMonster;

	public bool isDie;

	public bool isMount;

	public static bool isShowId;

	public int Lv;

	public int maxHp;

	public string name;

	public void paintCharShow(mGraphics g, int x, int y, int dir, bool a, bool b)
	{
	}

	public bool returnAction()
	{
		return false;
	}

	public int setColorNameMonster()
	{
		return 0;
	}

	public void setTouchPoint()
	{
	}

	public int typeObject;

	public int typeQuest;

	public int x;

	public int y;
}
