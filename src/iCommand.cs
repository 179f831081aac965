public class iCommand
{
	public iCommand(string caption, int indexAction, AvMain listener)
	{
	}

	public iCommand(string caption, int indexAction, int subIndex, AvMain listener)
	{
	}

	public string caption;

	public int hBtn;

	public static int hButtonCmd;

	public bool isPosCmd()
	{
		return false;
	}

	public void paint(mGraphics g, int x, int y)
	{
	}

	public void paintImage(mGraphics g, int x, int y, int type)
	{
	}

	public void perform()
	{
	}

	public void setFraCaption(FrameImage fra, int nFrame, int beginFrame, int a, int b, int c, bool flag)
	{
	}

	public void setPosBtn(int x, int y, int w, int h, string caption)
	{
	}

	public void setPos_FraCaption(int x, int y, string caption, FrameImage fra, int nFrame, int beginFrame)
	{
	}

	public void setPos_OnlyIcon(int x, int y, int w, int h, FrameImage icon, int nFrameIcon, FrameImage iconFocus, int nFrameFocus, int type)
	{
	}

	public void updateFocusCmd(int x, int y, int w, int h)
	{
	}

	public void updatePointer()
	{
	}

	public int wBtn;

	public static int wButtonCmd;

	public int xCmd;

	public int yCmd;
}
