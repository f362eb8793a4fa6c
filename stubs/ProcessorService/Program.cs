// Stand-in for the factory's processor service (models database, calibration image processing,
// serial numbers), which is not part of this code base. It hosts IProcessor over
// ServiceHelper.CreateBasicHttpBinding at the address given on the command line and keeps
// everything in memory.
using System;
using System.ServiceModel;
using Gardenor.Service.Common;

namespace ProcessorService
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: ProcessorService.exe http://127.0.0.1:PORT/processor");
                return 2;
            }

            var uri = new Uri(args[0]);
            if (!uri.IsLoopback)
            {
                Console.Error.WriteLine("Only a loopback address is served.");
                return 2;
            }

            using (var host = new ServiceHost(new Processor()))
            {
                host.AddServiceEndpoint(typeof(IProcessor), ServiceHelper.CreateBasicHttpBinding(), uri);
                host.Open();
                Console.WriteLine("Listening on {0}", uri);
                // Serves until its standard input closes or a line is read.
                Console.In.ReadLine();
                host.Close();
            }
            return 0;
        }
    }
}
