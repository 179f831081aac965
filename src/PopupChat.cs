/*
 * Draws a speech bubble centered above a point, optionally with an image or a row of item icons.
 * Text is split on newlines into pages. setChat or setChatItem starts at the first page, and
 * setInit or setInitItem wraps the current page and sets its size and end time. The owner calls
 * setOff, which moves to the next page when time runs out and returns true after the last page.
 * update slides each page in, and paint draws it only when it is on screen.
 */
using System;

public class PopupChat : AvMain
{
	/// <summary>
	/// Width starts at the text's pixel width, clamped to 20..100. A seconds value of 0 picks the
	/// time from the line count, and -1 stops setOff from ever reporting expiry.
	/// </summary>
	public void setChat(string strContent, mImage img, int seconds)
	{
		this.isItem = false;
		this.seconds = seconds;
		strContent = strContent.Trim();
		this.w = mFont.pixel_black.getWidth(strContent);
		if (this.w > 100)
		{
			this.w = 100;
		}
		else if (this.w < 20)
		{
			this.w = 20;
		}
		// dy 20 starts the slide-in; update lowers it by 2 per call, so the bubble settles after
		// 10 updates.
		this.dy = 20;
		this.strSplit = mFont.split(strContent, "\n");
		this.iStr = 0;
		this.imgChat = img;
		this.setInit();
	}

	/// <summary>
	/// Like setChat, but shows vecItem under the text and clamps the width to maxW.
	/// </summary>
	public void setChatItem(string strContent, mVector vecItem, int seconds)
	{
		this.isItem = true;
		this.vecItem = vecItem;
		this.seconds = seconds;
		strContent = strContent.Trim();
		this.w = mFont.pixel_black.getWidth(strContent);
		if (this.w > this.maxW)
		{
			this.w = this.maxW;
		}
		else if (this.w < 20)
		{
			this.w = 20;
		}
		this.dy = 20;
		this.strSplit = mFont.split(strContent, "\n");
		this.iStr = 0;
		this.setInitItem();
	}

	/// <summary>
	/// Pages that wrap to 4 or more lines are rewrapped at maxW. An image wider than the bubble
	/// sets the width to its width + 20, and its height + 10 is added below the text.
	/// </summary>
	public void setInit()
	{
		this.strChat = mFont.pixel_black.splitFontArray(this.strSplit[this.iStr], this.w);
		if (this.strChat.Length >= 4)
		{
			this.w = this.maxW;
			this.strChat = mFont.pixel_black.splitFontArray(this.strSplit[this.iStr], this.w);
		}
		this.h = this.strChat.Length * GameCanvas.hText;
		if (this.imgChat != null)
		{
			if (this.w < this.imgChat.getWidth())
			{
				this.w = this.imgChat.getWidth() + 20;
			}
			if (this.h < this.strChat.Length * GameCanvas.hText + this.imgChat.getHeight())
			{
				this.h = this.strChat.Length * GameCanvas.hText + this.imgChat.getHeight() + 10;
			}
		}
		// With seconds 0, the page lasts 3000 for up to two lines and 6000 otherwise, added to
		// timeNow.
		if (this.seconds == 0)
		{
			if (this.strChat.Length <= 2)
			{
				this.timeEnd = GameCanvas.timeNow + 3000L;
			}
			else
			{
				this.timeEnd = GameCanvas.timeNow + 6000L;
			}
		}
		else
		{
			this.timeEnd = GameCanvas.timeNow + this.seconds * 1000;
		}
	}

	/// <summary>
	/// Adds a 20 px row of 20 px item slots, widening the bubble to fit them up to screen width
	/// minus 10. Item x offsets are measured from the center, so 3 items give -30, -10 and 10.
	/// </summary>
	public void setInitItem()
	{
		this.strChat = mFont.pixel_black.splitFontArray(this.strSplit[this.iStr], this.w);
		this.h = this.strChat.Length * GameCanvas.hText;
		if (this.vecItem.size() > 0)
		{
			this.h = this.strChat.Length * GameCanvas.hText + 20;
			int wItem = 20;
			int wItems = wItem * this.vecItem.size();
			if (wItems > this.w)
			{
				this.w = wItems;
			}
			if (this.w > MotherCanvas.w - 10)
			{
				this.w = MotherCanvas.w - 10;
			}
			this.mPosItem = mSystem.new_M_Int(this.vecItem.size(), 2);
			for (int i = 0; i < this.vecItem.size(); i++)
			{
				MainItem mainItem = (MainItem)this.vecItem.elementAt(i);
				if (mainItem != null)
				{
					this.mPosItem[i][0] = i * wItem - this.vecItem.size() * wItem / 2;
					this.mPosItem[i][1] = this.strChat.Length * GameCanvas.hText + 2;
				}
			}
		}
		if (this.seconds == 0)
		{
			if (this.strChat.Length <= 2)
			{
				this.timeEnd = GameCanvas.timeNow + 3000L;
			}
			else
			{
				this.timeEnd = GameCanvas.timeNow + 6000L;
			}
		}
		else
		{
			this.timeEnd = GameCanvas.timeNow + this.seconds * 1000;
		}
	}

	public override void update()
	{
		if (this.dy > 0)
		{
			this.dy -= 2;
		}
	}

	public override void paint(mGraphics g)
	{
		if (GameScreen.setIsInScreen(this.x, this.y, this.w, this.h))
		{
			this.paintPopup(g);
		}
	}

	public void updatePos(int x, int y)
	{
		this.x = x;
		this.y = y;
	}

	/// <summary>
	/// Jumps to page i; only pages before the last are accepted.
	/// </summary>
	public void setiStr(int i)
	{
		if (this.strSplit != null && i < this.strSplit.Length - 1)
		{
			this.iStr = i;
			this.setInit();
		}
	}

	/// <summary>
	/// An expired page advances and restarts the slide-in, returning false. Once the last page
	/// expires, it returns true.
	/// </summary>
	public bool setOff()
	{
		if (this.timeEnd - GameCanvas.timeNow <= 0L && this.seconds != -1)
		{
			if (this.strSplit != null && this.iStr < this.strSplit.Length - 1)
			{
				this.iStr++;
				if (this.isItem)
				{
					this.setInitItem();
				}
				else
				{
					this.setInit();
				}
				this.dy = 20;
				return false;
			}
			return true;
		}
		return false;
	}

	public void paintPopup(mGraphics g)
	{
		try
		{
			// The bubble's bottom sits 10 px above y, lowered by dy while sliding in, and is
			// centered on x.
			int yp = this.y - this.h + this.dy - 10;
			int xp = this.x - this.w / 2;
			g.setColor(AvMain.color_white);
			g.fillRect(xp - 1, yp - 1, this.w + 2, this.h + 2);
			// Each sheet holds four tiles stacked vertically, each a quarter of its height.
			// mPopup[0] has the corners; mPopup[2] has the top, left, right and bottom edges.
			int width = PopupChat.mPopup[0].getWidth();
			int hTile = PopupChat.mPopup[0].getHeight() / 4;
			// Edge tiles repeat along each side, and the last one is aligned to the far end so it
			// doesn't overhang. For example, w 50 with 8 px tiles draws 7, the last at xp + 42.
			int nTileW = this.w / width;
			if (this.w % width > 0)
			{
				nTileW++;
			}
			for (int i = 0; i < nTileW; i++)
			{
				if (i < nTileW - 1)
				{
					g.drawRegion(PopupChat.mPopup[2], 0, 0, width, hTile, 0, xp + i * width, yp - hTile, 0);
					g.drawRegion(PopupChat.mPopup[2], 0, 3 * hTile, width, hTile, 0, xp + i * width, yp + this.h, 0);
				}
				else
				{
					g.drawRegion(PopupChat.mPopup[2], 0, 0, width, hTile, 0, xp + this.w - width, yp - hTile, 0);
					g.drawRegion(PopupChat.mPopup[2], 0, 3 * hTile, width, hTile, 0, xp + this.w - width, yp + this.h, 0);
				}
			}
			int nTileH = this.h / hTile;
			if (this.h % hTile > 0)
			{
				nTileH++;
			}
			for (int j = 0; j < nTileH; j++)
			{
				if (j < nTileH - 1)
				{
					g.drawRegion(PopupChat.mPopup[2], 0, hTile, width, hTile, 0, xp - hTile, yp + j * hTile, 0);
					g.drawRegion(PopupChat.mPopup[2], 0, 2 * hTile, width, hTile, 0, xp + this.w, yp + j * hTile, 0);
				}
				else
				{
					g.drawRegion(PopupChat.mPopup[2], 0, hTile, width, hTile, 0, xp - hTile, yp + this.h - hTile, 0);
					g.drawRegion(PopupChat.mPopup[2], 0, 2 * hTile, width, hTile, 0, xp + this.w, yp + this.h - hTile, 0);
				}
			}
			g.drawRegion(PopupChat.mPopup[0], 0, 0, width, hTile, 0, xp - width, yp - hTile, 0);
			g.drawRegion(PopupChat.mPopup[0], 0, hTile, width, hTile, 0, xp + this.w, yp - hTile, 0);
			g.drawRegion(PopupChat.mPopup[0], 0, 3 * hTile, width, hTile, 0, xp - width, yp + this.h, 0);
			g.drawRegion(PopupChat.mPopup[0], 0, 2 * hTile, width, hTile, 0, xp + this.w, yp + this.h, 0);
			// indexpaint 1 puts the tail above the bubble with a transform; any other value puts
			// it below.
			if (this.indexpaint == 1)
			{
				g.drawRegion(PopupChat.mPopup[1], 0, 0, 7, 7, 3, xp + this.w / 2 - width, yp - 9, 0);
			}
			else
			{
				g.drawImage(PopupChat.mPopup[1], xp + this.w / 2 - width, yp + this.h + 2, 0);
			}
			for (int k = 0; k < this.strChat.Length; k++)
			{
				mFont.pixel_black.drawString(g, this.strChat[k], xp + this.w / 2, yp + k * GameCanvas.hText, mFont.CENTER);
			}
			if (this.imgChat != null)
			{
				g.drawImage(this.imgChat, xp + this.w / 2 - this.imgChat.getWidth() / 2, yp + this.strChat.Length * GameCanvas.hText + 5, 0);
			}
			if (this.isItem)
			{
				for (int l = 0; l < this.vecItem.size(); l++)
				{
					MainItem mainItem = (MainItem)this.vecItem.elementAt(l);
					if (mainItem != null)
					{
						// Item offsets are relative to x, the bubble's center.
						int xItem = this.x + this.mPosItem[l][0];
						int yItem = yp + this.mPosItem[l][1];
						mainItem.paint(g, xItem, yItem, mImage.getImageWidth(AvMain.imgTab[4].image), true, true);
						g.drawImage(AvMain.imgTab[4], xItem, yItem, 0);
					}
				}
			}
		}
		catch (Exception ex)
		{
			// Drawing errors are logged and the frame continues.
			mSystem.printlnErr(ex.StackTrace);
		}
	}

	public int x = MotherCanvas.hw;

	public int y = MotherCanvas.hh;

	/// <summary>
	/// Slide-in offset, counting from 20 down to 0.
	/// </summary>
	public int dy;

	public int h;

	public int w;

	public int indexpaint;

	public string[] strChat;

	public string[] strSplit;

	private long timeEnd;

	private mImage imgChat;

	private int seconds;

	private bool isItem;

	public static mImage[] mPopup = new mImage[3];

	private mVector vecItem = new mVector();

	private int[][] mPosItem;

	private int maxW = 100;

	/// <summary>
	/// Index of the shown page in strSplit.
	/// </summary>
	public int iStr;

	private int[] color = new int[]
	{
		AvMain.color_black,
		AvMain.color_white
	};
}
