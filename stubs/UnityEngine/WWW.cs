// Stand-in for UnityEngine.WWW and WWWForm: real HTTP through HttpClient (GET, or POST with a body and
// headers); file:// URLs read the file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient s_client = new HttpClient();
		static readonly List<Task> s_pending = new List<Task>();
		byte[] m_bytes = new byte[0];
		volatile bool m_done;

		public WWW(string url) : this(url, null, null) { }
		public WWW(string url, byte[] postData) : this(url, postData, null) { }
		public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			this.url = url;
			Task t = Fetch(postData, headers ?? new Dictionary<string, string>());
			lock (s_pending) s_pending.Add(t);
		}

		async Task Fetch(byte[] postData, Dictionary<string, string> headers)
		{
			try
			{
				if (url.StartsWith("file://")) { m_bytes = File.ReadAllBytes(url.Substring(7)); return; }
				HttpRequestMessage req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
				if (postData != null)
				{
					req.Content = new ByteArrayContent(postData);
					req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
				}
				foreach (KeyValuePair<string, string> h in headers)
					if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
					{
						req.Content.Headers.Remove(h.Key);
						req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
					}
				using (HttpResponseMessage res = await s_client.SendAsync(req).ConfigureAwait(false))
				{
					m_bytes = await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					responseHeaders = res.Headers.Concat(res.Content.Headers)
						.ToDictionary(h => h.Key.ToUpperInvariant(), h => string.Join(", ", h.Value));
					responseHeaders["STATUS"] = "HTTP/1.1 " + (int)res.StatusCode + " " + res.ReasonPhrase;
					if (!res.IsSuccessStatusCode) error = (int)res.StatusCode + " " + res.ReasonPhrase;
				}
			}
			catch (Exception ex) { error = ex.Message; }
			finally { m_done = true; }
		}

		/// <summary>Lets requests in flight finish for up to the given real time, so that the frame clock
		/// doesn't run ahead of the network.</summary>
		internal static void WaitPending(TimeSpan limit)
		{
			Task[] tasks;
			lock (s_pending) { s_pending.RemoveAll(t => t.IsCompleted); tasks = s_pending.ToArray(); }
			if (tasks.Length > 0) Task.WaitAll(tasks, limit);
		}

		public string url { get; private set; }
		public bool isDone { get { return m_done; } }
		/// <summary>
		/// Unlike Unity, which reports partial progress during a download, this stub only ever
		/// reports 0 before completion and 1 after.
		/// </summary>
		public float progress { get { return m_done ? 1f : 0f; } }
		public string error { get; private set; }
		public byte[] bytes { get { return m_done ? m_bytes : new byte[0]; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public Dictionary<string, string> responseHeaders { get; private set; } = new Dictionary<string, string>();
		/// <summary>
		/// This stub does nothing, whereas Unity's Dispose aborts a request still in flight and
		/// frees its data.
		/// </summary>
		public void Dispose() { }
	}

	public class WWWForm
	{
		readonly MemoryStream m_data = new MemoryStream();

		public void AddField(string fieldName, string value)
		{
			byte[] b = Encoding.UTF8.GetBytes((m_data.Length > 0 ? "&" : "") + Uri.EscapeDataString(fieldName) + "=" + Uri.EscapeDataString(value));
			m_data.Write(b, 0, b.Length);
		}
		public Dictionary<string, string> headers
		{
			get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
		}
		public byte[] data { get { return m_data.ToArray(); } }
	}
}
