/// <summary>
/// The virtual stick (PaintInfoGameScreen.isGamePad): a square of half-side R around (xC, yC) at
/// the bottom left. Holding it left, right, up or down of its middle third moves the player.
/// </summary>
public class GamePad
{
	public int xC;

	public int yC;

	public int R;

	// The frame it last ran in.
	int tickUpdate = -1;

	public GamePad()
	{
		R = 30;
		xC = R + 10;
		yC = MotherCanvas.h - R - 10;
	}

	/// <summary>Runs once a frame, however many times the HUD calls it.</summary>
	public void update(int index)
	{
		if (tickUpdate == GameCanvas.gameTick)
		{
			return;
		}
		tickUpdate = GameCanvas.gameTick;
		if (!GameCanvas.isPointerDown[index] || !GameCanvas.isPointer(xC - R, yC - R, 2 * R, 2 * R, index))
		{
			return;
		}
		int dx = GameCanvas.px[index] - xC;
		int dy = GameCanvas.py[index] - yC;
		if (dx < -R / 3)
		{
			GameScreen.player.update_moveLeft();
		}
		else if (dx > R / 3)
		{
			GameScreen.player.update_moveRight();
		}
		if (dy < -R / 3)
		{
			GameScreen.player.update_moveUp();
		}
		else if (dy > R / 3)
		{
			GameScreen.player.update_moveDown();
		}
	}

	public void paint(mGraphics g)
	{
		g.setColor(AvMain.color_white);
		g.drawRect(xC - R, yC - R, 2 * R, 2 * R);
		g.fillRect(xC - 2, yC - 2, 4, 4);
	}
}
