/// <summary>
/// The requests the client sends the server, one line each: the request name, then its fields,
/// separated by '|'.
/// </summary>
public class GlobalService
{
	static GlobalService instance;

	public static GlobalService gI()
	{
		if (instance == null)
		{
			instance = new GlobalService();
		}
		return instance;
	}

	/// <summary>type 0 = back to the village, 1 = here for gems, 2 = here after the wait.</summary>
	public void respawn_Player(int type)
	{
		Session.gI().send("respawn|" + type);
	}

	public void changeTypePk(sbyte type)
	{
		Session.gI().send("changeTypePk|" + type);
	}

	public void request_infoDie()
	{
		Session.gI().send("request_infoDie");
	}

	public void activeOverpower()
	{
		Session.gI().send("activeOverpower");
	}

	public void phubangInfo(int type, int subType)
	{
		Session.gI().send("phubangInfo|" + type + "|" + subType);
	}

	public void giaotiep(int id)
	{
		Session.gI().send("giaotiep|" + id);
	}

	public void useSkill(int idSkill, int idTarget)
	{
		Session.gI().send("useSkill|" + idSkill + "|" + idTarget);
	}

	public void captcha(int index)
	{
		Session.gI().send("captcha|" + index);
	}

	public void jar(int index)
	{
		Session.gI().send("jar|" + index);
	}

	/// <summary>Chat text on channel type (PaintInfoGameScreen.typeChat: 0 normal, 1 world, 2 clan, 4 battlefield).</summary>
	public void chat(int type, string text)
	{
		Session.gI().send("chat|" + type + "|" + text);
	}

	/// <summary>Answer to a request the server queued in GameCanvas.requestPopup (its type and the asker's id).</summary>
	public void answerRequest(int type, int id, bool accept)
	{
		Session.gI().send("answerRequest|" + type + "|" + id + "|" + (accept ? 1 : 0));
	}
}
