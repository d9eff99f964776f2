// Starts the quota service stand-in: QuotaService.exe PORT CLOUD_FOLDER, where CLOUD_FOLDER is
// the netdisk client stand-in's bdpcs/cloud. Runs until the process is ended.
using System;
using System.IO;
using System.Threading;

namespace QuotaService
{
    class Program
    {
        static void Main(string[] args)
        {
            string dataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            new QuotaServer(int.Parse(args[0]), args[1], dataDir).Start();
            Console.WriteLine("quota service stand-in on port " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
