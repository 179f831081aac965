// Stand-in for the game server (not the server): it listens on this machine, prints every request
// line the client sends and sends the client each line it is handed. It holds no game logic and
// makes up no answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class ServerStandIn
{
	public int port;

	TextWriter output;
	TcpListener listener;
	StreamWriter client;
	List<string> pending = new List<string>();

	/// <summary>Port 0 picks a free port (read <c>port</c> after <c>start()</c>).</summary>
	public ServerStandIn(int port, TextWriter output)
	{
		this.port = port;
		this.output = output;
	}

	public void start()
	{
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		port = ((IPEndPoint)listener.LocalEndpoint).Port;
		Thread t = new Thread(accept);
		t.IsBackground = true;
		t.Start();
	}

	void accept()
	{
		try
		{
			while (true)
			{
				TcpClient c = listener.AcceptTcpClient();
				NetworkStream s = c.GetStream();
				StreamWriter w = new StreamWriter(s, new UTF8Encoding(false));
				w.NewLine = "\n";
				w.AutoFlush = true;
				print("server: client connected");
				lock (this)
				{
					client = w;
					foreach (string line in pending)
					{
						w.WriteLine(line);
					}
					pending.Clear();
				}
				Thread r = new Thread(read);
				r.IsBackground = true;
				r.Start(new StreamReader(s, new UTF8Encoding(false)));
			}
		}
		catch (Exception)
		{
			// Stopped.
		}
	}

	void read(object o)
	{
		StreamReader r = (StreamReader)o;
		try
		{
			string line;
			while ((line = r.ReadLine()) != null)
			{
				print("server got: " + line);
			}
		}
		catch (Exception)
		{
		}
		print("server: client left");
	}

	/// <summary>Sends the client one message line (kept until a client connects).</summary>
	public void send(string line)
	{
		lock (this)
		{
			if (client == null)
			{
				pending.Add(line);
				return;
			}
			try
			{
				client.WriteLine(line);
			}
			catch (IOException)
			{
				client = null;
				pending.Add(line);
			}
		}
	}

	public void stop()
	{
		listener.Stop();
		lock (this)
		{
			if (client != null)
			{
				client.BaseStream.Close();
			}
			client = null;
		}
	}

	void print(string s)
	{
		lock (output)
		{
			output.WriteLine(s);
			output.Flush();
		}
	}
}
