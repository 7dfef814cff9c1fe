/*
 * Loads the connected device's settings into a dialog's combo boxes and declination spinner, lets
 * the user change them, and on OK writes them back and sends them to the device. RefreshUI maps
 * each firmware enum to a combo index through the Set methods, and UpdateDevice maps back through
 * the Get methods. The private index enums tie both directions to the order of the items in the
 * designer lists. The settings object held by ProgramState's connected device is the shared state:
 * it is read on refresh and changed in place on OK. Choosing a device operation enables only the
 * controls that mode uses, and Default resets the controls without touching the device.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

using Dorvenix.FirmwareLib;
using Dorvenix.Log;
using Dorvenix.FirmwareLib.Generation2.SpeedPuck;
using Dorvenix.DeviceLib;

namespace Dorvenix.ControlCenter2
{
    public partial class SpeedPuckDeviceSettingsForm : Form
    {
        /// <summary>
        /// Shared program state. Its ConnectedDevice supplies the settings object this form reads
        /// and edits in place, and its MainForm receives the completion of the write.
        /// </summary>
        private readonly ProgramState _programState = ProgramState.Instance();
        /// <summary>
        /// Logger used by both error handlers before the user sees a message box.
        /// </summary>
        private readonly LogService _logService = LogServiceFactory.Instance();
 
        /// <summary>
        /// Only builds the controls and does not load any settings. RefreshUI must run before the
        /// dialog is shown; otherwise every combo box stays at index -1 and OK ends in the error
        /// message.
        /// </summary>
        public SpeedPuckDeviceSettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills every control from the connected device's current settings. Any exception is
        /// logged and reported, and the method then returns normally, so the caller can't tell that
        /// loading failed. Controls set before the failure keep their new values, and the rest keep
        /// whatever they held.
        /// </summary>
        public void RefreshUI()
        {
            try
            {
                // The cast throws when the connected device's settings are of another type, and
                // the catch below handles it before any control is touched.
                SpeedPuckDeviceSettings deviceSettings = (SpeedPuckDeviceSettings)_programState.ConnectedDevice.DeviceSettings;

                SetRecordMode(deviceSettings);
                // NumericUpDown rejects a value outside its -90..90 range with an exception. That
                // exception lands in the catch below and skips every setter after this one.
                declinationNumericUpDown.Value = deviceSettings.Declination;
                SetSpeedUnitOfMeasurement(deviceSettings);
                SetSpeedDampingOption(deviceSettings);
                SetHeadingDampingOption(deviceSettings);
                SetMaxSpeedMode(deviceSettings);
                SetBarGraphOption(deviceSettings);
                // Runs last. A change of selection here raises
                // OnDeviceOperationOptionSelectedIndexChanged, which enables or disables the other
                // controls to fit the loaded mode.
                SetDeviceOperationOption(deviceSettings);
            }
            catch (Exception exception)
            {
                _logService.Error(exception, "SpeedPuckDeviceSettings.RefreshUI() error");

                MessageBox.Show("Error occurs while device setting form is initialized, see details in error log");
            }
        }

        /// <summary>
        /// Copies every control into the connected device's settings object in place. Disabled
        /// controls are copied too, so fields hidden by the operating mode still keep and send
        /// their last value. If a combo box has no selection (-1), its Get method throws before
        /// any field is assigned, and OnOkButtonClick tells the user, so nothing is sent.
        /// </summary>
        private void UpdateDevice()
        {
            // This is the same object RefreshUI read. The assignments below change it in place,
            // and OnOkButtonClick then builds the record to send from it.
            SpeedPuckDeviceSettings deviceSettings = (SpeedPuckDeviceSettings)_programState.ConnectedDevice.DeviceSettings;

            // Every combo box is read before the first field is stored.
            RecordMode recordMode = GetRecordMode();
            SpeedUnitOfMeasurement speedUnitOfMeasurement = GetSpeedUnitOfMeasurement();
            DampingOption speedDamping = GetSpeedDampingOption();
            DampingOption headingDamping = GetHeadingDampingOption();
            MaxSpeedMode maxSpeedMode = GetMaxSpeedMode();
            BarGraphOption barGraphOption = GetBarGraphOption();
            DeviceOperationOption deviceOperationOption = GetDeviceOperationOption();

            deviceSettings.RecordMode = recordMode;
            // The cast truncates any fraction toward zero, and the control's range keeps the
            // result within -90..90.
            deviceSettings.Declination = (int)declinationNumericUpDown.Value;
            deviceSettings.SpeedUnitOfMeasurement = speedUnitOfMeasurement;
            deviceSettings.SpeedDamping = speedDamping;
            deviceSettings.HeadingDamping = headingDamping;
            deviceSettings.MaxSpeedMode = maxSpeedMode;
            deviceSettings.BarGraphOption = barGraphOption;
            deviceSettings.DeviceOperationOption = deviceOperationOption;
        }

        #region Get/Set device setting

        /// <summary>
        /// Maps the logging-rate selection to a RecordMode: index 0 gives All, 1 gives EveryTwo,
        /// and 2 gives EveryFour. For example, "1/2 Hz (every 2 seconds)" sits at index 1, which is
        /// HalfHz, so the result is EveryTwo. Casting an int to the enum never fails, so -1 or any
        /// other index reaches the default branch and throws.
        /// </summary>
        private RecordMode GetRecordMode()
        {
            RecordMode recordMode;
            switch ((LoggingRateComboBoxIndex)loggingRateComboBox.SelectedIndex)
            {
                case (LoggingRateComboBoxIndex.OneHz):
                    recordMode = RecordMode.All;
                    break;
                case (LoggingRateComboBoxIndex.HalfHz):
                    recordMode = RecordMode.EveryTwo;
                    break;
                case (LoggingRateComboBoxIndex.QuarterHz):
                    recordMode = RecordMode.EveryFour;
                    break;
                default:
                    throw (new ApplicationException("Unhandled logging rate combo box index."));
            }

            return recordMode;
        }

        /// <summary>
        /// Reverses GetRecordMode. A RecordMode with no matching item clears the selection to -1
        /// instead of throwing, so loading never fails here. A later OK would then throw in
        /// GetRecordMode unless the user picks a rate.
        /// </summary>
        private void SetRecordMode(SpeedPuckDeviceSettings ds)
        {
            switch (ds.RecordMode)
            {
                case (RecordMode.All):
                    loggingRateComboBox.SelectedIndex = (int)LoggingRateComboBoxIndex.OneHz;
                    break;
                case (RecordMode.EveryTwo):
                    loggingRateComboBox.SelectedIndex = (int)LoggingRateComboBoxIndex.HalfHz;
                    break;
                case (RecordMode.EveryFour):
                    loggingRateComboBox.SelectedIndex = (int)LoggingRateComboBoxIndex.QuarterHz;
                    break;
                default:
                    loggingRateComboBox.SelectedIndex = -1;
                    break;
            }
        }

        /// <summary>
        /// Maps the four speed-unit items to SpeedUnitOfMeasurement in designer order: knots,
        /// miles/hour, kilometers/hour, meters/second. For example, index 2 gives
        /// KilometersPerHour.
        /// </summary>
        private SpeedUnitOfMeasurement GetSpeedUnitOfMeasurement()
        {
            SpeedUnitOfMeasurement speedUom;
            switch ((SpeedUnitOfMeasurementIndex)speedUnitOfMeasurementComboBox.SelectedIndex)
            {
                case (SpeedUnitOfMeasurementIndex.Knots):
                    speedUom = SpeedUnitOfMeasurement.Knots;
                    break;
                case (SpeedUnitOfMeasurementIndex.MilesPerHour):
                    speedUom = SpeedUnitOfMeasurement.MilesPerHour;
                    break;
                case SpeedUnitOfMeasurementIndex.KilometersPerHour:
                    speedUom = SpeedUnitOfMeasurement.KilometersPerHour;
                    break;
                case SpeedUnitOfMeasurementIndex.MetersPerSecond:
                    speedUom = SpeedUnitOfMeasurement.MetersPerSecond;
                    break;
                default:
                    throw (new ApplicationException("Unhandled speed unit of measurement combo box index."));
            }

            return speedUom;
        }

        /// <summary>
        /// Selects the item that matches the stored unit. An unknown value clears the selection,
        /// which makes the next OK fail until the user chooses a unit.
        /// </summary>
        private void SetSpeedUnitOfMeasurement(SpeedPuckDeviceSettings ds)
        {
            switch (ds.SpeedUnitOfMeasurement)
            {
                case (SpeedUnitOfMeasurement.Knots):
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
        /// Reads the speed damping list. Index n maps to the DampingOption of the same name; for
        /// example, index 3 ("5 seconds") gives FiveSeconds. The mapping goes by name, so the
        /// numeric values of DampingOption need not match the indexes.
        /// </summary>
        private DampingOption GetSpeedDampingOption()
        {
            DampingOption speedDampingOption;
            switch ((DampingOptionIndex)speedDampingComboBox.SelectedIndex)
            {
                case (DampingOptionIndex.NoDamping):
                    speedDampingOption = DampingOption.NoDamping;
                    break;
                case (DampingOptionIndex.OneSecond):
                    speedDampingOption = DampingOption.OneSecond;
                    break;
                case (DampingOptionIndex.TwoSeconds):
                    speedDampingOption = DampingOption.TwoSeconds;
                    break;
                case (DampingOptionIndex.FiveSeconds):
                    speedDampingOption = DampingOption.FiveSeconds;
                    break;
                case DampingOptionIndex.TenSeconds:
                    speedDampingOption = DampingOption.TenSeconds;
                    break;
                case (DampingOptionIndex.ThirtySeconds):
                    speedDampingOption = DampingOption.ThirtySeconds;
                    break;
                case (DampingOptionIndex.OneMinute):
                    speedDampingOption = DampingOption.OneMinute;
                    break;
                case (DampingOptionIndex.TwoMinutes):
                    speedDampingOption = DampingOption.TwoMinutes;
                    break;
                case (DampingOptionIndex.FourMinutes):
                    speedDampingOption = DampingOption.FourMinutes;
                    break;
                default:
                    throw (new ApplicationException("Unhandled speed dampnig combo box index."));
            }

            return speedDampingOption;
        }

        /// <summary>
        /// Selects the speed damping item for the stored DampingOption. An unmatched value leaves
        /// the box empty.
        /// </summary>
        private void SetSpeedDampingOption(SpeedPuckDeviceSettings ds)
        {
            switch (ds.SpeedDamping)
            {
                case (DampingOption.NoDamping):
                    speedDampingComboBox.SelectedIndex = (int)DampingOptionIndex.NoDamping;
                    break;
                case (DampingOption.OneSecond):
                    speedDampingComboBox.SelectedIndex = (int)DampingOptionIndex.OneSecond;
                    break;
                case (DampingOption.TwoSeconds):
                    speedDampingComboBox.SelectedIndex = (int)DampingOptionIndex.TwoSeconds;
                    break;
                case (DampingOption.FiveSeconds):
                    speedDampingComboBox.SelectedIndex = (int)DampingOptionIndex.FiveSeconds;
                    break;
                case DampingOption.TenSeconds:
                    speedDampingComboBox.SelectedIndex = (int)DampingOptionIndex.TenSeconds;
                    break;
                case (DampingOption.ThirtySeconds):
                    speedDampingComboBox.SelectedIndex = (int)DampingOptionIndex.ThirtySeconds;
                    break;
                case (DampingOption.OneMinute):
                    speedDampingComboBox.SelectedIndex = (int)DampingOptionIndex.OneMinute;
                    break;
                case (DampingOption.TwoMinutes):
                    speedDampingComboBox.SelectedIndex = (int)DampingOptionIndex.TwoMinutes;
                    break;
                case (DampingOption.FourMinutes):
                    speedDampingComboBox.SelectedIndex = (int)DampingOptionIndex.FourMinutes;
                    break;
                default:
                    speedDampingComboBox.SelectedIndex = -1;
                    break;
            }
        }

        /// <summary>
        /// Applies the same mapping as GetSpeedDampingOption to the heading list, which holds the
        /// same nine items in the same order. Both lists share DampingOptionIndex, so the two
        /// designer lists have to stay identical.
        /// </summary>
        private DampingOption GetHeadingDampingOption()
        {
            DampingOption headingDampingOption;
            switch ((DampingOptionIndex)headingDampingComboBox.SelectedIndex)
            {
                case (DampingOptionIndex.NoDamping):
                    headingDampingOption = DampingOption.NoDamping;
                    break;
                case (DampingOptionIndex.OneSecond):
                    headingDampingOption = DampingOption.OneSecond;
                    break;
                case (DampingOptionIndex.TwoSeconds):
                    headingDampingOption = DampingOption.TwoSeconds;
                    break;
                case (DampingOptionIndex.FiveSeconds):
                    headingDampingOption = DampingOption.FiveSeconds;
                    break;
                case DampingOptionIndex.TenSeconds:
                    headingDampingOption = DampingOption.TenSeconds;
                    break;
                case (DampingOptionIndex.ThirtySeconds):
                    headingDampingOption = DampingOption.ThirtySeconds;
                    break;
                case (DampingOptionIndex.OneMinute):
                    headingDampingOption = DampingOption.OneMinute;
                    break;
                case (DampingOptionIndex.TwoMinutes):
                    headingDampingOption = DampingOption.TwoMinutes;
                    break;
                case (DampingOptionIndex.FourMinutes):
                    headingDampingOption = DampingOption.FourMinutes;
                    break;
                default:
                    throw (new ApplicationException("Unhandled heading dampnig combo box index."));
            }

            return headingDampingOption;
        }

        /// <summary>
        /// Mirrors SetSpeedDampingOption for heading damping and writes to headingDampingComboBox.
        /// </summary>
        private void SetHeadingDampingOption(SpeedPuckDeviceSettings ds)
        {
            switch (ds.HeadingDamping)
            {
                case (DampingOption.NoDamping):
                    headingDampingComboBox.SelectedIndex = (int)DampingOptionIndex.NoDamping;
                    break;
                case (DampingOption.OneSecond):
                    headingDampingComboBox.SelectedIndex = (int)DampingOptionIndex.OneSecond;
                    break;
                case (DampingOption.TwoSeconds):
                    headingDampingComboBox.SelectedIndex = (int)DampingOptionIndex.TwoSeconds;
                    break;
                case (DampingOption.FiveSeconds):
                    headingDampingComboBox.SelectedIndex = (int)DampingOptionIndex.FiveSeconds;
                    break;
                case DampingOption.TenSeconds:
                    headingDampingComboBox.SelectedIndex = (int)DampingOptionIndex.TenSeconds;
                    break;
                case (DampingOption.ThirtySeconds):
                    headingDampingComboBox.SelectedIndex = (int)DampingOptionIndex.ThirtySeconds;
                    break;
                case (DampingOption.OneMinute):
                    headingDampingComboBox.SelectedIndex = (int)DampingOptionIndex.OneMinute;
                    break;
                case (DampingOption.TwoMinutes):
                    headingDampingComboBox.SelectedIndex = (int)DampingOptionIndex.TwoMinutes;
                    break;
                case (DampingOption.FourMinutes):
                    headingDampingComboBox.SelectedIndex = (int)DampingOptionIndex.FourMinutes;
                    break;
                default:
                    headingDampingComboBox.SelectedIndex = -1;
                    break;
            }
        }

        /// <summary>
        /// Index 0 ("Display Max Speed") gives ShowMax, 1 gives ShowTenSecondAverage, and 2 ("Flash
        /// Between Both") gives ShowMaxAndTenSecondAverage.
        /// </summary>
        private MaxSpeedMode GetMaxSpeedMode()
        {
            MaxSpeedMode maxSpeedMode;
            switch ((MaxSpeedModeIndex)maxSpeedModeComboBox.SelectedIndex)
            {
                case (MaxSpeedModeIndex.InstantaneousSpeed):
                    maxSpeedMode = MaxSpeedMode.ShowMax;
                    break;
                case (MaxSpeedModeIndex.TenSecondSpeed):
                    maxSpeedMode = MaxSpeedMode.ShowTenSecondAverage;
                    break;
                case (MaxSpeedModeIndex.InstantaneousAndTenSecondSpeed):
                    maxSpeedMode = MaxSpeedMode.ShowMaxAndTenSecondAverage;
                    break;
                default:
                    throw (new ApplicationException("Unhandled max speed mode combo box index."));
            }

            return maxSpeedMode;
        }

        /// <summary>
        /// Reverses GetMaxSpeedMode. An unknown mode clears the selection.
        /// </summary>
        private void SetMaxSpeedMode(SpeedPuckDeviceSettings ds)
        {
            switch (ds.MaxSpeedMode)
            {
                case (MaxSpeedMode.ShowMax):
                    maxSpeedModeComboBox.SelectedIndex = (int)MaxSpeedModeIndex.InstantaneousSpeed;
                    break;
                case (MaxSpeedMode.ShowTenSecondAverage):
                    maxSpeedModeComboBox.SelectedIndex = (int)MaxSpeedModeIndex.TenSecondSpeed;
                    break;
                case (MaxSpeedMode.ShowMaxAndTenSecondAverage):
                    maxSpeedModeComboBox.SelectedIndex = (int)MaxSpeedModeIndex.InstantaneousAndTenSecondSpeed;
                    break;
                default:
                    maxSpeedModeComboBox.SelectedIndex = -1;
                    break;
            }
        }

        /// <summary>
        /// Maps a two-item list: index 0 shows the header/lift angle, and index 1 disables the bar
        /// graph.
        /// </summary>
        private BarGraphOption GetBarGraphOption()
        {
            BarGraphOption barGraphOption;
            switch ((BarGraphOptionIndex)barGraphOptionComboBox.SelectedIndex)
            {
                case (BarGraphOptionIndex.DisplayHeaderLifterAngle):
                    barGraphOption = BarGraphOption.DisplayHeaderLifterAngle;
                    break;
                case (BarGraphOptionIndex.DisableBarGraph): 
                    barGraphOption = BarGraphOption.DisableBarGraph;
                    break;
                default:
                    throw (new ApplicationException("Unhandled bar graph option combo box index."));
            }

            return barGraphOption;

        }

        /// <summary>
        /// Selects the bar graph item for the stored option, or none for an unmatched one.
        /// </summary>
        private void SetBarGraphOption(SpeedPuckDeviceSettings ds)
        {
            switch (ds.BarGraphOption)
            {
                case (BarGraphOption.DisplayHeaderLifterAngle):
                    barGraphOptionComboBox.SelectedIndex = (int)BarGraphOptionIndex.DisplayHeaderLifterAngle;
                    break;
                case (BarGraphOption.DisableBarGraph):
                    barGraphOptionComboBox.SelectedIndex = (int)BarGraphOptionIndex.DisableBarGraph;
                    break;
                default:
                    barGraphOptionComboBox.SelectedIndex = -1;
                    break;
            }
        }

        /// <summary>
        /// Maps the mode list, whose item texts differ from the firmware names. Sailing gives
        /// NormalOperation, Race gives RaceOperation, Motor Sports gives MotorSportsOperation, and
        /// the data logger item gives BlankDisplayOperation.
        /// </summary>
        private DeviceOperationOption GetDeviceOperationOption()
        {
            DeviceOperationOption deviceOperationOption;
            switch ((DeviceOperationOptionIndex)deviceOperationOptionComboBox.SelectedIndex)
            {
                case (DeviceOperationOptionIndex.Sailing):
                    deviceOperationOption = DeviceOperationOption.NormalOperation;
                    break;
                case (DeviceOperationOptionIndex.Race):
                    deviceOperationOption = DeviceOperationOption.RaceOperation;
                    break;
                case (DeviceOperationOptionIndex.MotorSports):
                    deviceOperationOption = DeviceOperationOption.MotorSportsOperation;
                    break;
                case (DeviceOperationOptionIndex.DataLogger):
                    deviceOperationOption = DeviceOperationOption.BlankDisplayOperation;
                    break;
                default:
                    throw (new ApplicationException("Unhandled device operation option combo box index."));
            }

            return deviceOperationOption;
        }

        /// <summary>
        /// Reverses GetDeviceOperationOption. Setting the index here triggers the enable/disable
        /// pass. A result of -1 matches no case in that handler, so the enabled states stay
        /// unchanged.
        /// </summary>
        private void SetDeviceOperationOption(SpeedPuckDeviceSettings ds)
        {
            switch (ds.DeviceOperationOption)
            {
                case (DeviceOperationOption.NormalOperation):
                    deviceOperationOptionComboBox.SelectedIndex = (int)DeviceOperationOptionIndex.Sailing;
                    break;
                case (DeviceOperationOption.RaceOperation):
                    deviceOperationOptionComboBox.SelectedIndex = (int)DeviceOperationOptionIndex.Race;
                    break;
                case (DeviceOperationOption.MotorSportsOperation):
                    deviceOperationOptionComboBox.SelectedIndex = (int)DeviceOperationOptionIndex.MotorSports;
                    break;
                case (DeviceOperationOption.BlankDisplayOperation):
                    deviceOperationOptionComboBox.SelectedIndex = (int)DeviceOperationOptionIndex.DataLogger;
                    break;
                default:
                    deviceOperationOptionComboBox.SelectedIndex = -1;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Runs before the dialog closes with the button's OK result. It copies the controls into
        /// the settings object, turns that object into a record, and hands the write to a
        /// BackgroundWorker, so device communication does not run on the UI thread.
        /// </summary>
        private void OnOkButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Throws if any combo box has no selection, and nothing below runs in that case.
                UpdateDevice();

                WriteDeviceSettingsCommandParameters writeDeviceSettingsCommandParameters = 
                    new WriteDeviceSettingsCommandParameters();

                // The cast throws InvalidCastException if the connected device's settings are not
                // SpeedPuckDeviceSettings. The catch below logs it and tells the user, so nothing
                // is sent.
                DeviceSettingsRecord deviceSettingRecord =
                    ((SpeedPuckDeviceSettings)_programState.ConnectedDevice.DeviceSettings).GetRecord();

                // The worker writes this record, built from the settings as just updated.
                writeDeviceSettingsCommandParameters.RecordToWrite = deviceSettingRecord;
                // A new worker is created on each click. It reports no progress and cannot be
                // cancelled through the worker.
                BackgroundWorker backgroundWorker = new BackgroundWorker();

                backgroundWorker.WorkerSupportsCancellation = false;
                // DoExecute runs on a thread-pool thread with the argument built below. The main
                // form's handler receives the result, so the outcome is handled there rather than
                // in this dialog, which may already be closed.
                backgroundWorker.DoWork += CommandExecuteHelper.DoExecute;
                backgroundWorker.RunWorkerCompleted += _programState.MainForm.OnWriteDeviceSettingsRunWorkerCompleted;
                backgroundWorker.WorkerReportsProgress = false;

                CommandExecuteHelperArgument arg = new CommandExecuteHelperArgument(_programState.ConnectedDevice,
                    CommandType.WriteDeviceSettings, writeDeviceSettingsCommandParameters, true);

                // Marks the device as busy before the worker starts, so the state is already set
                // by the time DoExecute or the completion handler can see it.
                _programState.ConnectedDevice.CurrentAction = ConnectedDeviceAction.UpdatingDeviceSettings;
                backgroundWorker.RunWorkerAsync(arg);
            }
            catch (Exception exception)
            {
                _logService.Error(exception, "SpeedPuckDeviceSettings.OnOkButtonClick() error");

                // Nothing was sent: the dialog stays open, so the user can correct the settings.
                MessageBox.Show("Error occurs while device settings are written, see details in error log");
                // Without this, okButton's DialogResult.OK would close a modal dialog as though
                // the write had started.
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Enables only the controls the chosen mode uses, and each label follows its control. The
        /// mode box stays enabled in every case. Disabled controls keep their selection. An index
        /// of -1 matches no case and leaves everything as it was.
        /// </summary>
        private void OnDeviceOperationOptionSelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((DeviceOperationOptionIndex)deviceOperationOptionComboBox.SelectedIndex)
            {
                // Sailing enables every control.
                case (DeviceOperationOptionIndex.Sailing):
                    loggingRateComboBox.Enabled = true;
                    loggingRateLabel.Enabled = true;
                    declinationNumericUpDown.Enabled = true;
                    declinationLabel.Enabled = true;
                    degLabel.Enabled = true;
                    speedUnitOfMeasurementComboBox.Enabled = true;
                    speedUnitOfMeasurementLabel.Enabled = true;
                    speedDampingComboBox.Enabled = true;
                    speedDampingLabel.Enabled = true;
                    headingDampingComboBox.Enabled = true;
                    headingDampingLabel.Enabled = true;
                    maxSpeedModeComboBox.Enabled = true;
                    maxSpeedModeLabel.Enabled = true;
                    barGraphOptionComboBox.Enabled = true;
                    barGraphOptionLabel.Enabled = true;
                    deviceOperationOptionComboBox.Enabled = true;
                    deviceOperationOptionLabel.Enabled = true;
                    break;
                // Race keeps the logging rate, declination and heading damping enabled, and
                // disables speed unit, speed damping, max speed and bar graph.
                case (DeviceOperationOptionIndex.Race):
                    loggingRateComboBox.Enabled = true;
                    loggingRateLabel.Enabled = true;
                    declinationNumericUpDown.Enabled = true;
                    declinationLabel.Enabled = true;
                    degLabel.Enabled = true;
                    speedUnitOfMeasurementComboBox.Enabled = false;
                    speedUnitOfMeasurementLabel.Enabled = false;
                    speedDampingComboBox.Enabled = false;
                    speedDampingLabel.Enabled = false;
                    headingDampingComboBox.Enabled = true;
                    headingDampingLabel.Enabled = true;
                    maxSpeedModeComboBox.Enabled = false;
                    maxSpeedModeLabel.Enabled = false;
                    barGraphOptionComboBox.Enabled = false;
                    barGraphOptionLabel.Enabled = false;
                    deviceOperationOptionComboBox.Enabled = true;
                    deviceOperationOptionLabel.Enabled = true;
                    break;
                // Motor sports enables the speed controls and disables declination, heading
                // damping and bar graph.
                case (DeviceOperationOptionIndex.MotorSports):
                    loggingRateComboBox.Enabled = true;
                    loggingRateLabel.Enabled = true;
                    declinationNumericUpDown.Enabled = false;
                    declinationLabel.Enabled = false;
                    degLabel.Enabled = false;
                    speedUnitOfMeasurementComboBox.Enabled = true;
                    speedUnitOfMeasurementLabel.Enabled = true;
                    speedDampingComboBox.Enabled = true;
                    speedDampingLabel.Enabled = true;
                    headingDampingComboBox.Enabled = false;
                    headingDampingLabel.Enabled = false;
                    maxSpeedModeComboBox.Enabled = true;
                    maxSpeedModeLabel.Enabled = true;
                    barGraphOptionComboBox.Enabled = false;
                    barGraphOptionLabel.Enabled = false;
                    deviceOperationOptionComboBox.Enabled = true;
                    deviceOperationOptionLabel.Enabled = true;
                    break;
                // The data logger mode leaves only the logging rate and the mode itself enabled.
                case (DeviceOperationOptionIndex.DataLogger):
                    loggingRateComboBox.Enabled = true;
                    loggingRateLabel.Enabled = true;
                    declinationNumericUpDown.Enabled = false;
                    declinationLabel.Enabled = false;
                    degLabel.Enabled = false;
                    speedUnitOfMeasurementComboBox.Enabled = false;
                    speedUnitOfMeasurementLabel.Enabled = false;
                    speedDampingComboBox.Enabled = false;
                    speedDampingLabel.Enabled = false;
                    headingDampingComboBox.Enabled = false;
                    headingDampingLabel.Enabled = false;
                    maxSpeedModeComboBox.Enabled = false;
                    maxSpeedModeLabel.Enabled = false;
                    barGraphOptionComboBox.Enabled = false;
                    barGraphOptionLabel.Enabled = false;
                    deviceOperationOptionComboBox.Enabled = true;
                    deviceOperationOptionLabel.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Resets the controls only; nothing reaches the device until OK. The mode is set first so
        /// that its change handler enables all controls as for sailing. The defaults are every 2
        /// seconds, knots, ten-second average, 1 second damping for both speed and heading,
        /// header/lift bar graph, and declination 0.
        /// </summary>
        private void OnDefaultButtonClick(object sender, EventArgs e)
        {
            deviceOperationOptionComboBox.SelectedIndex = (int)DeviceOperationOptionIndex.Sailing;
            loggingRateComboBox.SelectedIndex = (int)LoggingRateComboBoxIndex.HalfHz;
            speedUnitOfMeasurementComboBox.SelectedIndex = (int)SpeedUnitOfMeasurementIndex.Knots;
            maxSpeedModeComboBox.SelectedIndex = (int)MaxSpeedModeIndex.TenSecondSpeed;
            speedDampingComboBox.SelectedIndex = (int)DampingOptionIndex.OneSecond;
            headingDampingComboBox.SelectedIndex = (int)DampingOptionIndex.OneSecond;
            barGraphOptionComboBox.SelectedIndex = (int)BarGraphOptionIndex.DisplayHeaderLifterAngle;
            // According to the control's tooltip, 0 degrees makes the compass display true
            // heading.
            declinationNumericUpDown.Value = 0;
        }

        #region Combo box indexes

        /// <summary>
        /// Each index enum lists its combo box's designer items in order. Reordering or inserting
        /// an item without updating the matching enum would pair items with the wrong settings in
        /// both the Get and Set methods.
        /// </summary>
        private enum BarGraphOptionIndex
        {
            DisplayHeaderLifterAngle = 0,
            DisableBarGraph = 1,
        }

        /// <summary>
        /// Shared by speed and heading damping: 0 is "No Damping" and 8 is "4 minutes".
        /// </summary>
        private enum DampingOptionIndex
        {
            NoDamping = 0,
            OneSecond = 1,
            TwoSeconds = 2,
            FiveSeconds = 3,
            TenSeconds = 4,
            ThirtySeconds = 5,
            OneMinute = 6,
            TwoMinutes = 7,
            FourMinutes = 8,
        }

        /// <summary>
        /// Positions in the device operation list. Index 3 is the data logger item, whose text says
        /// it displays blank.
        /// </summary>
        private enum DeviceOperationOptionIndex
        {
            Sailing = 0,
            Race = 1,
            MotorSports = 2,
            DataLogger = 3,
        }

        /// <summary>
        /// Indexes 0, 1 and 2 are 1 Hz, 1/2 Hz and 1/4 Hz, in the list's order.
        /// </summary>
        private enum LoggingRateComboBoxIndex
        {
            OneHz = 0,
            HalfHz = 1,
            QuarterHz = 2,
        }

        /// <summary>
        /// The names follow the display texts only loosely: InstantaneousSpeed is "Display Max
        /// Speed", and the third entry is the option that flashes between both.
        /// </summary>
        private enum MaxSpeedModeIndex
        {
            InstantaneousSpeed = 0,
            TenSecondSpeed = 1,
            InstantaneousAndTenSecondSpeed = 2,
        }

        /// <summary>
        /// The four units, in the same order as the list items.
        /// </summary>
        private enum SpeedUnitOfMeasurementIndex
        {
            Knots = 0,
            MilesPerHour = 1,
            KilometersPerHour = 2,
            MetersPerSecond = 3,
        }

        #endregion
    }
}
