// Stand-in for the Unity engine's coroutine yield types (Coroutine, WaitForSeconds,
// WaitForFixedUpdate, CustomYieldInstruction) and WWW (real HTTP, or file:// reads), written from the game's call sites.
using System;
using System.Collections;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WaitForSeconds
	{
		internal float m_Seconds;
		public WaitForSeconds(float _seconds) { m_Seconds = _seconds; }
	}

	public sealed class WaitForFixedUpdate { }

	// a running coroutine; yielding it waits for its end
	public sealed class Coroutine
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Routine;
		internal System.Collections.Generic.Stack<IEnumerator> m_Stack = new System.Collections.Generic.Stack<IEnumerator>();
		internal object m_Wait;
		internal double m_WaitUntil;
		internal int m_ResumeFrame;
		internal bool m_Done;
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}

	public class WWW : CustomYieldInstruction
	{
		static readonly HttpClient s_Client = new HttpClient();

		string m_Url;
		volatile bool m_Done;
		string m_Error;
		byte[] m_Bytes = new byte[0];

		public WWW(string _url)
		{
			m_Url = _url;
			Task.Run(async () =>
			{
				try
				{
					if (_url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
						m_Bytes = System.IO.File.ReadAllBytes(new Uri(_url).LocalPath);
					else
					{
						using (HttpResponseMessage res = await s_Client.GetAsync(_url))
						{
							m_Bytes = await res.Content.ReadAsByteArrayAsync();
							if (!res.IsSuccessStatusCode)
								m_Error = (int)res.StatusCode + " " + res.ReasonPhrase;
						}
					}
				}
				catch (Exception e)
				{
					m_Error = e.InnerException != null ? e.InnerException.Message : e.Message;
				}
				m_Done = true;
			});
		}

		public bool isDone { get { return m_Done; } }
		public string error { get { return m_Done ? m_Error : null; } }
		public string text
		{
			get
			{
				// Before the download has finished, this stub gives an empty string, where Unity
				// throws because the WWW is not ready yet.
				if (!m_Done)
					return "";
				string s = System.Text.Encoding.UTF8.GetString(m_Bytes);
				return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
			}
		}
		public override bool keepWaiting { get { return !m_Done; } }

		public static string EscapeURL(string _s) { return System.Net.WebUtility.UrlEncode(_s); }
	}
}
