public class Camera
{
	public int xCam;

	public int yCam;
}
