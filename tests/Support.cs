using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Stubs;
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

        /// <summary>
        /// Runs the thread's window messages until done, for at most ms milliseconds; returns done().
        /// </summary>
        public static bool Wait(Func<bool> done, int ms = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
            return done();
        }

        /// <summary>
        /// A radio stand-in (XNL/XCMP side) on ip, started: radio 2306 (0x0902), serial SN0902,
        /// firmware R01.06.05 and GOB firmware R02.00.01; later options replace these.
        /// </summary>
        public static Radio StartRadio(string ip, params string[] options)
        {
            string[] args = { "--ip", ip, "--id", "2306", "--serial", "SN0902", "--radio-fw", "R01.06.05", "--gob-fw", "R02.00.01" };
            Radio radio = new Radio(Program.Options(args.Concat(options).ToArray()));
            radio.Start();
            return radio;
        }

        /// <summary>
        /// A field radio stand-in on ip, not started, on the advisor's ports and sending to its PC
        /// side (Advisor); options are name/value pairs.
        /// </summary>
        public static FieldRadio FieldRadioAt(string ip, params string[] pairs)
        {
            Dictionary<string, string> options = new Dictionary<string, string>
            {
                { "ars-port", Advisor.ArsPort.ToString() }, { "tms-port", Advisor.TmsPort.ToString() }, { "lrrp-port", Advisor.LrrpPort.ToString() }, { "pc", Advisor.Pc }
            };
            for (int i = 0; i < pairs.Length; i += 2)
            {
                options[pairs[i]] = pairs[i + 1];
            }
            return new FieldRadio(IPAddress.Parse(ip), options);
        }
    }
}
