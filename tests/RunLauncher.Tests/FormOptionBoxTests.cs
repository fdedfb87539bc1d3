/*
 * Drives FormOptionBox in-process: it selects install or uninstall, presses the start button,
 * pumps the message loop until the run ends and returns the lines the form wrote to its list box.
 * The form is closed once while the run is busy and once afterwards, which checks that closing is
 * held back until the launcher finishes.
 */
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Velvenor.NetEcm.RunLauncher.Tests
{
    public class FormOptionBoxTests
    {
        /// <summary>
        /// Searches all nested controls by name; Single throws if the name is found zero times or
        /// more than once.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Startet den gewählten Vorgang über den Start-Button und wartet, bis der Button wieder freigegeben ist
        /// </summary>
        private static string[] Run(string workDirectory, bool uninstall)
        {
            using (var form = new FormOptionBox(new LauncherProcess(workDirectory)))
            {
                form.Show();
                var button = Find<Button>(form, "btnRun");
                var listBox = Find<ListBox>(form, "listBox1");
                Find<RadioButton>(form, "radioBtnUninstall").Checked = uninstall;

                button.PerformClick();
                Assert.Equal("running...", button.Text);
                Assert.False(button.Enabled);
                // The first Close comes while the run is still busy, and the next assertion
                // expects the form to stay undisposed.
                form.Close();
                Assert.False(form.IsDisposed);

                var stopwatch = Stopwatch.StartNew();
                // DoEvents lets the completion reach the form; the loop gives up after 30 seconds,
                // after which the next assertions fail.
                while (!button.Enabled && stopwatch.Elapsed.TotalSeconds < 30)
                {
                    Application.DoEvents();
                }
                Assert.Equal("Start", button.Text);
                Assert.True(button.Enabled);
                // Once the button is enabled again, Close is expected to dispose the form.
                form.Close();
                Assert.True(form.IsDisposed);
                return listBox.Items.Cast<string>().ToArray();
            }
        }

        [Fact]
        public void UninstallRunsLauncherAndListsStartAndCompletion()
        {
            using (var folder = new LauncherFolder(true))
            {
                var lines = Run(LauncherFolder.BinDirectory, true);

                Assert.Contains(lines, line => line.StartsWith("Start Uninstall-Process -> Launcher.exe /u "));
                Assert.Contains(lines, line => line.StartsWith("Uninstall-Process Completed -> Exitcode='0', Duration="));
            }
        }

        [Fact]
        public void MissingLauncherIsListedAsNotFound()
        {
            using (var folder = new LauncherFolder(false))
            {
                var lines = Run(folder.Path, false);

                // With no launcher copied, the last list line carries code 99801 and the not-found
                // text.
                Assert.Equal("Install-Process Completed -> Exitcode='99801', Launcher executable not found", lines.Last());
            }
        }
    }
}
