using System;
using System.Linq;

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
            switch (name)
            {
                default:
                    Console.Error.WriteLine("usage: Stubs.exe radio|ddms|xrc [options]");
                    return 2;
            }
        }
    }
}
