// Stand-in for Unity's WWW: a real HTTP GET (System.Net.Http). A coroutine that yields it waits, as for a
// nested IEnumerator, until the request is done.
using System;
using System.Collections;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IEnumerator
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		readonly Task task;
		string body = "", err;

		public WWW(string url)
		{
			this.url = url;
			task = Get(url);
		}

		async Task Get(string u)
		{
			try
			{
				using (var resp = await http.GetAsync(u).ConfigureAwait(false))
				{
					string s = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
					if (resp.IsSuccessStatusCode) body = s;
					else err = (int)resp.StatusCode + " " + resp.ReasonPhrase;
				}
			}
			catch (Exception e) { err = e.InnerException != null ? e.InnerException.Message : e.Message; }
		}

		public string url { get; private set; }
		public bool isDone { get { return task.IsCompleted; } }
		// null while loading or when it worked.
		public string error { get { return isDone ? err : null; } }
		public string text { get { return isDone ? body : ""; } }

		object IEnumerator.Current { get { return null; } }
		bool IEnumerator.MoveNext() { return !isDone; }
		void IEnumerator.Reset() { }
	}
}
