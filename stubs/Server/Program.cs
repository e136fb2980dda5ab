// Stand-in for the game's servers: starts the HTTP api/cdn file server and the TCP game server on 127.0.0.1 until Ctrl+C.
// Options: --http-port N (18080), --tcp-port N (18081), --root DIR (stubs/Server/files); port 0 takes a free port.
using System;
using System.IO;
using System.Threading;

public static class Program
{
	public static int Main(string[] args)
	{
		int httpPort = 18080, tcpPort = 18081;
		string root = null;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
				case "--http-port": httpPort = int.Parse(args[i + 1]); break;
				case "--tcp-port": tcpPort = int.Parse(args[i + 1]); break;
				case "--root": root = args[i + 1]; break;
				default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
			}
		}
		root = root ?? FindFiles(Directory.GetCurrentDirectory()) ?? FindFiles(AppContext.BaseDirectory);
		if (root == null || !Directory.Exists(root))
		{
			Console.Error.WriteLine("no answer folder; give --root DIR");
			return 2;
		}
		var http = new HttpFileServer(root, httpPort);
		var tcp = new TcpGameServer(tcpPort);
		http.Start();
		tcp.Start();
		Console.WriteLine("http on 127.0.0.1:" + http.Port + " from " + Path.GetFullPath(root) + ", tcp on 127.0.0.1:" + tcp.Port);
		var quit = new ManualResetEvent(false);
		Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
		quit.WaitOne();
		tcp.Stop();
		http.Stop();
		return 0;
	}

	// The answer files ship in stubs/Server/files of the repo, found upwards from the given folder.
	private static string FindFiles(string dir)
	{
		for (var d = new DirectoryInfo(dir); d != null; d = d.Parent)
		{
			string f = Path.Combine(d.FullName, "stubs", "Server", "files");
			if (Directory.Exists(f)) return f;
		}
		return null;
	}
}
