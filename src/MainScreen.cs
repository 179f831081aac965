public class MainScreen : AvMain
{
	public static Camera cameraMain;

	public virtual bool getCurTypetab(int type)
	{
		return false;
	}

	public int idSelect;

	public bool isNhanHomnay;

	public MainScreen lastScreen;

	public virtual void Show(MainScreen lastScreen)
	{
	}

	public MainTab tabCurrent;

	public int typeInven;
}
