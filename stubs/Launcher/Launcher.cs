// Stand-in for the netECM Launcher (Launcher.exe), the maker's own program, which is not
// available here. It only checks the two arguments that RunLauncher passes,
// <command> "<package folder>", names the operation and the folder, and exits 0.
// It installs and uninstalls nothing.
using System;
using System.IO;

namespace Velvenor.NetEcm.Launcher
{
    public class Program
    {
        static int Main(string[] args)
        {
            string operation;
            switch (args[0].ToLowerInvariant())
            {
                case "/i":
                case "/install":
                    operation = "install";
                    break;
                case "/u":
                case "/uninstall":
                    operation = "uninstall";
                    break;
                default:
                    Console.Error.WriteLine(string.Format("unknown command '{0}'", args[0]));
                    return 2;
            }

            if (!Directory.Exists(args[1]))
            {
                Console.Error.WriteLine(string.Format("package folder not found \"{0}\"", args[1]));
                return 3;
            }

            Console.WriteLine(string.Format("Launcher: {0} \"{1}\"", operation, args[1]));
            return 0;
        }
    }
}
