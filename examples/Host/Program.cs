// The engine's part, done by hand: starts the server stand-in, makes Main, calls Start(), then reads
// lines from standard input and runs frames (Update, OnGUI). See the README for the lines.
using System;
using System.Threading;
using UnityEngine;

public static class Program
{
	static global::Main main;
	static ServerStandIn server;

	public static int Main(string[] args)
	{
		// Without --touch or --pc the platform stays Android, and the screen size is changed only
		// by those two options.
		Application.platform = RuntimePlatform.Android;
		for (int i = 0; i < args.Length; i++)
		{
			// Both numbers must follow, as in "--pc 800 480"; a short option falls to the usage
			// line and exit code 2, while a non-number makes int.Parse throw out of Main.
			if ((args[i] == "--touch" || args[i] == "--pc") && i + 2 < args.Length)
			{
				Application.platform = args[i] == "--pc" ? RuntimePlatform.WindowsPlayer : RuntimePlatform.Android;
				Screen.width = int.Parse(args[i + 1]);
				Screen.height = int.Parse(args[i + 2]);
				i += 2;
			}
			else if (args[i] == "--lang" && i + 1 < args.Length)
			{
				// Settings go to PlayerPrefs because Main.Start and the port lookup below read
				// them from there, so every option is parsed before either runs.
				PlayerPrefs.SetString("lang", args[++i]);
			}
			else if (args[i] == "--gamepad")
			{
				PlayerPrefs.SetInt("gamepad", 1);
			}
			else if (args[i] == "--port" && i + 1 < args.Length)
			{
				PlayerPrefs.SetInt("port", int.Parse(args[++i]));
			}
			else
			{
				Console.Error.WriteLine("usage: Host [--touch W H | --pc W H] [--lang vi|en] [--gamepad] [--port N]");
				return 2;
			}
		}
		server = new ServerStandIn(PlayerPrefs.GetInt("port", 19129), Console.Out);
		// The server listens before Main.Start, since Start ends by connecting the session.
		server.start();
		main = new global::Main();
		main.Start();
		string line;
		// Reads until end of input or a quit line; a failing line is reported and the next one
		// still runs.
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#"))
			{
				continue;
			}
			if (line == "quit")
			{
				break;
			}
			try
			{
				run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("host: " + line + ": " + e);
			}
		}
		Session.gI().close();
		server.stop();
		return 0;
	}

	static void run(string line)
	{
		string[] w = line.Split(' ');
		switch (w[0])
		{
			// down, move and up take finger, x and y, for example "down 0 35 280", and each runs
			// one frame.
			case "down":
			case "move":
			case "up":
				pointer(int.Parse(w[1]), int.Parse(w[2]), int.Parse(w[3]), w[0]);
				frame();
				break;
			// A tap is always finger 0 and costs two frames, so the press and the release land in
			// separate frames.
			case "tap":
				pointer(0, int.Parse(w[1]), int.Parse(w[2]), "down");
				frame();
				pointer(0, int.Parse(w[1]), int.Parse(w[2]), "up");
				frame();
				break;
			case "key":
				// GetKeyDown sees the key only in the first of the two frames, since endFrame
				// clears it.
				Input.pressKey(key(w[1]));
				frame();
				Input.releaseKey(key(w[1]));
				frame();
				break;
			case "hold":
				Input.pressKey(key(w[1]));
				frame();
				break;
			case "release":
				Input.releaseKey(key(w[1]));
				frame();
				break;
			case "type":
				// Substring(5) keeps everything after "type ", inner spaces included; a bare
				// "type" throws and is reported by the loop.
				Input.inputString = line.Substring(5);
				frame();
				break;
			case "frames":
				for (int n = int.Parse(w[1]); n > 0; n--)
				{
					frame();
				}
				break;
			case "print":
				// Locked so the frame's lines and the end marker are written as one block.
				lock (Console.Out)
				{
					foreach (string s in EngineFrame.lines)
					{
						Console.WriteLine(s);
					}
					Console.WriteLine("-- end of frame");
				}
				break;
			case "server":
				int before = Session.gI().nReceive;
				// Substring(7) drops "server "; the wait below lasts at most 200 × 5 ms, one
				// second, and ends early once nReceive moves.
				server.send(line.Substring(7));
				// Give the network a moment, so the next frame sees the message.
				for (int t = 0; t < 200 && Session.gI().nReceive == before; t++)
				{
					Thread.Sleep(5);
				}
				break;
			default:
				Console.WriteLine("host: unknown line: " + line);
				break;
		}
	}

	static void frame()
	{
		EngineFrame.begin();
		try
		{
			main.Update();
			main.OnGUI();
		}
		finally
		{
			// In finally, so edges, typed text and ended touches clear even when Update or OnGUI
			// throws.
			Input.endFrame();
		}
	}

	/// <summary>Host lines give screen coordinates (origin top-left); the engine's origin is bottom-left.</summary>
	static void pointer(int i, int x, int y, string what)
	{
		// For example, at height 320 a host y of 40 becomes 280.
		int ey = Screen.height - y;
		if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			// The mouse ignores the finger number; it stays pressed for down and move and lets go
			// on up.
			Input.setMouse(x, ey, what != "up");
		}
		else
		{
			Input.setTouch(i, x, ey, what == "down" ? TouchPhase.Began : what == "move" ? TouchPhase.Moved : TouchPhase.Ended);
		}
	}

	static KeyCode key(string name)
	{
		switch (name)
		{
			case "fire": return KeyCode.Space;
			case "enter": return KeyCode.Return;
			case "up": return KeyCode.UpArrow;
			case "down": return KeyCode.DownArrow;
			case "left": return KeyCode.LeftArrow;
			case "right": return KeyCode.RightArrow;
			case "left-soft": return KeyCode.F1;
			case "right-soft": return KeyCode.F2;
			case "back": return KeyCode.Escape;
			case "star": return KeyCode.Asterisk;
			case "hash": return KeyCode.Hash;
			case "q": return KeyCode.Q;
		}
		// A single digit maps onto the Alpha keys, "7" giving Alpha0 + 7; any other name throws,
		// which the input loop reports.
		if (name.Length == 1 && name[0] >= '0' && name[0] <= '9')
		{
			return KeyCode.Alpha0 + (name[0] - '0');
		}
		throw new ArgumentException("unknown key " + name);
	}
}
