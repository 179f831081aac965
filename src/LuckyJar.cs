/// <summary>
/// A panel of breakable jars that a player picks from, drawn as a tiled frame centred on the point
/// passed to the constructor. The constructor lays out one Point per jar. setItemJar attaches a
/// dropped item to a jar, and setJar_BiDap or setJar_DapAll mark jars as broken. update animates
/// broken jars falling, then lets each item rest before sending it toward its target. Once every
/// jar has finished, the panel clears PaintInfoGameScreen.luckyJar and resets the shared captcha
/// buttons and the pointer-skill flag, so those statics must be set up first.
/// </summary>
public class LuckyJar
{
	public LuckyJar(int x, int y, int num)
	{
		// Clearing every captcha button's cooldown first lets a new panel start with all buttons
		// active, even if an earlier panel left some of them in cooldown.
		for (int i = 0; i < PaintInfoGameScreen.btn_Captcha.Length; i++)
		{
			PaintInfoGameScreen.btn_Captcha[i].setCooldown(false);
		}
		this.num = num;
		this.w2j = 40;
		// Each jar takes a 40-pixel slot plus a 5-pixel margin. For example, 3 jars give w = 125,
		// so xp = x - 62 and the panel spans 100 pixels above y.
		this.w = this.num * this.w2j + 5;
		this.xp = x - this.w / 2;
		this.h = 100;
		this.yp = y - this.h;
		this.vecJar = new mVector("vecJar");
		for (int j = 0; j < this.num; j++)
		{
			Point point = new Point();
			// The parity of dirThrow chooses both the resting height here and which string image
			// paint draws on the jar.
			point.dirThrow = CRes.random(5);
			if (point.dirThrow % 2 == 0)
			{
				point.y = this.yp + 41;
			}
			else
			{
				point.y = this.yp + 33;
			}
			// This reduces to xp + 22 + 40 * j. With 3 jars, the x values are xp + 22, xp + 62 and
			// xp + 102.
			point.x = this.xp + (this.w2j - 10) / 2 + this.w2j * j - 3 + 10;
			point.isRemove = false;
			point.isChange = false;
			// fRe is how many frames a broken jar waits before it starts to fall, so jars broken
			// together still drop at different times.
			point.fRe = CRes.random(15);
			point.ftam = -1;
			this.vecJar.addElement(point);
		}
		this.isRemoveAll = false;
		// update hides the skill pointer until 1.5 seconds after construction.
		LuckyJar.timeShowBtn = GameCanvas.timeNow + 1500L;
		this.tick = 0;
	}

	/// <summary>
	/// The item is placed at its jar's x and at the panel bottom, where a falling jar comes to
	/// rest. Jars that are already broken keep no item.
	/// </summary>
	public void setItemJar(short index, Item_Drop item, MainObject objGetItem)
	{
		Point point = (Point)this.vecJar.elementAt(index);
		if (point != null && !point.isRemove)
		{
			item.setxy(point.x, this.yp + this.h);
			point.itemDrop = item;
			point.objFocus = objGetItem;
		}
	}

	/// <summary>
	/// isRemoveAll is set from the argument even when the jar was already broken, so a later call
	/// can turn cascade breaking on or off.
	/// </summary>
	public void setJar_BiDap(int index, bool isRemoveAll)
	{
		Point point = (Point)this.vecJar.elementAt(index);
		if (point != null && !point.isRemove)
		{
			point.isRemove = true;
		}
		this.isRemoveAll = isRemoveAll;
	}

	public void setJar_DapAll()
	{
		for (int i = 0; i < this.vecJar.size(); i++)
		{
			Point point = (Point)this.vecJar.elementAt(i);
			if (point != null && !point.isRemove)
			{
				point.isRemove = true;
			}
		}
	}

	public void removeLuckyJar()
	{
		GameScreen.player.isJarSplitting = false;
		PaintInfoGameScreen.isPaint_PointerSkill = true;
		if (PaintInfoGameScreen.luckyJar != null)
		{
			PaintInfoGameScreen.luckyJar = null;
		}
		for (int i = 0; i < PaintInfoGameScreen.btn_Captcha.Length; i++)
		{
			PaintInfoGameScreen.btn_Captcha[i].setCooldown(false);
		}
	}

	public void update()
	{
		if (LuckyJar.timeShowBtn != -1L)
		{
			if (GameCanvas.timeNow - LuckyJar.timeShowBtn > 0L)
			{
				PaintInfoGameScreen.isPaint_PointerSkill = true;
			}
			else
			{
				PaintInfoGameScreen.isPaint_PointerSkill = false;
			}
			// The pointer is also hidden while the player stands more than 20 pixels beyond either
			// panel edge, or once cascade breaking is on.
			if (GameScreen.player.x < this.xp - 20 || GameScreen.player.x > this.xp + this.w + 20 || this.isRemoveAll)
			{
				PaintInfoGameScreen.isPaint_PointerSkill = false;
			}
		}
		int nDone = 0;
		for (int i = 0; i < this.vecJar.size(); i++)
		{
			Point point = (Point)this.vecJar.elementAt(i);
			if (point != null)
			{
				if (point.isRemove)
				{
					point.f++;
					if (point.f > point.fRe)
					{
						// Speed grows by 1 each frame, so the drop covers 1, 3, 6, 10... pixels,
						// and the jar is clamped to the panel bottom so it never overshoots.
						point.vy += 1;
						point.y += point.vy;
						if (point.y >= this.yp + this.h)
						{
							point.y = this.yp + this.h;
							if (!point.isChange)
							{
								point.isChange = true;
								mSound.playSound(-1, -1, 43, mSound.volumeSound);
							}
						}
					}
				}
				if (point.isChange)
				{
					if (point.itemDrop != null)
					{
						point.itemDrop.update();
						if (point.itemDrop.vx == 0 && point.itemDrop.vy == 0)
						{
							// ftam stores the frame count when the item first stops moving, so the
							// 20-frame wait is measured from rest, not from the break.
							if (point.ftam == -1)
							{
								point.ftam = point.f;
							}
							else if (point.f - point.ftam > 20 && !point.itemDrop.isPick)
							{
								if (point.objFocus != null)
								{
									point.itemDrop.obj_focus = point.objFocus;
									// A non-null target gets the item flying upward toward it.
									// Without one, the item is only flagged as picked.
									point.itemDrop.vy = -10;
								}
								point.itemDrop.isPick = true;
							}
						}
						if (point.itemDrop.isRemove)
						{
							point.itemDrop = null;
							if (this.isRemoveAll)
							{
								// When one item finishes with cascade breaking on, every remaining
								// unbroken jar is broken in a single step.
								this.setJar_DapAll();
							}
						}
					}
					if (point.itemDrop == null)
					{
						nDone++;
						// The button index equals the jar index, so btn_Captcha must hold at least
						// as many buttons as there are jars.
						PaintInfoGameScreen.btn_Captcha[i].setCooldown(true);
					}
					// nDone can equal the jar count only at the last index, so tick grows once per
					// update. The panel removes itself after more than 20 such updates.
					if (nDone >= this.vecJar.size())
					{
						this.tick++;
						if (this.tick > 20)
						{
							this.removeLuckyJar();
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Images load lazily: a missing image is created on this call and drawn from the next paint
	/// on, so the first frame shows none of them.
	/// </summary>
	public void paint(mGraphics g)
	{
		if (LuckyJar.imgLuckyFrame != null)
		{
			g.drawRegion(LuckyJar.imgLuckyFrame, 0, 0, 15, 15, 0, this.xp, this.yp, 0);
			g.drawRegion(LuckyJar.imgLuckyFrame, 0, 0, 15, 15, 2, this.xp + this.w - 15, this.yp, 0);
			// The top edge is filled with 15-pixel tiles, rounded up. For w = 125, 95 / 15 gives 6
			// with a remainder, so 7 tiles. The last one is pinned to xp + w - 30, overlapping its
			// neighbour instead of running over the right corner.
			int nTileW = (this.w - 30) / 15;
			if ((this.w - 30) % 15 != 0)
			{
				nTileW++;
			}
			for (int i = 0; i < nTileW; i++)
			{
				if (i == nTileW - 1)
				{
					g.drawRegion(LuckyJar.imgLuckyFrame, 0, 30, 15, 15, 0, this.xp + this.w - 30, this.yp, 0);
				}
				else
				{
					g.drawRegion(LuckyJar.imgLuckyFrame, 0, 30, 15, 15, 0, this.xp + (i + 1) * 15, this.yp, 0);
				}
			}
			// Side tiles follow the same rounding. For h = 100, 85 / 15 gives 6 tiles, and the
			// last is pinned at yp + 85.
			int nTileH = (this.h - 15) / 15;
			if ((this.h - 15) % 15 != 0)
			{
				nTileH++;
			}
			for (int j = 0; j < nTileH; j++)
			{
				if (j == nTileH - 1)
				{
					g.drawRegion(LuckyJar.imgLuckyFrame, 0, 15, 15, 15, 0, this.xp, this.yp + this.h - 15, 0);
					// Transform 2 mirrors the left-hand tile, so one set of source tiles serves
					// both sides.
					g.drawRegion(LuckyJar.imgLuckyFrame, 0, 15, 15, 15, 2, this.xp + this.w - 15, this.yp + this.h - 15, 0);
				}
				else
				{
					g.drawRegion(LuckyJar.imgLuckyFrame, 0, 15, 15, 15, 0, this.xp, this.yp + (j + 1) * 15, 0);
					g.drawRegion(LuckyJar.imgLuckyFrame, 0, 15, 15, 15, 2, this.xp + this.w - 15, this.yp + (j + 1) * 15, 0);
				}
			}
		}
		else
		{
			LuckyJar.imgLuckyFrame = mImage.createImage("/interface/dapnieu_0.png");
		}
		if (LuckyJar.imgName != null)
		{
			g.drawRegion(LuckyJar.imgName, 0, 0, LuckyJar.imgName.getWidth(), LuckyJar.imgName.getHeight(), 0, this.xp + this.w / 2, this.yp + 4, 33);
		}
		else
		{
			LuckyJar.imgName = mImage.createImage("/interface/dapnieu_1.png");
		}
		if (LuckyJar.fraJar != null)
		{
			for (int k = 0; k < this.vecJar.size(); k++)
			{
				Point point = (Point)this.vecJar.elementAt(k);
				if (point != null)
				{
					int f = 0;
					if (point.isChange)
					{
						// Frame 0 shows an intact jar and frame 1 a jar that has landed. Only
						// intact jars get a string image and key label.
						f = 1;
					}
					LuckyJar.fraJar.drawFrame(f, point.x, point.y, 0, 33, g);
					if (!point.isChange)
					{
						mImage imgString = null;
						if (point.dirThrow % 2 == 0)
						{
							if (LuckyJar.imgJarString2 != null)
							{
								imgString = LuckyJar.imgJarString2;
							}
							else
							{
								LuckyJar.imgJarString2 = mImage.createImage("/interface/dapnieu_4.png");
							}
						}
						else if (LuckyJar.imgJarString_a != null)
						{
							imgString = LuckyJar.imgJarString_a;
						}
						else
						{
							LuckyJar.imgJarString_a = mImage.createImage("/interface/dapnieu_3.png");
						}
						if (imgString != null)
						{
							g.drawRegion(imgString, 0, 0, imgString.getWidth(), imgString.getHeight(), 0, point.x, point.y - 8, 33);
						}
						mFont font = mFont.small_yellow;
						string strKey = (k + 1).ToString();
						// Touch devices show 1, 2, 3 and so on. Other devices use the matching
						// arrNumPad_Java entry where one exists, and switch to the pixel font when
						// there are more than 5 jars.
						if (!GameCanvas.isTouch)
						{
							if (k < PaintInfoGameScreen.arrNumPad_Java.Length)
							{
								strKey = PaintInfoGameScreen.arrNumPad_Java[k];
							}
							if (this.vecJar.size() > 5)
							{
								font = mFont.pixel_yellow;
							}
						}
						font.drawString(g, strKey, point.x, point.y - 7, mFont.CENTER);
					}
					else if (point.itemDrop != null)
					{
						point.itemDrop.paint(g);
					}
				}
			}
		}
		else if (LuckyJar.fraJar == null)
		{
			LuckyJar.fraJar = new FrameImage(mImage.createImage("/interface/dapnieu_2.png"), 21, 11);
		}
	}

	public static sbyte IDTEM_NPC_LUCKYJAR = 57;

	private int xp;

	private int yp;

	private int w;

	private int h;

	private int w2j;

	private int num;

	private int f;

	public static long timeShowBtn;

	private int tick;

	private mVector vecJar;

	private bool isRemoveAll;

	public static mImage imgLuckyFrame;

	public static mImage imgName;

	public static mImage imgJarString_a;

	public static mImage imgJarString2;

	public static FrameImage fraJar;
}
