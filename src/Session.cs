using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;

/// <summary>
/// The connection to the game server: one text line per message, fields separated by '|', the
/// first field is the message name. A reader thread queues what arrives; update() hands the queue
/// to MessageHandler on the main thread.
/// </summary>
public class Session
{
	static Session instance;

	TcpClient sc;

	StreamReader dis;

	StreamWriter dos;

	mVector receiveMsg = new mVector("Session receiveMsg");

	public bool connected;

	// Lines the reader thread has queued so far (the host waits on it after handing the server a message).
	public int nReceive;

	public static Session gI()
	{
		if (instance == null)
		{
			instance = new Session();
		}
		return instance;
	}

	/// <summary>
	/// Connects to the "ip" and "port" settings. Without a server the client goes on with none.
	/// </summary>
	public void connect()
	{
		close();
		try
		{
			sc = new TcpClient();
			sc.Connect(PlayerPrefs.GetString("ip", "127.0.0.1"), PlayerPrefs.GetInt("port", 19129));
			NetworkStream stream = sc.GetStream();
			dis = new StreamReader(stream, new UTF8Encoding(false));
			dos = new StreamWriter(stream, new UTF8Encoding(false));
			dos.NewLine = "\n";
			dos.AutoFlush = true;
			connected = true;
			Thread reader = new Thread(new ParameterizedThreadStart(run));
			reader.IsBackground = true;
			reader.Start(dis);
		}
		catch (Exception e)
		{
			mSystem.printlnErr("Session connect: " + e.Message);
			close();
		}
	}

	void run(object o)
	{
		StreamReader reader = (StreamReader)o;
		try
		{
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				lock (receiveMsg)
				{
					if (reader != dis)
					{
						break;
					}
					receiveMsg.addElement(line);
					nReceive++;
				}
			}
		}
		catch (Exception)
		{
		}
		if (reader == dis)
		{
			connected = false;
		}
	}

	public void send(string line)
	{
		if (!connected)
		{
			return;
		}
		try
		{
			dos.WriteLine(line);
		}
		catch (Exception e)
		{
			mSystem.printlnErr("Session send: " + e.Message);
			connected = false;
		}
	}

	public void update()
	{
		mVector vec = new mVector("Session update");
		lock (receiveMsg)
		{
			for (int i = 0; i < receiveMsg.size(); i++)
			{
				vec.addElement(receiveMsg.elementAt(i));
			}
			receiveMsg.removeAllElements();
		}
		for (int i = 0; i < vec.size(); i++)
		{
			MessageHandler.gI().onMessage((string)vec.elementAt(i));
		}
	}

	public void close()
	{
		connected = false;
		if (sc != null)
		{
			sc.Close();
		}
		sc = null;
		dos = null;
		lock (receiveMsg)
		{
			dis = null;
			receiveMsg.removeAllElements();
		}
	}
}
