public class MsgDialog : AvMain
{
	public MsgDialog()
	{
	}

	public iCommand cmdClose;

	public mVector cmdList;

	public int hDia;

	public int idSelect;

	public bool isShowBg;

	public ListNew listInfo;

	public string nameShow;

	public void setListTabInfo(int h, int hDia, int hlech)
	{
	}

	public int type;

	public int w2cmd;

	public int wDia;

	public int wItem;

	public int xDia;

	public int yDia;
}
