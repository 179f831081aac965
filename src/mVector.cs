/// <summary>
/// J2ME Vector of objects. elementAt answers null outside 0..size()-1 instead of throwing.
/// </summary>
public class mVector
{
	private object[] data = new object[10];

	private int count;

	public mVector()
	{
	}

	public mVector(string name)
	{
	}

	public void addElement(object o)
	{
		if (count == data.Length)
		{
			object[] bigger = new object[data.Length * 2];
			System.Array.Copy(data, bigger, count);
			data = bigger;
		}
		data[count++] = o;
	}

	public object elementAt(int index)
	{
		if (index < 0 || index >= count)
		{
			return null;
		}
		return data[index];
	}

	public void removeAllElements()
	{
		for (int i = 0; i < count; i++)
		{
			data[i] = null;
		}
		count = 0;
	}

	/// <summary>Removes the first occurrence; later elements move down one place.</summary>
	public void removeElement(object o)
	{
		removeElementAt(indexOf(o));
	}

	/// <summary>The index of the first occurrence, or -1.</summary>
	public int indexOf(object o)
	{
		for (int i = 0; i < count; i++)
		{
			if (data[i] == o)
			{
				return i;
			}
		}
		return -1;
	}

	public void removeElementAt(int index)
	{
		if (index < 0 || index >= count)
		{
			return;
		}
		count--;
		System.Array.Copy(data, index + 1, data, index, count - index);
		data[count] = null;
	}

	public int size()
	{
		return count;
	}
}
