// Stand-in for the BestHTTP library: HTTPRequest/HTTPResponse over System.Net.Http on background tasks, callbacks run on the frame loop.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
	/// <summary>
	/// Only three verbs exist here; BestHTTP's own enum also has verbs such as Put and Delete.
	/// </summary>
	public enum HTTPMethods { Get, Head, Post }

	public enum HTTPRequestStates { Initial, Queued, Processing, Finished, Error, Aborted, ConnectionTimedOut, TimedOut }

	public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

	public delegate void OnDownloadProgressDelegate(HTTPRequest originalRequest, int downloaded, int downloadLength);

	public sealed class HTTPRequest
	{
		static readonly ConcurrentDictionary<TimeSpan, HttpClient> s_clients = new ConcurrentDictionary<TimeSpan, HttpClient>();

		readonly Uri m_uri;
		readonly HTTPMethods m_method;
		readonly OnRequestFinishedDelegate m_callback;
		public OnDownloadProgressDelegate OnProgress { get; set; }
		public HTTPRequestStates State { get; private set; }
		public Exception Exception { get; private set; }
		public TimeSpan ConnectTimeout { get; set; } = TimeSpan.FromSeconds(20);
		public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(60);
		public bool UseStreaming { get; set; }
		public int StreamFragmentSize { get; set; } = 4096;
		// No response cache is kept here, so every request goes to the server whatever this says.
		public bool DisableCache { get; set; }

		readonly Dictionary<string, string> m_headers = new Dictionary<string, string>();
		List<KeyValuePair<string, string>> m_fields;
		int m_sendCount, m_progressQueued, m_downloaded, m_length;

		public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback) : this(uri, HTTPMethods.Get, callback) { }

		public HTTPRequest(Uri uri, HTTPMethods methodType, OnRequestFinishedDelegate callback)
		{
			m_uri = uri;
			m_method = methodType;
			m_callback = callback;
		}

		public void AddField(string fieldName, string value)
		{
			if (m_fields == null) m_fields = new List<KeyValuePair<string, string>>();
			m_fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public void SetRangeHeader(int firstBytePos) { m_headers["Range"] = "bytes=" + firstBytePos + "-"; }

		public HTTPRequest Send()
		{
			State = HTTPRequestStates.Queued;
			Exception = null;
			int send = ++m_sendCount;
			HTTPUpdateDelegator delegator = HTTPUpdateDelegator.Get();
			Task.Run(() => Process(send, delegator));
			return this;
		}

		async Task Process(int send, HTTPUpdateDelegator delegator)
		{
			HTTPResponse resp = null;
			using (var cts = new CancellationTokenSource(Timeout))
			{
				try
				{
					var msg = new HttpRequestMessage(new HttpMethod(m_method.ToString().ToUpperInvariant()), m_uri);
					foreach (var h in m_headers) msg.Headers.TryAddWithoutValidation(h.Key, h.Value);
					if (m_fields != null) msg.Content = new FormUrlEncodedContent(m_fields);
					// Cookies are switched off in this handler, so none are stored or sent back;
					// BestHTTP keeps and sends cookies by default.
					HttpClient client = s_clients.GetOrAdd(ConnectTimeout, t => new HttpClient(new SocketsHttpHandler { ConnectTimeout = t, UseProxy = false, UseCookies = false }) { Timeout = System.Threading.Timeout.InfiniteTimeSpan });
					HttpResponseMessage r = await client.SendAsync(msg, HttpCompletionOption.ResponseHeadersRead, cts.Token);
					resp = new HTTPResponse(r);
					m_downloaded = 0;
					m_length = (int)(r.Content.Headers.ContentLength ?? 0);
					var body = UseStreaming ? null : new MemoryStream();
					Stream s = await r.Content.ReadAsStreamAsync(cts.Token);
					var buf = new byte[Math.Max(1, StreamFragmentSize)];
					while (true)
					{
						int n = 0, k;
						while (n < buf.Length && (k = await s.ReadAsync(buf, n, buf.Length - n, cts.Token)) > 0) n += k;
						if (n == 0) break;
						if (body != null) body.Write(buf, 0, n);
						else lock (resp.m_fragments) resp.m_fragments.Add(buf.AsSpan(0, n).ToArray());
						Interlocked.Add(ref m_downloaded, n);
						if (Interlocked.Exchange(ref m_progressQueued, 1) == 0) delegator.Post(() => Deliver(send, HTTPRequestStates.Processing, resp));
						if (n < buf.Length) break;
					}
					if (body != null) resp.Data = body.ToArray();
					delegator.Post(() => Deliver(send, HTTPRequestStates.Finished, resp));
				}
				catch (Exception e)
				{
					HTTPRequestStates st = cts.IsCancellationRequested ? HTTPRequestStates.TimedOut
						: e is TaskCanceledException || e.InnerException is TimeoutException ? HTTPRequestStates.ConnectionTimedOut : HTTPRequestStates.Error;
					delegator.Post(() => { Exception = e; Deliver(send, st, null); });
				}
			}
		}

		void Deliver(int send, HTTPRequestStates state, HTTPResponse resp)
		{
			if (send != m_sendCount) return;
			if (state == HTTPRequestStates.Processing)
			{
				m_progressQueued = 0;
				if (OnProgress != null) OnProgress(this, m_downloaded, m_length);
				if (!UseStreaming) return;
			}
			else if (resp != null) resp.IsStreamingFinished = UseStreaming;
			State = state;
			if (m_callback != null) m_callback(this, resp);
		}
	}

	public sealed class HTTPResponse
	{
		internal readonly List<byte[]> m_fragments = new List<byte[]>();

		public int StatusCode { get; private set; }
		public Dictionary<string, List<string>> Headers { get; private set; }
		internal byte[] Data;
		public string DataAsText { get { return Data == null ? "" : Encoding.UTF8.GetString(Data); } }
		public bool IsStreamingFinished { get; internal set; }

		internal HTTPResponse(HttpResponseMessage r)
		{
			StatusCode = (int)r.StatusCode;
			Headers = new Dictionary<string, List<string>>();
			foreach (var h in r.Headers) Headers[h.Key.ToLowerInvariant()] = new List<string>(h.Value);
			foreach (var h in r.Content.Headers) Headers[h.Key.ToLowerInvariant()] = new List<string>(h.Value);
		}

		// Takes the fragments received since the last call.
		public List<byte[]> GetStreamedFragments()
		{
			lock (m_fragments)
			{
				if (m_fragments.Count == 0) return null;
				var list = new List<byte[]>(m_fragments);
				m_fragments.Clear();
				return list;
			}
		}
	}

	// Kept alive across scene loads on a hidden object; its Update hands the finished work of the background tasks to the frame loop.
	public sealed class HTTPUpdateDelegator : MonoBehaviour
	{
		static HTTPUpdateDelegator s_instance;
		readonly ConcurrentQueue<Action> m_queue = new ConcurrentQueue<Action>();

		internal static HTTPUpdateDelegator Get()
		{
			if (s_instance == null)
			{
				var go = new GameObject("HTTP Update Delegator");
				go.hideFlags = HideFlags.HideAndDontSave;
				DontDestroyOnLoad(go);
				s_instance = go.AddComponent<HTTPUpdateDelegator>();
			}
			return s_instance;
		}

		internal void Post(Action a) { m_queue.Enqueue(a); }

		void Update()
		{
			Action a;
			while (m_queue.TryDequeue(out a)) a();
		}
	}
}
