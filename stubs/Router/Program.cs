// Stand-in for the home router: starts Router on 127.0.0.1 until Enter or end of input.
// RouterStandIn.exe --password PASSWORD [--user root] [--port 80] [--leases FILE]
using System;
using System.Collections.Generic;
using System.Threading;

namespace RouterStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string> { ["--user"] = "root", ["--port"] = "80" };
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                options[args[i]] = args[i + 1];
            }
            if (!options.TryGetValue("--password", out string password) || !int.TryParse(options["--port"], out int port))
            {
                Console.Error.WriteLine("usage: RouterStandIn.exe --password PASSWORD [--user root] [--port 80] [--leases FILE]");
                return 1;
            }
            options.TryGetValue("--leases", out string leases);
            Router router = new Router(port, options["--user"], password) { LeasesFile = leases, Log = Console.Out };
            router.Start();
            Console.WriteLine("Router stand-in on http://127.0.0.1:" + port + "/ubus (user " + options["--user"] + ")");
            if (Console.In.ReadLine() == null)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            router.Stop();
            return 0;
        }
    }
}
