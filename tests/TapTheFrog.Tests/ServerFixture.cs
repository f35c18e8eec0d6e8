using System.Net;
using System.Net.Sockets;

namespace TapTheFrog.Tests
{
    /// <summary>
    /// The game's web server stand-in (stubs/ScoreServer) in this process, reached the way the phone
    /// program reaches it with http_proxy: WebClient's default proxy points at 127.0.0.1:port.
    /// </summary>
    public static class ServerFixture
    {
        /// <summary>Starts the server on a free port; dispose it at the end of the test.</summary>
        public static ScoreServer.Server Start()
        {
            int port = FreePort();
            UseProxy(port);
            return ScoreServer.Server.Start(port);
        }

        /// <summary>No server: every request of the game fails to connect.</summary>
        public static void NoServer()
        {
            UseProxy(FreePort());
        }

        /// <summary>Keeps a score on the server as a game page's send would.</summary>
        public static void Send(ScoreServer.Server server, int type, string user, int score)
        {
            server.Answer("/api/tapthefrog2/sendscore.php?location=Vietnam&device=Nokia-Lumia&user=" + user + "&score=" + score + "&type=" + type + "&level=" + type);
        }

        private static void UseProxy(int port)
        {
#pragma warning disable SYSLIB0014
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
#pragma warning restore SYSLIB0014
        }

        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
