/// <summary>
/// Camera of a scrolling list: cmx is the scroll offset (painters translate by -cmx), cmxLim its
/// maximum. A drag with pointer 0 that starts inside the list rectangle moves cmx with the pointer;
/// otherwise cmx eases toward its target each moveCamera.
/// </summary>
public class ListNew
{
	public int x;

	public int y;

	public int w;

	public int h;

	public int cmx;

	public int cmxLim;

	public int cmtoX;

	private bool isDrag;

	private int pyLast;

	private int tickDrag;

	public ListNew()
	{
	}

	/// <summary>The list rectangle, then the starting offset and limit; hRow and isVertical are not used.</summary>
	public ListNew(int x, int y, int w, int h, int cmx, int cmxLim, int hRow, bool isVertical)
	{
		updatePos(x, y, w, h);
		this.cmx = (cmtoX = cmx);
		setMaxCamera(cmxLim);
	}

	public void updatePos(int x, int y, int w, int h)
	{
		this.x = x;
		this.y = y;
		this.w = w;
		this.h = h;
	}

	/// <summary>lim is content height less view height; below 0 (it all fits) it is 0.</summary>
	public void setMaxCamera(int lim)
	{
		cmxLim = (lim < 0) ? 0 : lim;
	}

	public void resetList()
	{
		cmx = (cmtoX = 0);
		isDrag = false;
	}

	/// <summary>Scrolls toward offset to, kept within 0..cmxLim.</summary>
	public void setToX(int to)
	{
		cmtoX = to;
	}

	public void moveCamera()
	{
		// A drag that was not followed up last frame has ended.
		if (isDrag && GameCanvas.gameTick - tickDrag > 1)
		{
			isDrag = false;
		}
		if (isDrag)
		{
			return;
		}
		if (cmtoX > cmxLim)
		{
			cmtoX = cmxLim;
		}
		if (cmtoX < 0)
		{
			cmtoX = 0;
		}
		if (cmx != cmtoX)
		{
			int d = (cmtoX - cmx) / 2;
			if (d == 0)
			{
				cmx = cmtoX;
			}
			else
			{
				cmx += d;
			}
		}
	}

	public void update_Pos_UP_DOWN()
	{
		if (!GameCanvas.isPointerDown[0])
		{
			isDrag = false;
			return;
		}
		if (!isDrag || GameCanvas.gameTick - tickDrag > 1)
		{
			if (!GameCanvas.isPointer(x, y, w, h, 0))
			{
				isDrag = false;
				return;
			}
			isDrag = true;
			pyLast = GameCanvas.py[0];
		}
		tickDrag = GameCanvas.gameTick;
		cmx += pyLast - GameCanvas.py[0];
		pyLast = GameCanvas.py[0];
		if (cmx > cmxLim)
		{
			cmx = cmxLim;
		}
		if (cmx < 0)
		{
			cmx = 0;
		}
		cmtoX = cmx;
	}
}
