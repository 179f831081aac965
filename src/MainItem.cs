public class MainItem
{
	public int colorName;

	public int hItemInfo;

	public sbyte idPaintEquip;

	public string namepaint;

	public int nRare;

	public void paint(mGraphics g, int x, int y, int w, bool a, bool b)
	{
	}

	public void paintName(mGraphics g, int x, int y, int align)
	{
	}

	public mVector vecInfo;
}
