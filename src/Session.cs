public class Session
{
	static Session instance;

	public static Session gI()
	{
		if (instance == null)
		{
			instance = new Session();
		}
		return instance;
	}

	public void connect()
	{
	}

	public void update()
	{
	}
}
