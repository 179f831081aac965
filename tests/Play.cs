using System.IO;
using UnityEngine;
using Xunit;

// Runs the client as the host does, mostly without a server: Main with the engine stand-in, server
// messages handed straight to the message handler, input through the engine's Input.
public static class Play
{
	public static Main main;

	public static int w, h;

	/// <summary>Starts the client on a touch phone (or a PC) and shows the game with a character.</summary>
	public static void start(bool pc, int width, int height)
	{
		start(pc, width, height, null);
	}

	/// <summary>
	/// With a server (the stand-in), the client connects to it and the start messages come over the
	/// connection; the first frame reads them.
	/// </summary>
	public static void start(bool pc, int width, int height, ServerStandIn server)
	{
		Application.platform = pc ? RuntimePlatform.WindowsPlayer : RuntimePlatform.Android;
		Screen.width = w = width;
		Screen.height = h = height;
		Input.reset();
		PlayerPrefs.SetInt("port", server == null ? 1 : server.port);
		GameScreen.player = null;
		GameScreen.objFocus = null;
		GameScreen.vecplayers = new mVector();
		GameCanvas.currentScreen = null;
		PaintInfoGameScreen.monPaintHp = null;
		PaintInfoGameScreen.luckyJar = null;
		PaintInfoGameScreen.phuban_Info = null;
		PaintInfoGameScreen.setShowInfo(true);
		PaintInfoGameScreen.isChangeTabSkill = false;
		Skill_Info.vec_Active_Skill = new mVector();
		string[] hello = { "map|0|3|1200|600|0", "money|1500|20|7|0|0", "char|1|Anh|0|12|45|0|80|120|30|50|200|300|20|100|-1" };
		int n = Session.gI().nReceive;
		main = new Main();
		main.Start();
		for (int k = 0; k < hello.Length; k++)
		{
			if (server == null)
			{
				send(hello[k]);
			}
			else
			{
				server.send(hello[k]);
			}
		}
		Assert.True(server == null || NetTests.waitFor(() => Session.gI().nReceive >= n + hello.Length));
	}

	public static void send(string message)
	{
		MessageHandler.gI().onMessage(message);
	}

	/// <summary>Runs one frame and returns what it drew, one line each.</summary>
	public static string frame()
	{
		EngineFrame.begin();
		main.Update();
		main.OnGUI();
		Input.endFrame();
		return string.Join("\n", EngineFrame.lines);
	}

	public static string frames(int n)
	{
		string s = "";
		for (int i = 0; i < n; i++)
		{
			s = frame();
		}
		return s;
	}

	/// <summary>Pointer i goes down (or moves, or goes up) at screen x y for one frame.</summary>
	public static string pointer(int i, int x, int y, TouchPhase phase)
	{
		if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			Input.setMouse(x, h - y, phase != TouchPhase.Ended);
		}
		else
		{
			Input.setTouch(i, x, h - y, phase);
		}
		return frame();
	}

	public static string tap(int x, int y)
	{
		pointer(0, x, y, TouchPhase.Began);
		return pointer(0, x, y, TouchPhase.Ended);
	}

	public static string key(KeyCode k)
	{
		Input.pressKey(k);
		frame();
		Input.releaseKey(k);
		return frame();
	}

	/// <summary>Runs job with the client connected to the server stand-in, which prints into output.</summary>
	public static void run(System.Action<StringWriter> job)
	{
		StringWriter output = new StringWriter();
		ServerStandIn server = NetTests.connect(output);
		try
		{
			job(output);
		}
		finally
		{
			Session.gI().close();
			server.stop();
		}
	}

	/// <summary>Waits until the server stand-in has printed that it got line.</summary>
	public static void got(StringWriter output, string line)
	{
		Assert.True(NetTests.waitFor(() => output.ToString().Contains("server got: " + line)), output.ToString());
	}

	/// <summary>How many times part stands in s.</summary>
	public static int count(string s, string part)
	{
		return s.Split(part).Length - 1;
	}
}
