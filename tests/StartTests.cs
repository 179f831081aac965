using System.IO;
using UnityEngine;
using Xunit;

// The start: Main connects to the server stand-in, the server hands it the player, and the
// HUD's character panel shows in what the frame drew.
public class StartTests
{
	[Fact]
	public void StartShowsCharacterPanelAfterCharacter()
	{
		ServerStandIn server = new ServerStandIn(0, TextWriter.Null);
		server.start();
		try
		{
			Play.start(false, 480, 320, server);
			// The game shows once a frame has read the messages.
			Assert.Null(GameCanvas.currentScreen);
			string drawn = Play.frames(12);
			Assert.Same(GameCanvas.game, GameCanvas.currentScreen);
			// HP 80/120 and MP 30/50 cut the 60 px bars to 40 and 36 px.
			Assert.Contains("image interface/hp_bar_1 src 0 0 40 5", drawn);
			Assert.Contains("image interface/hp_bar_1 src 0 5 36 5", drawn);
			Assert.Contains("text \"80\"", drawn);
			Assert.Contains("text \"30\"", drawn);
			Assert.Contains("text \"Lv.12\"", drawn);
			Assert.Contains("text \"1500\"", drawn);
		}
		finally
		{
			Session.gI().close();
			server.stop();
		}
	}
}
