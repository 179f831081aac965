/// <summary>
/// A HUD button: frame `frame` of the icon sheet at x, y (the focus sheet's frame while selected).
/// Without icons (skill and captcha slots) it paints an empty slot of 21 x 21. A button in cooldown
/// is painted under the delay pattern.
/// </summary>
public class Button
{
	public int x;

	public int y;

	public int w;

	public int h;

	public int frame;

	public FrameImage imgIcon;

	public FrameImage imgFocus;

	public bool isSelect;

	public bool isCooldown;

	public Button(int x, int y, int frame, FrameImage imgIcon, FrameImage imgFocus, bool flag)
	{
		this.x = x;
		this.y = y;
		this.frame = frame;
		this.imgIcon = imgIcon;
		this.imgFocus = imgFocus;
		w = 21;
		h = 21;
		if (imgIcon != null)
		{
			w = imgIcon.frameWidth;
			h = imgIcon.frameHeight;
		}
	}

	public void paintBtn(mGraphics g)
	{
		if (imgIcon == null)
		{
			AvMain.paintRect_Item(g, x, y, w, h, 0, isSelect, 0);
		}
		else if (isSelect && imgFocus != null)
		{
			imgFocus.drawFrame(frame, x, y, 0, g);
		}
		else
		{
			imgIcon.drawFrame(frame, x, y, 0, g);
		}
		if (isCooldown)
		{
			AvMain.paintImgDeley(g, x, y, w, h);
		}
	}

	public void setSelect(bool select)
	{
		isSelect = select;
	}

	public void setCooldown(bool cooldown)
	{
		isCooldown = cooldown;
	}

	/// <summary>Selected while pointer 0 is pressed on it.</summary>
	public void updatePointer()
	{
		isSelect = GameCanvas.isPointerDown[0] && GameCanvas.isPointer(x, y, w, h, 0);
	}
}
