public class PopupGiaoTiep
{
	public static void paintVec(mGraphics g)
	{
	}

	public static void updateVec()
	{
	}

	public static mVector vecGiaoTiep;
}
