using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class NetTests
{
	// Starts the server stand-in on a free port and connects the client's Session to it.
	internal static ServerStandIn connect(TextWriter output)
	{
		ServerStandIn server = new ServerStandIn(0, TextWriter.Synchronized(output));
		server.start();
		PlayerPrefs.SetString("ip", "127.0.0.1");
		PlayerPrefs.SetInt("port", server.port);
		Session.gI().connect();
		return server;
	}

	internal static bool waitFor(System.Func<bool> done)
	{
		// Polls at most 400 times with 5 ms sleeps, roughly two seconds, then returns one final
		// check.
		for (int i = 0; i < 400 && !done(); i++)
		{
			Thread.Sleep(5);
		}
		return done();
	}

	[Fact]
	public void NoServerDoesNotCrash()
	{
		ServerStandIn server = new ServerStandIn(0, TextWriter.Null);
		server.start();
		int port = server.port;
		// Stopping at once leaves a port with nothing listening, so the connect below must fail.
		server.stop();
		PlayerPrefs.SetInt("port", port);
		Session.gI().connect();
		Assert.False(Session.gI().connected);
		GlobalService.gI().request_infoDie();
		Session.gI().update();
	}
}
