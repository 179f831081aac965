public class Hotkey
{
	public Hotkey()
	{
	}

	public static int indexHotKey;

	public Skill_Info skill;
}
