/*
 * Settings dialog logic for one device, all of it working on the single settings object held by
 * the shared ProgramState's connected device, cast to BasicDeviceSettings. The constructor fills
 * the controls from that object, OK copies the controls back into it and starts a background
 * worker that writes the resulting record to the device, and Default resets only the controls.
 * InitializeComponent must run before RefreshUI, because RefreshUI writes into controls that it
 * creates.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorvenix.DeviceLib;
using Dorvenix.FirmwareLib;
using Dorvenix.FirmwareLib.Generation2.SC1.Basic;

namespace Dorvenix.ControlCenter2
{
    /// <summary>
    /// Settings dialog for an SC-1 with the basic firmware option. Values are loaded in the
    /// constructor and written back only by OK.
    /// </summary>
    public partial class BasicDeviceSettingsForm : Form
    {
        /// <summary>
        /// Values must match the order of the combo box items set in the designer (knots,
        /// miles/hour, kilometers/hour, meters/second), since the combo's SelectedIndex is cast
        /// straight to this enum.
        /// </summary>
        private enum SpeedUnitOfMeasurementIndex
        {
            Knots = 0,
            MilesPerHour = 1,
            KilometersPerHour = 2,
            MetersPerSecond = 3,
        }

        private readonly ProgramState _programState = ProgramState.Instance();

        public BasicDeviceSettingsForm()
        {
            InitializeComponent();
            RefreshUI();
        }

        /// <summary>
        /// Copies the connected device's settings into the controls.
        /// </summary>
        private void RefreshUI()
        {
            // The cast throws InvalidCastException if the connected device's settings are not
            // BasicDeviceSettings.
            var deviceSettings = (BasicDeviceSettings)_programState.ConnectedDevice.DeviceSettings;

            // NumericUpDown throws ArgumentOutOfRangeException for values outside its range, -90
            // to 90 here. The speed lock value has a minimum of 1 and the default maximum of 100.
            declinationNumericUpDown.Value = deviceSettings.Declination;
            speedLockEnabledCheckBox.Checked = deviceSettings.IsSpeedLockEnabled;
            speedLockValueNumericUpDown.Value = Convert.ToDecimal(deviceSettings.SpeedLockValue);
            SetSpeedUnitOfMeasurement(deviceSettings);
        }

        /// <summary>
        /// Reverse of RefreshUI: writes the control values back into the same settings object.
        /// </summary>
        private void UpdateDevice()
        {
            var deviceSettings = (BasicDeviceSettings)_programState.ConnectedDevice.DeviceSettings;

            // The cast truncates toward zero. The control shows no decimal places, so the value is
            // normally whole already.
            deviceSettings.Declination = (int)declinationNumericUpDown.Value;
            deviceSettings.IsSpeedLockEnabled = speedLockEnabledCheckBox.Checked;
            deviceSettings.SpeedLockValue = Convert.ToSingle(speedLockValueNumericUpDown.Value);
            deviceSettings.SpeedUnitOfMeasurement = GetSpeedUnitOfMeasurement();
        }

        private SpeedUnitOfMeasurement GetSpeedUnitOfMeasurement()
        {
            // A SelectedIndex of -1 (nothing selected) falls to the default case and throws.
            // SetSpeedUnitOfMeasurement leaves the combo box at -1 for an unlisted unit.
            switch ((SpeedUnitOfMeasurementIndex)speedUnitOfMeasurementComboBox.SelectedIndex)
            {
                case SpeedUnitOfMeasurementIndex.Knots:
                    return SpeedUnitOfMeasurement.Knots;
                case SpeedUnitOfMeasurementIndex.MilesPerHour:
                    return SpeedUnitOfMeasurement.MilesPerHour;
                case SpeedUnitOfMeasurementIndex.KilometersPerHour:
                    return SpeedUnitOfMeasurement.KilometersPerHour;
                case SpeedUnitOfMeasurementIndex.MetersPerSecond:
                    return SpeedUnitOfMeasurement.MetersPerSecond;
                default:
                    throw new ApplicationException("Unhandled speed unit of measurement combo box index.");
            }
        }

        private void SetSpeedUnitOfMeasurement(BasicDeviceSettings ds)
        {
            switch (ds.SpeedUnitOfMeasurement)
            {
                case SpeedUnitOfMeasurement.Knots:
                    speedUnitOfMeasurementComboBox.SelectedIndex = (int)SpeedUnitOfMeasurementIndex.Knots;
                    break;
                case SpeedUnitOfMeasurement.MilesPerHour:
                    speedUnitOfMeasurementComboBox.SelectedIndex = (int)SpeedUnitOfMeasurementIndex.MilesPerHour;
                    break;
                case SpeedUnitOfMeasurement.KilometersPerHour:
                    speedUnitOfMeasurementComboBox.SelectedIndex = (int)SpeedUnitOfMeasurementIndex.KilometersPerHour;
                    break;
                case SpeedUnitOfMeasurement.MetersPerSecond:
                    speedUnitOfMeasurementComboBox.SelectedIndex = (int)SpeedUnitOfMeasurementIndex.MetersPerSecond;
                    break;
                default:
                    speedUnitOfMeasurementComboBox.SelectedIndex = -1;
                    break;
            }
        }

        /// <summary>
        /// Copies the dialog's values into the shared settings object, then sends them to the
        /// device on a background worker; completion is reported to the main form's handler.
        /// </summary>
        private void OnOkButtonClick(object sender, EventArgs e)
        {
            // This must run before GetRecord so that the record built below carries the dialog's
            // values rather than the old ones.
            UpdateDevice();

            var parameters = new WriteDeviceSettingsCommandParameters();
            parameters.RecordToWrite = ((BasicDeviceSettings)_programState.ConnectedDevice.DeviceSettings).GetRecord();

            var backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = false, WorkerReportsProgress = false };
            backgroundWorker.DoWork += CommandExecuteHelper.DoExecute;
            // The worker reports nothing back to this form. The OK button's DialogResult closes
            // the dialog after this handler returns, so the main form's handler receives the
            // result.
            backgroundWorker.RunWorkerCompleted += _programState.MainForm.OnWriteDeviceSettingsRunWorkerCompleted;
            var executeArgument = new CommandExecuteHelperArgument(
                _programState.ConnectedDevice, CommandType.WriteDeviceSettings, parameters, true);

            // This is set on the UI thread before the worker starts, so it is already in place
            // while the write runs.
            _programState.ConnectedDevice.CurrentAction = ConnectedDeviceAction.UpdatingDeviceSettings;
            backgroundWorker.RunWorkerAsync(executeArgument);
        }

        /// <summary>
        /// Resets only the controls, to the same defaults as the full settings form.
        /// </summary>
        private void OnDefaultButtonClick(object sender, EventArgs e)
        {
            this.declinationNumericUpDown.Value = 0;
            this.speedUnitOfMeasurementComboBox.SelectedIndex = (int)SpeedUnitOfMeasurementIndex.Knots;
            this.speedLockEnabledCheckBox.Checked = false;
            // 2.0 lies within the control's range of 1 to 100. Nothing reaches the device unless
            // OK is pressed afterwards.
            this.speedLockValueNumericUpDown.Value = 2.0m;
        }
    }
}
