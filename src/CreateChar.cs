/// <summary>
/// A MainScreen subclass that adds only the static flag isCreate, false by default.
/// </summary>
public class CreateChar : MainScreen
{
	public static bool isCreate;
}
