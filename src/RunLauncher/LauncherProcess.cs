using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Velvenor.NetEcm.RunLauncher
{
    public class ProcessStartedEventArgs : EventArgs
    {
        public string Command { get; set; }
        public string FileName { get; set; }
        public string Arguments { get; set; }
    }

    public class ProcessCompletedEventArgs : EventArgs
    {
        public string Command { get; set; }
        public int ExitCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Startet das Ausführungsprogramm und kapselt dessen Aufrufparameter
    /// </summary>
    public class LauncherProcess
    {
        /// <summary>
        /// Fehlercode, wenn eine Prozessausführung erfolglos war, da die bezeichnete
        /// Datei nicht gefunden wurde
        /// </summary>
        public const int ERROR_FILE_NOT_FOUND = -2147467259;

        /// <summary>
        /// Dateiname des Launchers
        /// </summary>
        public const string LAUNCHER_EXECUTABLE_FILENAME = "Launcher.exe";

        /// <summary>
        /// Event: Ausführungsprozess gestartet
        /// </summary>
        public event ProcessStartedEventHandler ProcessStarted;

        /// <summary>
        /// Event: Ausführungsprozess beendt
        /// </summary>
        public event ProcessCompletedEventHandler ProcessCompleted;

        /// <summary>
        /// Arbeitsverzeichnis in dem der Prozess ausgeführt wird
        /// </summary>
        private string workDirectory;

        /// <summary>
        /// Initialisiert den Prozess mit dem Arbeitsverzeichnis
        /// </summary>
        /// <param name="workDirectory"></param>
        public LauncherProcess(string workDirectory)
        {
            this.workDirectory = workDirectory;
        }

        /// <summary>
        /// This is raised inside ExecLauncher before Process.Start, so a start can be reported for
        /// a candidate that then turns out to be missing.
        /// </summary>
        private void OnProcessStarted(string command, string fileName, string arguments)
        {
            if (this.ProcessStarted != null)
            {
                ProcessStarted(this, new ProcessStartedEventArgs { FileName = fileName, Arguments = arguments, Command = command });
            }
        }

        private void OnProcessCompleted(string command, int exitCode, string errorMessage)
        {
            if (this.ProcessCompleted != null)
            {
                ProcessCompleted(this, new ProcessCompletedEventArgs { ExitCode = exitCode, ErrorMessage = errorMessage, Command = command });
            }
        }

        /// <summary>
        /// Startet den LAUNCHER asynchron mit den angegebenen Argumenten
        /// </summary>
        /// <param name="command">EcmDeploy-Kommando</param>
        public void ExecAsync(string command)
        {
            // The thread is not marked as background, so it keeps the application alive until the
            // launcher exits.
            Thread thread = new Thread(() =>
            {
                this.Exec(command);
            });
            thread.Start();
        }

        /// <summary>
        /// Startet den LAUNCHER mit dem Programme %PROGRAMFILES%\Netree\netECMLauncher\Launcher.exe
        /// 
        /// Wenn der Launcher nicht gefunden wird, so wird probiert, den Launcher im Arbeitsverzeichnis auszuführen
        /// </summary>
        /// <param name="command">EcmDeploy-Kommando</param>
        /// <returns>Exitcode des LAUNCHER</returns>
        public int Exec(string command)
        {
            // Candidates are tried in order: the installed launcher under %PROGRAMFILES%, then the
            // bare file name.
            int exitCode = ExitCode.SUCCESS;
            string errorMessage = string.Empty;
            List<string> fileNames = new List<string>();
            fileNames.Add(Environment.ExpandEnvironmentVariables(
                string.Format("%PROGRAMFILES%\\Velvenor\\netECMLauncher\\{0}", LAUNCHER_EXECUTABLE_FILENAME)));
            fileNames.Add(LAUNCHER_EXECUTABLE_FILENAME);

            foreach (var fileName in fileNames)
            {
                // A rooted path must exist on disk; a bare name is always tried and left to
                // Process.Start to resolve.
                bool exists = !Path.IsPathRooted(fileName) || File.Exists(fileName);
                if (exists)
                {
                    try
                    {
                        exitCode = ExecLauncher(fileName, command);
                        // This clears the not-found message left by an earlier candidate.
                        errorMessage = string.Empty;
                        break;
                    }
                    catch (FileNotFoundException)
                    {
                        // optional probieren, den Eintrag nicht zu verwenden
                        exists = false;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure ends the search; later candidates are not tried.
                        Console.WriteLine(string.Format("Error while running launcher: {0}", ex.Message));
                        exitCode = ExitCode.ERROR_WHILE_RUNNING_LAUNCHER;
                        errorMessage = ex.Message;
                        break;
                    }
                }

                // A later candidate that runs overwrites this result, so ERROR_LAUNCHER_NOT_FOUND
                // is returned only when every candidate failed this way.
                if (!exists)
                {
                    Console.WriteLine(string.Format("Launcher executable not found at \"{0}\"", fileName));
                    exitCode = ExitCode.ERROR_LAUNCHER_NOT_FOUND;
                    errorMessage = "Launcher executable not found";
                }
            }

            // Completion is raised once per Exec, on the calling thread, whatever the outcome.
            this.OnProcessCompleted(command, exitCode, errorMessage);

            return exitCode;
        }

        /// <summary>
        /// Startet den LAUNCHER mit dem angegebenen Programme
        /// </summary>
        /// <param name="command">EcmDeploy-Kommando</param>
        /// <returns>Exitcode des LAUNCHER</returns>
        private int ExecLauncher(string path, string command)
        {
            int exitCode = ExitCode.SUCCESS;

            // Hinweis
            // In den den Startparametern muss das Arbeitsverzeichnis in Anführungszeichen
            // eingeschlossen sein, da darin ein Leerzeichen auftreten kann.
            try
            {
                ProcessStartInfo startParameter = new ProcessStartInfo();
                startParameter.FileName = path;
                // For example, the command "/i" and the directory C:\Deploy Pkg give the arguments
                // /i "C:\Deploy Pkg".
                startParameter.Arguments = string.Format("{0} \"{1}\"", command, this.workDirectory);
                this.OnProcessStarted(command, startParameter.FileName, startParameter.Arguments);

                using (Process process = Process.Start(startParameter))
                {
                    // This blocks until the launcher exits; ExitCode is read before the Process is
                    // disposed.
                    process.WaitForExit();
                    exitCode = process.ExitCode;
                }
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // Only this code becomes a FileNotFoundException, which Exec takes as "try the
                // next candidate"; other Win32 errors propagate and end the search.
                if (ex.ErrorCode == ERROR_FILE_NOT_FOUND)
                {
                    throw new FileNotFoundException(string.Format("File not found \"{0}\"", path), ex);
                }
                else
                {
                    throw;
                }
            }

            return exitCode;
        }
    }
}
