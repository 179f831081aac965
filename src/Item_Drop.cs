/// <summary>
/// An item that pops out where it is placed, lands and rests (vx and vy 0), and once obj_focus is
/// set flies to that object and is removed on arrival.
/// </summary>
public class Item_Drop
{
	public int typeIcon;

	public int idIcon;

	public int x;

	public int y;

	public int vx;

	public int vy;

	int yGround;

	public bool isPick;

	public bool isRemove;

	public MainObject obj_focus;

	MainImage img;

	public Item_Drop(int typeIcon, int idIcon)
	{
		this.typeIcon = typeIcon;
		this.idIcon = idIcon;
	}

	public void setxy(int x, int y)
	{
		this.x = x;
		this.y = y;
		yGround = y;
		vy = -6;
		vx = CRes.random(2) == 0 ? -1 : 1;
	}

	public void update()
	{
		if (isRemove)
		{
			return;
		}
		if (obj_focus != null)
		{
			// The kick lifts it first; then it closes a third of the gap to the collector's
			// middle each frame.
			int xTo = obj_focus.x;
			int yTo = obj_focus.y - obj_focus.h / 2;
			vx = (xTo - x) / 3;
			int vyTo = (yTo - y) / 3;
			vy = vy < vyTo ? vy + 2 : vyTo;
			x += vx;
			y += vy;
			if (CRes.abs(xTo - x) < 4 && CRes.abs(yTo - y) < 4)
			{
				isRemove = true;
			}
			return;
		}
		if (vx == 0 && vy == 0)
		{
			return;
		}
		x += vx;
		y += vy;
		vy++;
		if (y >= yGround)
		{
			y = yGround;
			vx = 0;
			vy = 0;
		}
	}

	public void paint(mGraphics g)
	{
		if (img == null)
		{
			img = ObjectData.getImageAll(typeIcon, idIcon, ObjectData.hashImagePotion);
		}
		// An icon without its art is a plain square.
		if (img.img.image != null)
		{
			g.drawImage(img.img, x, y, 33);
		}
		else
		{
			g.setColor(AvMain.color_yellow);
			g.fillRect(x - 4, y - 8, 8, 8);
		}
	}
}
