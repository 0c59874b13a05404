// Stand-in for the game's two web services: the crypt service's encryption, which answers an
// encoding computed from its string, and the ranking servlet's submit (type=1), which stores the
// record and prints it. The game reaches it as a proxy (http_proxy), so the code's URLs stay as
// they are. Only what the game calls.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;

public static class RankingServer
{
	public sealed record Record(string IdGame, string Device, string UserName, string Mark);

	static readonly List<Record> records = new List<Record>();

	public static Record[] Records { get { lock (records) return records.ToArray(); } }

	// The crypt service's stand-in: the string's UTF-8 bytes in hexadecimal.
	public static string Encode(string text) { return Convert.ToHexString(Encoding.UTF8.GetBytes(text)); }

	public static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
		Start(port);
		Console.WriteLine("ranking server: listening on port " + port);
		Thread.Sleep(Timeout.Infinite);
	}

	public static HttpListener Start(int port)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://*:" + port + "/");
		listener.Start();
		new Thread(() => Serve(listener)) { IsBackground = true }.Start();
		return listener;
	}

	static void Serve(HttpListener listener)
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try { context = listener.GetContext(); }
			catch (HttpListenerException) { return; }
			catch (ObjectDisposedException) { return; }
			string answer = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString);
			context.Response.StatusCode = answer == null ? 404 : 200;
			byte[] body = Encoding.UTF8.GetBytes(answer ?? "not found");
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}

	static string Answer(string path, System.Collections.Specialized.NameValueCollection query)
	{
		if (path.EndsWith("/ServicesCrypt/resources/generic/encryption") && query["string"] != null)
			return Encode(query["string"]);
		if (path.EndsWith("/RankingOfflineEnglish/RankingServlet") && query["type"] == "1")
		{
			Record record = new Record(query["idgame"], query["madevice"], query["username"], query["mark"]);
			lock (records) records.Add(record);
			Console.WriteLine("ranking server: stored " + record);
			return "1";
		}
		return null;
	}
}
