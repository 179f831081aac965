public class GameScreen : MainScreen
{
	public static void addEffectEnd(int type, int x, int y, int a, int b)
	{
	}

	public static PaintInfoGameScreen infoGame;

	public static MainObject objFocus;

	public static Player player;

	public static bool setIsInScreen(int x, int y, int w, int h)
	{
		return false;
	}

	public static void setObjFocus(MainObject obj)
	{
	}

	public static mVector vecplayers;
}
