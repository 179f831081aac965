/// <summary>
/// The buffs the server has given everyone, shown as their item icons beside the HP bar.
/// </summary>
public class ServerBuff
{
	// The icon ids (item icons) of the running buffs; the server's message replaces them.
	public static mVector vecBuff = new mVector("ServerBuff vecBuff");

	public static void paint(mGraphics g, int x, int y)
	{
		for (int i = 0; i < vecBuff.size(); i++)
		{
			MainImage img = ObjectData.getImageAll(2, (int)vecBuff.elementAt(i), ObjectData.hashImagePotion);
			if (img != null && img.img != null)
			{
				g.drawImage(img.img, x + i * 16, y + 2, 0);
			}
		}
	}
}
