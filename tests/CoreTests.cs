using UnityEngine;
using Xunit;

// Commands, input, lists, menus and the text field, run through GameCanvas.update on input handed
// to the engine stand-in (touch phone, 480x320; engine y counts from the bottom).
public class CoreTests
{
	static void start()
	{
		Application.platform = RuntimePlatform.Android;
		Screen.width = 480;
		Screen.height = 320;
		Input.reset();
		new GameCanvas();
		GameScreen.infoGame = new PaintInfoGameScreen();
		GameCanvas.isShowText = false;
		MainObject.isShowId = false;
	}

	static void frame()
	{
		GameCanvas.update();
		Input.endFrame();
	}

	[Fact]
	public void ASoftKeyTapPerformsOncePerPress()
	{
		start();
		MainScreen scr = new MainScreen();
		scr.left = new iCommand("Sysout", 50, 2, GameScreen.infoGame);
		scr.Show(null);
		int x = AvMain.x_cmdLeft + 5;
		int y = 320 - (AvMain.y_cmdLeft + 5);
		Input.setTouch(0, x, y, TouchPhase.Began);
		frame();
		frame();
		frame();
		Assert.False(GameCanvas.isShowText);
		Input.setTouch(0, x, y, TouchPhase.Ended);
		frame();
		Assert.True(GameCanvas.isShowText);
		frame();
		frame();
		Assert.True(GameCanvas.isShowText);
		// A press that drags away is no tap.
		Input.setTouch(0, x, y, TouchPhase.Began);
		frame();
		Input.setTouch(0, x + 40, y, TouchPhase.Moved);
		frame();
		Input.setTouch(0, x, y, TouchPhase.Ended);
		frame();
		Assert.True(GameCanvas.isShowText);
	}

	[Fact]
	public void ListScrollsWithTheDragAndStopsAtItsLimit()
	{
		start();
		ListNew list = new ListNew(0, 100, 100, 100, 0, 0, 0, true);
		list.setMaxCamera(40);
		// Dragging 70 px up from inside the list scrolls at most to the limit.
		Input.setTouch(0, 50, 320 - 180, TouchPhase.Began);
		frame();
		list.update_Pos_UP_DOWN();
		Input.setTouch(0, 50, 320 - 150, TouchPhase.Moved);
		frame();
		list.update_Pos_UP_DOWN();
		Assert.Equal(30, list.cmx);
		Input.setTouch(0, 50, 320 - 110, TouchPhase.Moved);
		frame();
		list.update_Pos_UP_DOWN();
		Assert.Equal(40, list.cmx);
		Input.setTouch(0, 50, 320 - 110, TouchPhase.Ended);
		frame();
		list.update_Pos_UP_DOWN();
		// A jump back eases there; a jump past the end stops at the limit.
		list.setToX(0);
		for (int i = 0; i < 10; i++)
		{
			list.moveCamera();
		}
		Assert.Equal(0, list.cmx);
		list.setToX(1000);
		for (int i = 0; i < 10; i++)
		{
			list.moveCamera();
		}
		Assert.Equal(40, list.cmx);
	}
}
