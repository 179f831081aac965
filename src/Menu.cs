public class Menu
{
	public bool isShowMenu;

	public void startAt(mVector cmds, int pos, string title, bool flag)
	{
	}
}
