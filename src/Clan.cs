public class Clan
{
	public int levelInClan;

	public string shortName;

	public mVector vecChat;
}
