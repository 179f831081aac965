public class Clan
{
	// Rank in the clan; below 3 the member's tap box is taller.
	public int levelInClan;

	public string shortName = string.Empty;

	// The clan chat messages (the chat box's clan channel).
	public mVector vecChat = new mVector("Clan vecChat");
}
