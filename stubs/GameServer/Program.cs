// Stand-in for the game server: the command line start.
using System;
using System.Threading;

namespace RENNOTIA.Stubs
{
    /// <summary>
    /// GameServer [port] [static folder]; else GAMESERVER_PORT (default 8085), GAMESERVER_STATIC (default: the client's
    /// Resources, copied beside the program) and GAMESERVER_DATA (the data file).
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args) {
            string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAMESERVER_PORT");
            var server = new GameServer(Environment.GetEnvironmentVariable("GAMESERVER_DATA"));
            server.StaticFolder = (args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("GAMESERVER_STATIC")) ?? server.StaticFolder;
            server.Start(string.IsNullOrEmpty(port) ? 8085 : int.Parse(port));
            Console.WriteLine("Game server on http://127.0.0.1:" + (string.IsNullOrEmpty(port) ? "8085" : port) + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
