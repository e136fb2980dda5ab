// Stand-in for the game's TCP game server: on 127.0.0.1, answers each frame (uint 0, uint id, short length, body) by sending it back.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public class TcpGameServer
{
	private readonly TcpListener m_listener;
	private readonly List<Socket> m_clients = new List<Socket>();

	public TcpGameServer(int port)
	{
		m_listener = new TcpListener(IPAddress.Loopback, port);
	}

	public int Port { get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; } }

	public void Start()
	{
		m_listener.Start();
		new Thread(Accept) { IsBackground = true }.Start();
	}

	public void Stop()
	{
		m_listener.Stop();
		lock (m_clients)
			m_clients.ForEach(c => c.Close());
	}

	private void Accept()
	{
		try
		{
			while (true)
			{
				Socket client = m_listener.AcceptSocket();
				lock (m_clients)
					m_clients.Add(client);
				new Thread(() => Echo(client)) { IsBackground = true }.Start();
			}
		}
		catch (SocketException) { }
		catch (ObjectDisposedException) { }
	}

	private static void Echo(Socket client)
	{
		using (client)
		using (NetworkStream stream = new NetworkStream(client))
		{
			byte[] head = new byte[10];
			try
			{
				while (stream.ReadAtLeast(head, 10, false) == 10)
				{
					byte[] frame = new byte[10 + (head[8] << 8 | head[9])];
					head.CopyTo(frame, 0);
					stream.ReadExactly(frame, 10, frame.Length - 10);
					stream.Write(frame);
				}
			}
			catch (Exception) { }
		}
	}
}
