using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Velvenor.NetEcm.RunLauncher
{
    public delegate void ProcessStartedEventHandler(object sender, ProcessStartedEventArgs e);
    public delegate void ProcessCompletedEventHandler(object sender, ProcessCompletedEventArgs e);

    public class Program
    {
        /// <summary>
        /// Only args[0] is checked and passed on, and further arguments are ignored. The check
        /// ignores case, but the original spelling is returned.
        /// </summary>
        private static string ReadCommand(string[] args)
        {
            // Die Argumente, die an den RunLauncher-Process übergeben wurden, gibt 
            // an welches Kommando für den LAUNCHER ausgeführt wird
            if (args.Length >= 1)
            {
                string param = args[0].ToLower();
                if (param == "/i" || param == "/install" || param == "/u" || param == "/uninstall")
                {
                    return args[0];
                }
                else
                {
                    throw new ArgumentException(string.Format("invalid command '{0}'", args[0]));
                }
            }
            else
            {
                throw new ArgumentException("no arguments found");
            }
        }

        /// <summary>
        /// Der Anwendung werden die Kommandoargumente des netECM installers/uninstallers als Parameter
        /// übergeben.
        /// 
        /// Die Kommandoargumente werden an den LAUNCHER übergeben. 
        /// </summary>
        /// <param name="args">Wird übergeben:
        /// - Name des Kommandos und optional die Kommandoargumente</param>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            int exitCode = ExitCode.SUCCESS;

            // Arbeitsverzeichnis ist das Verzeichnis in dem das Anwendung liegt (Wurzelverzeichnis des DeploymentPaketes)
            var workDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // The launcher gets the directory of this executable as its working directory.
            var launcherProcess = new LauncherProcess(workDirectory);
            string command = string.Empty;

            // With arguments, the command runs synchronously on this thread and its exit code
            // becomes the process exit code; an invalid command throws before anything starts.
            if (args.Length != 0)
            {
                // Die Kommandoargumente werden vorgepreueft
                command = ReadCommand(args);

                // Kommando wird synchron ausgeführt
                exitCode = launcherProcess.Exec(command);
            }
            else
            {
                using (var option = new FormOptionBox(launcherProcess))
                {
                    option.ShowDialog();
                    // The dialog path always exits with SUCCESS, whatever the launcher returned.
                    exitCode = ExitCode.SUCCESS;
                }
            }

            // Environment.Exit hands the code to the caller and ends the process.
            Environment.Exit(exitCode);
        }
    }

}
