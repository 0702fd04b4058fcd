// Starts the stand-ins that run on their own (radio, DDMS server, XRC server): Stubs.exe NAME [options].
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;

namespace Stubs
{
    /// <summary>
    /// Starts one of the stand-ins named on the command line (see README.md): Stubs.exe NAME [options].
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string name = args.Length > 0 ? args[0] : string.Empty;
            string[] rest = args.Skip(1).ToArray();
            Dictionary<string, string> options = Options(rest);
            switch (name)
            {
                case "radio":
                    new Radio(options).Start();
                    // The same radio's UDP services on its CAI address.
                    new FieldRadio(IPAddress.Parse(options["ip"]), options).Start();
                    Thread.Sleep(Timeout.Infinite);
                    return 0;
                case "ddms":
                    new DdmsServer(IPAddress.Parse(options["ip"]), options).Start();
                    Thread.Sleep(Timeout.Infinite);
                    return 0;
                case "xrc":
                    new XrcServer(IPAddress.Parse(options["ip"]), options).Start();
                    // XRC also takes the Connect Plus text and location traffic.
                    new FieldRadio(IPAddress.Parse(options["ip"]), options).Start();
                    Thread.Sleep(Timeout.Infinite);
                    return 0;
                default:
                    Console.Error.WriteLine("usage: Stubs.exe radio|ddms|xrc [options]");
                    return 2;
            }
        }

        /// <summary>
        /// "--name value" pairs, names without the dashes and in any case; a flag ("--name" before
        /// another "--name" or at the end) gets an empty value.
        /// </summary>
        public static Dictionary<string, string> Options(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < args.Length; i++)
            {
                bool flag = i + 1 == args.Length || args[i + 1].StartsWith("--");
                options[args[i].TrimStart('-')] = flag ? string.Empty : args[++i];
            }
            return options;
        }
    }
}
