using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Velvenor.NetEcm.RunLauncher.Tests
{
    /// <summary>
    /// Temporäres Arbeitsverzeichnis, optional mit dem Stand-in-Launcher, als aktuelles Verzeichnis des Prozesses
    /// </summary>
    public sealed class LauncherFolder : IDisposable
    {
        /// <summary>
        /// Captured when the object is built, before the constructor changes the current directory.
        /// </summary>
        private readonly string previousDirectory = Environment.CurrentDirectory;

        public LauncherFolder(bool withLauncher)
        {
            this.Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            Directory.CreateDirectory(this.Path);
            if (withLauncher)
            {
                File.Copy(System.IO.Path.Combine(BinDirectory, LauncherProcess.LAUNCHER_EXECUTABLE_FILENAME),
                    System.IO.Path.Combine(this.Path, LauncherProcess.LAUNCHER_EXECUTABLE_FILENAME));
            }
            Environment.CurrentDirectory = this.Path;
        }

        public static string BinDirectory
        {
            // The trailing separator is trimmed, so for example "/t/bin/" becomes "/t/bin".
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(System.IO.Path.DirectorySeparatorChar); }
        }

        public string Path { get; private set; }

        public void Dispose()
        {
            // The previous directory is restored before the recursive delete, so the process is
            // not left pointing into a removed folder.
            Environment.CurrentDirectory = this.previousDirectory;
            Directory.Delete(this.Path, true);
        }
    }
}
