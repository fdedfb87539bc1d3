/*
 * Calls LauncherProcess.Exec directly and checks the exit code it returns along with the
 * ProcessCompleted event arguments.
 */
using System.IO;
using Xunit;

namespace Velvenor.NetEcm.RunLauncher.Tests
{
    public class LauncherProcessTests
    {
        [Fact]
        public void MissingLauncherReturnsNotFound()
        {
            using (var folder = new LauncherFolder(false))
            {
                var launcherProcess = new LauncherProcess(folder.Path);
                ProcessCompletedEventArgs completed = null;
                launcherProcess.ProcessCompleted += (sender, e) => completed = e;

                // The event has already fired when Exec returns, because completed is read right
                // after the call.
                Assert.Equal(99801, launcherProcess.Exec("/i"));
                Assert.Equal(99801, completed.ExitCode);
                Assert.Equal("Launcher executable not found", completed.ErrorMessage);
            }
        }

        [Fact]
        public void LauncherFailureExitCodeIsHandedBack()
        {
            using (var folder = new LauncherFolder(true))
            {
                var launcherProcess = new LauncherProcess(Path.Combine(folder.Path, "missing"));

                Assert.Equal(3, launcherProcess.Exec("/u"));
            }
        }
    }
}
