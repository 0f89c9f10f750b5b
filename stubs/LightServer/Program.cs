// Stand-in for the local light server: starts LightServer on 127.0.0.1 until Enter or end of input.
// LightServerStandIn.exe [--port 55995]
using System;
using System.Threading;

namespace LightServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 55995;
            if (args.Length > 0 && (args.Length != 2 || args[0] != "--port" || !int.TryParse(args[1], out port)))
            {
                Console.Error.WriteLine("usage: LightServerStandIn.exe [--port 55995]");
                return 1;
            }
            LightServer server = new LightServer(port) { Log = Console.Out };
            server.Start();
            Console.WriteLine("Light server stand-in on ws://127.0.0.1:" + port + ", effect off");
            if (Console.In.ReadLine() == null)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            server.Stop();
            return 0;
        }
    }
}
