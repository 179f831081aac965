/// <summary>
/// Holds only the static flag isShow, false until some code sets it.
/// </summary>
public class ChatTextField
{
	public static bool isShow;
}
