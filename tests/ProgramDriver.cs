using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dorvenix.ControlCenter2;
using Xunit;

namespace Dorvenix.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does, with the device file plugged into the FTDI stand-in,
    /// and answers the modal dialogs it opens.
    /// </summary>
    internal sealed class ProgramDriver : IDisposable
    {
        private readonly string _deviceFile;
        private readonly System.Windows.Forms.Timer _dialogTimer = new System.Windows.Forms.Timer { Interval = 50 };

        internal ProgramDriver(string deviceFile, CommandLineOption option = CommandLineOption.None, string filename = "")
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            _deviceFile = deviceFile == null ? null : CopyDevice(deviceFile);
            Replug();
            MainForm = new MainForm(option, filename);
            Application.ThreadException += OnThreadException;
            _dialogTimer.Tick += OnDialogTimerTick;
            _dialogTimer.Start();
            MainForm.Show();
        }

        internal MainForm MainForm { get; }
        internal ProgramState State { get { return ProgramState.Instance(); } }

        /// <summary>The caption and text of each dialog answered, in order.</summary>
        internal List<string> Dialogs { get; } = new List<string>();

        /// <summary>Called with each modal dialog; its result closes the dialog.</summary>
        internal Func<Form, DialogResult> Answer { get; set; } = form => DialogResult.OK;

        /// <summary>
        /// A copy of the device file of its own, so that what a test writes to the device stays
        /// with that test.
        /// </summary>
        internal static string CopyDevice(string name)
        {
            string copy = System.IO.Path.GetTempFileName();
            System.IO.File.Copy(TrackFileTests.DataFile(System.IO.Path.Combine("devices", name)), copy, true);
            return copy;
        }

        /// <summary>Unplugs the device and waits until the program is idle again.</summary>
        internal void Unplug()
        {
            Environment.SetEnvironmentVariable("FTD2XX_DEVICE", null);
            WaitUntil(() => State.ConnectedDevice == null);
        }

        /// <summary>Plugs the same device in again.</summary>
        internal void Replug()
        {
            Environment.SetEnvironmentVariable("FTD2XX_DEVICE", _deviceFile);
        }

        internal void WaitUntil(Func<bool> condition, int milliseconds = 30000)
        {
            var deadline = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < deadline, "The program did not get there in time.");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Waits until the connected device has been read, and returns it.</summary>
        internal DeviceLib.ConnectedDevice WaitForDevice()
        {
            WaitUntil(() => State.ConnectedDevice != null &&
                            State.ConnectedDevice.InitializationStatus != DeviceLib.ConnectedDeviceInitializationStatus.Initializing &&
                            State.ConnectedDevice.CurrentAction == DeviceLib.ConnectedDeviceAction.None);
            return State.ConnectedDevice;
        }

        internal T Control<T>(string name) where T : Control
        {
            return Find<T>(MainForm, name);
        }

        /// <summary>The control of that name anywhere in the form, such as a dialog's button.</summary>
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        internal ToolStripItem ToolStripItem(string name)
        {
            return Flatten(MainForm).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>())
                                    .First(i => i.Name == name);
        }

        private static IEnumerable<Control> Flatten(Control control)
        {
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Flatten));
        }

        /// <summary>An exception on the UI thread, which Program.Main hands to ApplicationExceptionHandler.</summary>
        internal Exception ThreadException { get; private set; }

        private void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ThreadException = e.Exception;
        }

        private void OnDialogTimerTick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form == MainForm || !form.Visible || !form.Modal)
                {
                    continue;
                }
                // A message box keeps its text in a field of its own.
                var texts = form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                                .Where(f => f.FieldType == typeof(string) && f.DeclaringType == form.GetType())
                                .Select(f => (string)f.GetValue(form)).Where(t => !string.IsNullOrEmpty(t));
                Dialogs.Add(form.Text + ": " + string.Join(" ", texts));
                form.DialogResult = Answer(form);
            }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("FTD2XX_DEVICE", null);
            State.ClearDevice();
            State.CloseFile();
            _dialogTimer.Stop();
            Application.ThreadException -= OnThreadException;
            MainForm.Close();
            MainForm.Dispose();
        }
    }
}
