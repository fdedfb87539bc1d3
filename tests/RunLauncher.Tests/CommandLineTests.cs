using System.Diagnostics;
using System.IO;
using Xunit;

namespace Velvenor.NetEcm.RunLauncher.Tests
{
    public class CommandLineTests
    {
        private static Process RunLauncherExe(string argument, string workingDirectory)
        {
            var startInfo = new ProcessStartInfo("mono",
                string.Format("\"{0}\" {1}", Path.Combine(LauncherFolder.BinDirectory, "RunLauncher.exe"), argument));
            startInfo.WorkingDirectory = workingDirectory;
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            var process = Process.Start(startInfo);
            // Waits at most 60 seconds; a process still running then fails the HasExited assertion
            // instead of blocking the test run.
            process.WaitForExit(60000);
            return process;
        }

        [Fact]
        public void InstallRunsLauncherWithOwnFolderAndReturnsItsExitCode()
        {
            using (var folder = new LauncherFolder(true))
            using (var process = RunLauncherExe("/Install", folder.Path))
            {
                Assert.True(process.HasExited);
                Assert.Equal(0, process.ExitCode);
                Assert.Contains(string.Format("Launcher: install \"{0}\"", LauncherFolder.BinDirectory), process.StandardOutput.ReadToEnd());
            }
        }

        [Fact]
        public void UnknownCommandIsRefusedWithoutLauncher()
        {
            using (var folder = new LauncherFolder(true))
            using (var process = RunLauncherExe("/x", folder.Path))
            {
                Assert.True(process.HasExited);
                Assert.NotEqual(0, process.ExitCode);
                Assert.DoesNotContain("Launcher:", process.StandardOutput.ReadToEnd());
                Assert.Contains("invalid command '/x'", process.StandardError.ReadToEnd());
            }
        }
    }
}
