/*
 * Shows a dialog for choosing install or uninstall, runs the launcher through LauncherProcess on a
 * background thread and logs start and completion lines in the list box. A click disables the
 * button, resets the stopwatch and calls ExecAsync. The process events are then raised on that
 * worker thread, so each UI update goes through a helper that re-invokes itself on the UI thread.
 * The button's text doubles as the running flag that blocks closing until the completion event
 * restores "Start".
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Velvenor.NetEcm.RunLauncher
{
    public partial class FormOptionBox : Form
    {
        private const string labelStart = "Start";
        private const string labelRunning = "running...";
        private const string installCommand = "/i";
        /// <summary>
        /// Event handlers compare against this value ignoring case; any other command, including
        /// "/u", is labelled Uninstall-Process.
        /// </summary>
        private const string uninstallCommand = "/u";

        private delegate void AddMessageDel(string message);
        private delegate void EnableControlDel(Control control, bool enabled, string text);
        private delegate void UpdateCursorDel(Cursor value);

        private LauncherProcess launcherProcess;
        private Stopwatch stopwatch;

        public FormOptionBox(LauncherProcess launcherProcess)
        {
            InitializeComponent();
            this.btnRun.Text = labelStart;

            this.launcherProcess = launcherProcess;
            // Both handlers are removed again in FormOptionBox_FormClosed.
            this.launcherProcess.ProcessStarted += new ProcessStartedEventHandler(OnProcessStarted);
            this.launcherProcess.ProcessCompleted += new ProcessCompletedEventHandler(OnProcessCompleted);

            stopwatch = new Stopwatch();
        }

        private void EnableControl(Control control, bool enabled, string text)
        {
            // Invoke: evtl. die Ausführung blockieren -> threadsicheren Aufrufe verwenden
            if (control.InvokeRequired)
            {
                // Aufruf wird an die Methode selbst delegiert
                control.Invoke(new EnableControlDel(EnableControl), control, enabled, text);
            }
            else
            {
                control.Enabled = enabled;
                // A null or empty text keeps the current caption, so a caller can change only
                // Enabled.
                control.Text = (!String.IsNullOrEmpty(text)) ? text : control.Text;
            }
        }

        private void AddMessage(string message)
        {
            // Invoke: evtl. die Ausführung blockieren -> threadsicheren Aufrufe verwenden
            if (this.listBox1.InvokeRequired)
            {
                // Aufruf wird an die Methode selbst delegiert
                this.listBox1.Invoke(new AddMessageDel(AddMessage), message);
            }
            else
            {
                this.listBox1.Items.Add(message);
            }
        }

        private void UpdateCursor(Cursor value)
        {
            // Invoke: evtl. die Ausführung blockieren -> threadsicheren Aufrufe verwenden
            if (this.InvokeRequired)
            {
                // Aufruf wird an die Methode selbst delegiert
                this.Invoke(new UpdateCursorDel(UpdateCursor), value);
            }
            else
            {
                this.Cursor = value;
            }
        }

        private void OnProcessStarted(object sender, ProcessStartedEventArgs e)
        {
            // The event may fire once per tried path. Start on an already running stopwatch does
            // nothing, so the duration covers every attempt.
            this.stopwatch.Start();

            string startText =
                String.Format("Start {0} -> {1} {2}",
                    (e.Command.Equals(installCommand, StringComparison.InvariantCultureIgnoreCase)) ? "Install-Process" : "Uninstall-Process", e.FileName, e.Arguments);
            AddMessage(startText);
            UpdateCursor(Cursors.WaitCursor);
        }

        private void OnProcessCompleted(object sender, ProcessCompletedEventArgs e)
        {
            this.stopwatch.Stop();

            string completedText;
            // If no launcher was found, ProcessStarted never fired and the stopwatch still reads
            // zero after the Reset. That case carries an error message, so this branch prints the
            // message instead of a duration.
            if (String.IsNullOrEmpty(e.ErrorMessage))
            {
                completedText =
                    String.Format("{0} Completed -> Exitcode='{1}', Duration='{2}'",
                        (e.Command.Equals(installCommand, StringComparison.InvariantCultureIgnoreCase)) ? "Install-Process" : "Uninstall-Process", e.ExitCode, this.stopwatch.Elapsed);
            }
            else
            {
                completedText =
                    String.Format("{0} Completed -> Exitcode='{1}', {2}",
                        (e.Command.Equals(installCommand, StringComparison.InvariantCultureIgnoreCase)) ? "Install-Process" : "Uninstall-Process", e.ExitCode, e.ErrorMessage);
            }
            AddMessage(completedText);

            // Restoring "Start" also lifts the close guard in FormOptionBox_FormClosing.
            EnableControl(btnRun, true, labelStart);
            UpdateCursor(Cursors.Default);
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            this.btnRun.Enabled = false;
            this.btnRun.Text = labelRunning;
            // Clears the previous run's time, so each logged duration covers only this run.
            this.stopwatch.Reset();

            // The dialog only ever sends the short forms, never "/install" or "/uninstall".
            var command = (this.radioBtnInstall.Checked) ? installCommand : uninstallCommand;

            // Asynchrone Ausführung des Launchers
            this.launcherProcess.ExecAsync(command);
        }

        /// <summary>
        /// Exec raises the completion event after its loop whether the launcher ran, was missing or
        /// threw, so the button text returns to "Start" and the dialog can close again.
        /// </summary>
        private void FormOptionBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Damit die gestartete Subprozesse in der Regel kein problem mit dem UnLoad des Forms entstehen soll, 
            // wird das Schließen des Dialogs nur zulässig, wenn der zuletzt gestartete Prozess nicht noch läuft.
            e.Cancel = btnRun.Text.Equals(labelRunning);
        }

        private void FormOptionBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Event-Handler Deregistrierung
            this.launcherProcess.ProcessStarted -= new ProcessStartedEventHandler(OnProcessStarted);
            this.launcherProcess.ProcessCompleted -= new ProcessCompletedEventHandler(OnProcessCompleted);
        }
    }
}
