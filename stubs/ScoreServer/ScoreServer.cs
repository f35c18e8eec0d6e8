// Stand-in for the game's web server (hosts scores.example and frogstudio.example).
// The real server cannot be had here. This answers the paths the game calls, in the formats
// the game's code parses. The phone reaches it through http_proxy=http://127.0.0.1:<port>,
// so RawUrl holds the original URL with its host; only the path is looked at.
//   ip.php        the country from the setting SCORESERVER_COUNTRY (default "Vietnam")
//   sendscore.php keeps the score under its type, answers the kept list of that type
//   getscore.php  the kept scores of a type, best first, name^score^details joined by ~
//   checkmk.php   licence switch: always refuses (never "0")
//   tapthefrog.php SMS syntax~number from SCORESERVER_SMS (default "TAPFROG~8077"); it sells nothing
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace ScoreServer
{
    public class Server : IDisposable
    {
        public string Country = Environment.GetEnvironmentVariable("SCORESERVER_COUNTRY") ?? "Vietnam";
        public string Sms = Environment.GetEnvironmentVariable("SCORESERVER_SMS") ?? "TAPFROG~8077";
        public readonly Dictionary<string, List<string[]>> Scores = new Dictionary<string, List<string[]>>();
        public readonly List<string> Asked = new List<string>();
        private readonly HttpListener listener = new HttpListener();

        public static Server Start(int port)
        {
            Server s = new Server();
            s.listener.Prefixes.Add("http://+:" + port + "/");
            s.listener.Start();
            new Thread(s.Run) { IsBackground = true }.Start();
            return s;
        }

        public static void Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SCORESERVER_PORT") ?? "8765");
            Start(port);
            Console.WriteLine("ScoreServer (stand-in) on port " + port + "; phone: http_proxy=http://127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }

        private void Run()
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                try { c = listener.GetContext(); } catch { return; }
                string body = "";
                try { body = Answer(c.Request.RawUrl); }
                catch { c.Response.StatusCode = 500; }
                byte[] b = Encoding.UTF8.GetBytes(body);
                c.Response.ContentType = "text/plain; charset=utf-8";
                c.Response.OutputStream.Write(b, 0, b.Length);
                c.Response.Close();
            }
        }

        public string Answer(string rawUrl)
        {
            Uri u = new Uri(new Uri("http://localhost/"), rawUrl);
            var q = HttpUtility.ParseQueryString(u.Query);
            lock (Asked) Asked.Add(u.AbsolutePath);
            Console.WriteLine(u.Host + u.PathAndQuery);
            switch (u.AbsolutePath)
            {
                case "/api/tapthefrog2/ip.php":
                    // The game reads the rest of the line starting 27 after the start of the key.
                    return "geoplugin_countryName    : " + Country + "\n";
                case "/api/tapthefrog2/sendscore.php":
                    lock (Scores)
                    {
                        if (!Scores.ContainsKey(q["type"])) Scores[q["type"]] = new List<string[]>();
                        Scores[q["type"]].Add(new[] { q["user"], int.Parse(q["score"]).ToString(), q["location"] + " " + q["device"] });
                    }
                    return List(q["type"]);
                case "/api/tapthefrog2/getscore.php":
                    return List(q["type"]);
                case "/api/tapthefrog2/checkmk.php":
                    return "1";
                case "/baokim/windowsphone/tapthefrog.php":
                    return Sms;
            }
            throw new ArgumentException("unknown path " + u.AbsolutePath);
        }

        private string List(string type)
        {
            lock (Scores)
            {
                if (type == null || !Scores.ContainsKey(type)) return "";
                return string.Join("~", Scores[type].OrderByDescending(r => int.Parse(r[1])).Select(r => string.Join("^", r)));
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
