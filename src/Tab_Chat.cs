/// <summary>
/// A chat list tab: typeChat 1 the world chat (PaintInfoGameScreen.vecChatWorld), 2 the player's
/// clan chat (Clan.vecChat), 3 the private messages (vecInbox). The messages paint as the chat box
/// paints them and a drag in the panel scrolls them. Showing the tab clears its unread mark.
/// </summary>
public class Tab_Chat : MainTab
{
	public static mVector vecInbox = new mVector("Tab_Chat vecInbox");

	public int typeChat;

	public ListNew list = new ListNew();

	public Tab_Chat(string name, int typeChat)
	{
		this.nameTab = name;
		this.indexIconTab = 1;
		this.typeChat = typeChat;
		list.updatePos(xPaintInTab, yPaintInTab, wPaintInTab, hPaintInTab);
	}

	public mVector getVec()
	{
		if (typeChat == 1)
		{
			return GameScreen.infoGame.vecChatWorld;
		}
		if (typeChat == 2)
		{
			return (GameScreen.player.clan == null) ? null : GameScreen.player.clan.vecChat;
		}
		return vecInbox;
	}

	/// <summary>Sets the scroll limit to the messages' height and scrolls to the newest.</summary>
	public void setToEnd()
	{
		mVector vec = getVec();
		int h = (vec == null) ? 0 : ChatDetail.getH(vec.size(), vec, wPaintInTab - 8);
		list.setMaxCamera(h + 4 - hPaintInTab);
		list.setToX(h);
	}

	public override void beginFocus()
	{
		base.beginFocus();
		ispaint_Noti = false;
		setToEnd();
	}

	public override void paint(mGraphics g)
	{
		mVector vec = getVec();
		if (vec != null)
		{
			g.setClip(xPaintInTab, yPaintInTab, wPaintInTab, hPaintInTab);
			g.translate(0, -list.cmx);
			ChatDetail.chatClanPaint(g, vec, xPaintInTab + 4, yPaintInTab + 2, wPaintInTab - 8, yPaintInTab + list.cmx, yPaintInTab + hPaintInTab + list.cmx);
			GameCanvas.resetTrans(g);
		}
		base.paint(g);
	}

	public override void update()
	{
		base.update();
		list.moveCamera();
	}

	public override void updatePointer()
	{
		base.updatePointer();
		list.update_Pos_UP_DOWN();
	}
}
