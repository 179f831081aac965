public class RequestPopup
{
	public void paintVec(mGraphics g, mVector vec)
	{
	}

	public void removeVec_type(int type)
	{
	}

	public void updatekeyVec(mVector vec)
	{
	}

	public void updateVec(mVector vec)
	{
	}

	public mVector vecRequest_mics;

	public mVector vecRequest_sellItem;
}
