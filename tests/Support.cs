using System;
using System.IO;
using Xunit;

// Singletons (settings, route table, radio controller) are shared: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Support
    {
        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "RadioConfig.slnx")))
                {
                    dir = Path.GetDirectoryName(dir);
                }
                return dir;
            }
        }

        /// <summary>
        /// Puts the route stand-in first on PATH with a new, empty table; returns the table's path.
        /// </summary>
        public static string UseRouteStandIn()
        {
            string stubs = Path.Combine(Root, "stubs");
            string path = Environment.GetEnvironmentVariable("PATH");
            if (!path.StartsWith(stubs + Path.PathSeparator))
            {
                Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + path);
            }
            string table = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("ROUTE_TABLE", table);
            return table;
        }
    }
}
