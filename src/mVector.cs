public class mVector
{
	public mVector()
	{
	}

	public mVector(string name)
	{
	}

	public void addElement(object o)
	{
	}

	public object elementAt(int index)
	{
		return null;
	}

	public void removeAllElements()
	{
	}

	public void removeElement(object o)
	{
	}

	public void removeElementAt(int index)
	{
	}

	public int size()
	{
		return 0;
	}
}
