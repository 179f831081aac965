public class mSound
{
	public static void playSound(int x, int y, int id, float volume)
	{
	}

	public static float volumeSound;
}
