public class Tab_Inventory : MainTab
{
	public void setTypeInven(int type)
	{
	}
}
