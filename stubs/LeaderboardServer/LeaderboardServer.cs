// Stand-in of the game's leaderboard server, which these machines lack: a small HTTP service on a free
// loopback port. POST /add with the form fields name, email and score keeps a score; GET /list answers
// the ten highest, highest first, one "name score" a line.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

public class LeaderboardServer {
	public readonly string Address;
	readonly HttpListener listener = new HttpListener();
	readonly List<(string name, int score)> scores = new List<(string name, int score)>();

	public LeaderboardServer() {
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		Address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();
		listener.Prefixes.Add(Address);
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	void Serve() {
		while (true) {
			HttpListenerContext context = listener.GetContext();
			string reply = "";
			if (context.Request.Url.AbsolutePath == "/add") {
				NameValueCollection form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
				scores.Add((form["name"], int.Parse(form["score"])));
			}
			else reply = string.Join("\n", scores.OrderByDescending(s => s.score).Take(10).Select(s => s.name + " " + s.score));
			byte[] body = Encoding.UTF8.GetBytes(reply);
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}
}
