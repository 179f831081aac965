/// <summary>
/// Base of every screen. tabCurrent is read on the shop tab screen and isNhanHomnay on the login
/// gift screen only.
/// </summary>
public class MainScreen : AvMain
{
	public static Camera cameraMain;

	public MainScreen lastScreen;

	public int idSelect;

	public int typeInven;

	public MainTab tabCurrent;

	public bool isNhanHomnay;

	/// <summary>Makes this screen the current one; lastScreen is where it goes back to.</summary>
	public virtual void Show(MainScreen lastScreen)
	{
		this.lastScreen = lastScreen;
		GameCanvas.currentScreen = this;
	}

	/// <summary>true when the screen has nothing to show in the info panel (MainTab.paintInfo).</summary>
	public virtual bool getCurTypetab(int type)
	{
		return tabCurrent == null;
	}
}
