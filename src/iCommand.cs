/// <summary>
/// A command: a caption and the action perform() hands to its listener's
/// commandPointer(indexAction, subIndex). It paints as a soft-key button, or in image form
/// (a frame caption or an icon). Once a setPos* method gave it its own rectangle (xCmd, yCmd,
/// wBtn, hBtn), updatePointer performs it on a tap there.
/// </summary>
public class iCommand
{
	public static int wButtonCmd = 70;

	public static int hButtonCmd = 25;

	public string caption;

	public int indexAction;

	public int subIndex;

	public AvMain listener;

	public int xCmd;

	public int yCmd;

	public int wBtn;

	public int hBtn;

	private bool isPos;

	/// <summary>Pressed: the focused frame or button is shown.</summary>
	public bool isFocus;

	public FrameImage fraCaption;

	public int nFrameCaption;

	public int beginFrame;

	/// <summary>Ticks per frame when the frame caption is animated (setFraCaption), else 0.</summary>
	public int delayFrame;

	public FrameImage imgIcon;

	public FrameImage imgIconFocus;

	public int frameIcon;

	public int frameIconFocus;

	public iCommand(string caption, int indexAction, AvMain listener)
		: this(caption, indexAction, 0, listener)
	{
	}

	public iCommand(string caption, int indexAction, int subIndex, AvMain listener)
	{
		this.caption = caption;
		this.indexAction = indexAction;
		this.subIndex = subIndex;
		this.listener = listener;
		wBtn = wButtonCmd;
		hBtn = hButtonCmd;
	}

	public void perform()
	{
		isFocus = false;
		if (listener != null)
		{
			listener.commandPointer(indexAction, subIndex);
		}
	}

	public bool isPosCmd()
	{
		return isPos;
	}

	/// <summary>Paints as a button with its caption, top-left at x, y.</summary>
	public void paint(mGraphics g, int x, int y)
	{
		AvMain.paintbutton(g, x, y, wBtn, hBtn, isFocus ? 1 : 0);
		AvMain.Font3dWhite(g, caption, x + wBtn / 2, y + hBtn / 2, mFont.CENTER);
	}

	/// <summary>
	/// Paints the image form top-left at x, y: the icon (setPos_OnlyIcon) or the frame caption,
	/// its next frame while pressed. type is 1 at every call.
	/// </summary>
	public void paintImage(mGraphics g, int x, int y, int type)
	{
		if (imgIcon != null)
		{
			if (isFocus && imgIconFocus != null)
			{
				imgIconFocus.drawFrame(frameIconFocus, x, y, 0, g);
			}
			else
			{
				imgIcon.drawFrame(frameIcon, x, y, 0, g);
			}
		}
		else if (fraCaption != null)
		{
			fraCaption.drawFrame(getFrameCaption(), x, y, 0, g);
		}
	}

	public int getFrameCaption()
	{
		if (delayFrame > 0)
		{
			return beginFrame + GameCanvas.gameTick / delayFrame % nFrameCaption;
		}
		return beginFrame + ((isFocus && nFrameCaption > 1) ? 1 : 0);
	}

	/// <summary>
	/// A frame caption of nFrame frames from beginFrame; delay ticks per frame; dx, dy unused;
	/// isAnimate plays the frames in turn (otherwise the second frame shows while pressed).
	/// </summary>
	public void setFraCaption(FrameImage fra, int nFrame, int beginFrame, int delay, int dx, int dy, bool isAnimate)
	{
		fraCaption = fra;
		nFrameCaption = nFrame;
		this.beginFrame = beginFrame;
		delayFrame = isAnimate ? delay : 0;
	}

	public void setPosBtn(int x, int y, int w, int h, string caption)
	{
		xCmd = x;
		yCmd = y;
		wBtn = w;
		hBtn = h;
		this.caption = caption;
		isPos = true;
	}

	/// <summary>Own position; painted as frame caption fra (nFrame frames from beginFrame).</summary>
	public void setPos_FraCaption(int x, int y, string caption, FrameImage fra, int nFrame, int beginFrame)
	{
		setFraCaption(fra, nFrame, beginFrame, 0, 0, 0, false);
		setPosBtn(x, y, fra.frameWidth, fra.frameHeight, caption);
	}

	/// <summary>Own rectangle painted as frame nFrameIcon of icon, frame nFrameFocus of iconFocus while pressed.</summary>
	public void setPos_OnlyIcon(int x, int y, int w, int h, FrameImage icon, int nFrameIcon, FrameImage iconFocus, int nFrameFocus, int type)
	{
		imgIcon = icon;
		frameIcon = nFrameIcon;
		imgIconFocus = iconFocus;
		frameIconFocus = nFrameFocus;
		setPosBtn(x, y, w, h, caption);
	}

	/// <summary>Tap on its own rectangle (pointer 0): performs once per tap; focused while pressed.</summary>
	public void updatePointer()
	{
		updateFocusCmd(xCmd, yCmd, wBtn, hBtn);
		if (GameCanvas.isPointSelect(xCmd, yCmd, wBtn, hBtn, 0))
		{
			GameCanvas.clearPointer(0);
			perform();
		}
	}

	/// <summary>Focus for the soft-key rectangle x, y, w, h while pointer 0 is pressed there.</summary>
	public void updateFocusCmd(int x, int y, int w, int h)
	{
		isFocus = GameCanvas.isPointerDown[0] && GameCanvas.isPointer(x, y, w, h, 0);
	}
}
