// Stand-in for the game's server: starts the listener on 127.0.0.1 at the port given with
// --port (8787 by default, as the game's settings file says) and runs until stopped.
using System;
using System.Threading;

public static class ServerMain
{
    public static int Main(string[] args)
    {
        int port = 8787;
        for (int i = 0; i < args.Length - 1; i++)
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
        using (GameServer server = new GameServer(port, Console.Out))
        {
            server.Start();
            Console.WriteLine("game server stand-in listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
        return 0;
    }
}
