// Stand-in for the phone's launcher: starts the app on the host (MobileHost) and keeps it running until
// Ctrl+C, the end of the input, or the app quits.
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace Syvelia.Mobile.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var apiUrl = MobileHost.DefaultApiUrl;
            var dataFolder = MobileHost.DefaultDataFolder;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--api" && i + 1 < args.Length)
                    apiUrl = args[++i];
                else if (args[i] == "--data" && i + 1 < args.Length)
                    dataFolder = args[++i];
                else
                {
                    Console.Error.WriteLine("usage: Syvelia.Mobile.Host [--api <backend url>] [--data <folder>]");
                    return 2;
                }
            }

            var stop = new TaskCompletionSource<bool>();
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.TrySetResult(true);
            };
            using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, context =>
            {
                context.Cancel = true;
                stop.TrySetResult(true);
            }))
            using (var host = MobileHost.Start(apiUrl, dataFolder))
            {
                new Thread(() =>
                {
                    while (Console.In.ReadLine() != null)
                    {
                    }
                    stop.TrySetResult(true);
                }) { IsBackground = true }.Start();
                Task.WaitAny(stop.Task, host.StopRequested);
            }
            return 0;
        }
    }
}
