using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Dorvenix.Log;
using System.Diagnostics;

namespace Dorvenix.ControlCenter2
{
    /// <summary>
    /// Handles any unhandled exceptions that would normally crash the application.
    /// </summary>
    internal class ApplicationExceptionHandler
    {
        /// <summary>
        /// Obtained in the constructor so logging is ready before any exception arrives.
        /// </summary>
        private readonly LogService _logService;

        public ApplicationExceptionHandler()
        {
            _logService = LogServiceFactory.Instance();
        }

        /// <summary>
        /// This callback is triggered when any exception occurs that is not handled.  Upon receipt of an unhandled
        /// exception we write it to the log and attempt to alert the user before exiting.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="t">The thread exception arguments.</param>
        public void OnThreadException(object sender, ThreadExceptionEventArgs t)
        {
            try
            {
                ShowThreadExceptionDialog(t.Exception);
            }
            catch
            {
                // Falls back to a fixed message that needs no exception data, so the user is still
                // alerted even if building or logging the report failed.
                try
                {
                    MessageBox.Show("Fatal Error", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                finally
                {
                    Application.Exit();
                }
            }

            // Reached only when the dialog path succeeds; if it throws, the finally above has
            // already requested exit. In both cases the application closes after one unhandled
            // exception rather than resuming.
            Application.Exit();
        }

        /// <summary>
        /// Build up the error message and display it to the user.  Also write it to the log.
        /// </summary>
        /// <param name="e">The exception to process.</param>
        private void ShowThreadExceptionDialog(Exception e)
        {
            var sb = new StringBuilder();
            sb.AppendLine("An error occurred, if it persists please contact Dorvenix with the following information:\n");
            sb.AppendLine(e.Message);

            // The exception may contain one or more nested exceptions
            for (Exception inner = e.InnerException; inner != null; inner = inner.InnerException)
            {
                sb.AppendLine(inner.Message);
            }

            sb.AppendLine(string.Empty);
            sb.AppendLine("Stack Trace:\n");
            // Only the outer exception's stack trace is included; nested causes contribute just
            // their messages.
            sb.AppendLine(e.StackTrace);
            var errorMessage = sb.ToString();

            // Logged before the modal dialog so the report is recorded even if the user never
            // dismisses it.
            _logService.Fatal(errorMessage);

            MessageBox.Show(errorMessage, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
    }
}
