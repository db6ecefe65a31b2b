// Stand-in for the game's server (not the real one). Settings: GAME_SERVER_PORT (8080) and
// GAME_SERVER_SEED (1), the seed of its deals. Lines typed on its console are what an operator
// does; "help" lists them.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static void Main()
        {
            int port = int.Parse(Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? "8080");
            int seed = int.Parse(Environment.GetEnvironmentVariable("GAME_SERVER_SEED") ?? "1");
            Server server = new Server(seed);
            server.Start(port);
            Console.WriteLine("game server stand-in on http://127.0.0.1:" + port + "/ (type help)");
            string baris;
            while ((baris = Console.ReadLine()) != null)
            {
                Console.WriteLine(server.Perintah(baris));
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
