/// <summary>
/// The world camera: the map pixel at the screen's top-left corner.
/// </summary>
public class Camera
{
	public int xCam;

	public int yCam;
}
