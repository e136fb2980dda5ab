// Stand-in for the game's HTTP api and cdn servers: on 127.0.0.1, answers every request from a folder of plain files.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

// How a request finds its answer (GET, POST and HEAD alike):
// - the URL path names a file under the root; a path ending in "/" or naming a folder names that folder's file "index";
// - a file "<name>@<query>" is preferred when it exists, <query> being the query arguments (and a POST's form fields)
//   sorted by name, as "a=1&b=2"; otherwise the query does not change the answer;
// - "<name>.zip" with no such file but a folder "<name>" answers that folder zipped;
// - in files with no extension or .txt/.json (also inside a zipped folder), the text "{host}" becomes the host:port
//   the request was sent to;
// - no file: 404. HEAD answers the Content-Length only; "Range: bytes=N-" answers 206 with the bytes from N.
public class HttpFileServer
{
	private readonly HttpListener m_listener = new HttpListener();
	private readonly string m_root;

	public HttpFileServer(string root, int port)
	{
		m_root = Path.GetFullPath(root);
		if (port == 0)
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
		}
		Port = port;
		m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
	}

	public int Port { get; private set; }

	public void Start()
	{
		m_listener.Start();
		new Thread(() =>
		{
			while (true)
			{
				HttpListenerContext c;
				try { c = m_listener.GetContext(); }
				catch (Exception) { return; }
				// A request still being answered when Stop closes the listener is dropped.
				ThreadPool.QueueUserWorkItem(_ => { try { Answer(c); } catch (Exception) { } });
			}
		}) { IsBackground = true }.Start();
	}

	public void Stop()
	{
		m_listener.Close();
	}

	private void Answer(HttpListenerContext c)
	{
		HttpListenerRequest req = c.Request;
		HttpListenerResponse resp = c.Response;
		try
		{
			var args = new SortedDictionary<string, string>(StringComparer.Ordinal);
			foreach (string k in req.QueryString.AllKeys) if (k != null) args[k] = req.QueryString[k];
			if (req.HasEntityBody)
			{
				string form = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd();
				foreach (string kv in form.Split('&', StringSplitOptions.RemoveEmptyEntries))
				{
					string[] p = kv.Split('=', 2);
					args[WebUtility.UrlDecode(p[0])] = p.Length > 1 ? WebUtility.UrlDecode(p[1]) : "";
				}
			}
			string query = string.Join("&", args.Select(a => a.Key + "=" + a.Value));
			byte[] body = Find(Uri.UnescapeDataString(req.Url.AbsolutePath), query, req.Url.Authority);
			int status = 200;
			long from = 0;
			string range = req.Headers["Range"];
			if (body == null) status = 404;
			else if (range != null && range.StartsWith("bytes="))
			{
				string[] r = range.Substring(6).Split('-');
				from = long.Parse(r[0]);
				long to = r.Length > 1 && r[1] != "" ? Math.Min(long.Parse(r[1]), body.Length - 1) : body.Length - 1;
				if (from >= body.Length)
				{
					status = 416;
					resp.AddHeader("Content-Range", "bytes */" + body.Length);
					body = new byte[0];
					from = 0;
				}
				else
				{
					status = 206;
					resp.AddHeader("Content-Range", "bytes " + from + "-" + to + "/" + body.Length);
					body = body.Skip((int)from).Take((int)(to - from + 1)).ToArray();
				}
			}
			if (body == null) body = Encoding.UTF8.GetBytes("not found");
			resp.StatusCode = status;
			resp.ContentLength64 = body.Length;
			if (req.HttpMethod != "HEAD") resp.OutputStream.Write(body, 0, body.Length);
			Console.WriteLine("http: " + req.HttpMethod + " " + req.Url.PathAndQuery + (query != "" ? " [" + query + "]" : "") + (range != null ? " " + range : "") + " -> " + status + ", " + body.Length + " bytes");
		}
		catch (Exception e)
		{
			Console.WriteLine("http: " + req.HttpMethod + " " + req.Url.PathAndQuery + " failed: " + e.Message);
			resp.StatusCode = 500;
		}
		resp.Close();
	}

	private byte[] Find(string urlPath, string query, string host)
	{
		string path = Path.GetFullPath(Path.Combine(m_root, urlPath.TrimStart('/')));
		if (!path.StartsWith(m_root, StringComparison.Ordinal)) return null;
		if (urlPath.EndsWith("/") || Directory.Exists(path)) path = Path.Combine(path, "index");
		string file = query != "" && File.Exists(path + "@" + query) ? path + "@" + query : path;
		if (File.Exists(file)) return Read(file, path, host);
		string folder = path.EndsWith(".zip") ? path.Substring(0, path.Length - 4) : null;
		if (folder == null || !Directory.Exists(folder)) return null;
		var ms = new MemoryStream();
		using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
		{
			foreach (string f in Directory.GetFiles(folder, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
			{
				ZipArchiveEntry e = zip.CreateEntry(Path.GetRelativePath(folder, f).Replace('\\', '/'));
				e.LastWriteTime = File.GetLastWriteTime(f);
				using (Stream o = e.Open()) o.Write(Read(f, f, host));
			}
		}
		return ms.ToArray();
	}

	private static byte[] Read(string file, string name, string host)
	{
		byte[] data = File.ReadAllBytes(file);
		string ext = Path.GetExtension(name);
		if (ext == "" || ext == ".txt" || ext == ".json")
			data = Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(data).Replace("{host}", host));
		return data;
	}
}
