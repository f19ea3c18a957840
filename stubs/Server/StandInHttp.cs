// The stand-in for the game's CSV patch server: serves src/Data/CSV over HTTP.
// The client asks for <base>R<file> or <base>T<file> (CSVGameData.GetServerCSVFilePath), so the one letter before the file name is dropped.
using System;
using System.IO;
using System.Net;
using System.Threading;

public static class StandInHttp
{
	public static void Start(string _ip, int _port, string _folder)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://" + _ip + ":" + _port + "/");
		listener.Start();
		Console.WriteLine("http server on " + _ip + ":" + _port + " for " + _folder);

		Thread thread = new Thread(() =>
		{
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				string name = Path.GetFileName(Uri.UnescapeDataString(context.Request.Url.AbsolutePath));
				string path = name.Length > 1 ? Path.Combine(_folder, name.Substring(1)) : null;
				if (path != null && File.Exists(path))
				{
					byte[] data = File.ReadAllBytes(path);
					context.Response.ContentType = "text/csv; charset=utf-8";
					context.Response.ContentLength64 = data.Length;
					context.Response.OutputStream.Write(data, 0, data.Length);
					Console.WriteLine("http < GET " + context.Request.Url.AbsolutePath);
				}
				else
				{
					context.Response.StatusCode = 404;
					Console.WriteLine("http < GET " + context.Request.Url.AbsolutePath + " (not found)");
				}
				context.Response.Close();
			}
		});
		thread.IsBackground = true;
		thread.Start();
	}
}
