/// <summary>
/// One skill hotkey slot; skill is null while the slot is empty.
/// </summary>
public class Hotkey
{
	// The number of hotkey slots in use.
	public static int indexHotKey;

	public Skill_Info skill;

	public Hotkey()
	{
	}
}
