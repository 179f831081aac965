using System.IO;
using UnityEngine;
using Xunit;

// The start: Main with the engine and server stand-ins, the server hands it the player, and the
// HUD's character panel shows in what the frame drew.
public class StartTests
{
	[Fact]
	public void StartShowsCharacterPanelAfterCharacter()
	{
		Application.platform = RuntimePlatform.Android;
		Screen.width = 480;
		Screen.height = 320;
		Input.reset();
		GameScreen.player = null;
		GameScreen.vecplayers = new mVector();
		GameCanvas.currentScreen = null;
		PaintInfoGameScreen.monPaintHp = null;
		StringWriter output = new StringWriter();
		ServerStandIn server = new ServerStandIn(0, TextWriter.Synchronized(output));
		server.start();
		PlayerPrefs.SetInt("port", server.port);
		try
		{
			Main main = new Main();
			main.Start();
			int n = Session.gI().nReceive;
			server.send("map|0|3|1200|600|0");
			server.send("money|1500|20|7|0|0");
			server.send("char|1|Anh|0|12|45|0|80|120|30|50|200|300|20|100|-1");
			Assert.True(NetTests.waitFor(() => Session.gI().nReceive >= n + 3));
			for (int k = 0; k < 12; k++)
			{
				EngineFrame.begin();
				main.Update();
				main.OnGUI();
				Input.endFrame();
			}
			Assert.Same(GameCanvas.game, GameCanvas.currentScreen);
			string drawn = string.Join("\n", EngineFrame.lines);
			// HP 80/120 and MP 30/50 cut the 60 px bars to 40 and 36 px.
			Assert.Contains("image interface/hp_bar_1 src 0 0 40 5", drawn);
			Assert.Contains("image interface/hp_bar_1 src 0 5 36 5", drawn);
			Assert.Contains("text \"80\"", drawn);
			Assert.Contains("text \"30\"", drawn);
			Assert.Contains("text \"Lv.12\"", drawn);
			Assert.Contains("text \"1500\"", drawn);
			Assert.True(NetTests.waitFor(() => output.ToString().Contains("server: client connected")));
		}
		finally
		{
			Session.gI().close();
			server.stop();
		}
	}
}
