/// <summary>
/// Queues of the server's pending requests, each a Point: type = request type, x = id of whoever
/// asks, name = who asks, info = what, f = frames left before it lapses. The first request of a
/// queue shows at the top right, and its OK or X button, while drawn, accepts or refuses it. By key
/// (AvMain.updatekey), fire accepts the first sale and the right soft key refuses the first
/// request. Either way the server is told.
/// </summary>
public class RequestPopup
{
	public mVector vecRequest_mics = new mVector("RequestPopup vecRequest_mics");

	public mVector vecRequest_sellItem = new mVector("RequestPopup vecRequest_sellItem");

	public int w = 140;

	public int h = 56;

	public int wBtn = 30;

	public int hBtn = 16;

	// Set by paintVec: the buttons take taps only when the last frame drew the popup.
	public bool isShow;

	public void paintVec(mGraphics g, mVector vec)
	{
		Point p = (Point)vec.elementAt(0);
		if (p == null)
		{
			return;
		}
		isShow = true;
		int x = MotherCanvas.w - w - 2;
		int y = 2;
		AvMain.paint_MainTab(g, x, y, w, h, -1, 0, 0, true);
		mFont.tahoma_7b_yellow.drawString(g, p.name, x + w / 2, y + 3, mFont.CENTER);
		mFont.tahoma_7b_white.drawString(g, p.info, x + w / 2, y + 3 + GameCanvas.hText, mFont.CENTER);
		AvMain.paintbutton(g, x + 4, y + h - hBtn - 3, wBtn, hBtn, 0);
		mFont.pixel_white.drawString(g, Lang.ok, x + 4 + wBtn / 2, y + h - hBtn, mFont.CENTER);
		AvMain.paintbutton(g, x + w - wBtn - 4, y + h - hBtn - 3, wBtn, hBtn, 1);
		mFont.pixel_white.drawString(g, "X", x + w - wBtn / 2 - 4, y + h - hBtn, mFont.CENTER);
	}

	/// <summary>Drops the lapsed requests and takes a tap on the first one's buttons.</summary>
	public void updateVec(mVector vec)
	{
		bool shown = isShow;
		isShow = false;
		for (int i = vec.size() - 1; i >= 0; i--)
		{
			Point p = (Point)vec.elementAt(i);
			p.f--;
			if (p.f <= 0)
			{
				vec.removeElementAt(i);
			}
		}
		if (vec.size() == 0 || !shown)
		{
			return;
		}
		int x = MotherCanvas.w - w - 2;
		int y = 2 + h - hBtn - 3;
		if (GameCanvas.isPointSelect(x + 4, y, wBtn, hBtn, 0))
		{
			GameCanvas.clearPointer(0);
			answer(vec, true);
		}
		else if (GameCanvas.isPointSelect(x + w - wBtn - 4, y, wBtn, hBtn, 0))
		{
			GameCanvas.clearPointer(0);
			answer(vec, false);
		}
	}

	public void updatekeyVec(mVector vec)
	{
		if (GameCanvas.keyFire())
		{
			GameCanvas.clearKeyPressed(5);
			GameCanvas.clearKeyHold(5);
			answer(vec, true);
		}
		else if (GameCanvas.keyMyHold[13])
		{
			GameCanvas.clearKeyPressed(13);
			GameCanvas.clearKeyHold(13);
			answer(vec, false);
		}
	}

	public void removeVec_type(int type)
	{
		removeType(vecRequest_mics, type);
		removeType(vecRequest_sellItem, type);
	}

	private void removeType(mVector vec, int type)
	{
		for (int i = vec.size() - 1; i >= 0; i--)
		{
			if (((Point)vec.elementAt(i)).type == type)
			{
				vec.removeElementAt(i);
			}
		}
	}

	private void answer(mVector vec, bool accept)
	{
		Point p = (Point)vec.elementAt(0);
		if (p == null)
		{
			return;
		}
		vec.removeElementAt(0);
		GlobalService.gI().answerRequest(p.type, p.x, accept);
	}
}
