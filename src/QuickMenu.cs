public class QuickMenu
{
	public static FrameImage fraTamGiac;

	public bool isShowMenu;

	public void loadImg()
	{
	}

	public void startAt()
	{
	}

	public int wUni;

	public int xEff;
}
