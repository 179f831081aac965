/// <summary>
/// Holds the equipment slot counts shared with MsgOtherCharInfo: 10 equipment slots (two rows of
/// the item grid; AvMain.imgTab[6] stacks their 10 slot icons) and 6 fashion slots (icons 0-3
/// from imgTab[6], 4-5 from imgTab[21]).
/// </summary>
public class Tab_MyInfo : MainTab
{
	public static int maxNumEquip = 10;

	public static int maxNumFashion = 6;
}
