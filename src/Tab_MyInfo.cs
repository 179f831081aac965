public class Tab_MyInfo : MainTab
{
	public static int maxNumEquip;

	public static int maxNumFashion;
}
