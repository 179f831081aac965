using UnityEngine;

public class mSound
{
	public static float volumeSound = 1f;

	/// <summary>
	/// Plays sound #id (res/sound/id.wav). x, y of -1 mean not placed in the world.
	/// </summary>
	public static void playSound(int x, int y, int id, float volume)
	{
		AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("sound/" + id), new Vector3(x, y, 0f), volume);
	}
}
