// Stand-in for what a Unity coroutine yields: WaitForSeconds (scaled time), WaitForEndOfFrame and WWW.
// WWW does a real HTTP GET; the environment setting WWW_SERVER (say http://127.0.0.1:8000) sends every
// request to that server on this machine instead, keeping the path.
using System;
using System.Net.Http;

namespace UnityEngine
{
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame
	{
	}

	/// <summary>The request is done when the constructor returns; a coroutine that yields it goes on next frame.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

		public string url { get; }
		public string error { get; }

		public WWW(string url)
		{
			this.url = url;
			string server = Environment.GetEnvironmentVariable("WWW_SERVER");
			try
			{
				Uri target = string.IsNullOrEmpty(server) ? new Uri(url) : new Uri(new Uri(server), new Uri(url).PathAndQuery);
				using (HttpResponseMessage response = client.GetAsync(target).GetAwaiter().GetResult())
					if (!response.IsSuccessStatusCode)
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}
	}
}
