/*
 * Shows a dialog that edits the full settings of the connected device, held as a
 * FullDeviceSettings object on the shared ProgramState. The constructor fills every control from
 * that object through paired Set* methods. On OK, UpdateDevice copies the controls back into the
 * same object through the matching Get* methods, and its record is written to the device on a
 * BackgroundWorker. Combo boxes and checked lists are tied to device values through private index
 * enums, whose numbers must follow the item order built in InitializeComponent. The Default button
 * only rewrites the controls, and Cancel has no handler, so the settings object is left as it was.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorvenix.DeviceLib;
using Dorvenix.FirmwareLib;
using Dorvenix.FirmwareLib.Generation2.SC1.Full;

namespace Dorvenix.ControlCenter2
{
    /// <summary>
    /// Open this form only while a device is connected whose DeviceSettings is a
    /// FullDeviceSettings, because the constructor casts and reads those settings at once.
    /// </summary>
    public class FullDeviceSettingsForm : Form
    {
        /// <summary>
        /// Owns the ToolTip created in InitializeComponent and is disposed in Dispose, which
        /// releases the ToolTip with it.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private TextBox ftdiSerialTextBox;
        private Label firstNameLabel;
        private ComboBox loggingRateComboBox;
        private ComboBox timerExpireModeComboBox;
        /// <summary>
        /// Six items whose positions are fixed by ModeEnableListBoxIndex; both SetEnabledModes and
        /// GetEnabledModes address items by those numbers.
        /// </summary>
        private CheckedListBox modeEnableCheckedListBox;
        private Label timeExpiredModeLabel;
        private Label loggingRateLabel;
        private Button okButton;
        private Button cancelButton;
        private NumericUpDown declinationNumericUpDown;
        private Label declinationLabel;
        private Label degLabel;
        /// <summary>
        /// Built with the components container, so it is disposed along with that container rather
        /// than on its own.
        /// </summary>
        private ToolTip deviceSettingToolTip;

        /// <summary>
        /// Values are positions in modeEnableCheckedListBox (Speed, Compass, Tactical Compass, VMG,
        /// Timer, Startline). Reordering the items without renumbering this enum would tie checks
        /// to the wrong DeviceMode flags.
        /// </summary>
        private enum ModeEnableListBoxIndex
        {
            Speedometer = 0,
            Compass = 1,
            TacticalCompass = 2,
            VelocityMadeGood = 3,
            Timer = 4,
            StartLine = 5
        }

        /// <summary>
        /// Positions of the three logging-rate items. GetRecordMode maps 0, 1 and 2 to
        /// RecordMode.All, EveryTwo and EveryFour, matching the item texts of a sample every one,
        /// two or four seconds.
        /// </summary>
        private enum LoggingRateComboBoxIndex
        {
            OneHz = 0,
            HalfHz = 1,
            QuarterHz = 2
        }

        /// <summary>
        /// Same numbers as the other mode enums, but it describes only timerExpireModeComboBox, so
        /// that box's items can be reordered by editing this enum alone.
        /// </summary>
        private enum TimerExpireModeComboBoxIndex
        {
            Speedometer = 0,
            Compass = 1,
            TacticalCompass = 2,
            VelocityMadeGood = 3,
            Timer = 4,
            StartLine = 5
        }

        /// <summary>
        /// Position i in StartSequenceCheckedListBox is the "i+1:00" item, so index 3 stands for
        /// the four-minute mark. Unlike the other index enums, this one is public.
        /// </summary>
        public enum StartSequenceIndex
        {
            SyncAtOneMinute = 0,
            SyncAtTwoMinutes,
            SyncAtThreeMinutes,
            SyncAtFourMinutes,
            SyncAtFiveMinutes,
            SyncAtSixMinutes,
            SyncAtSevenMinutes,
            SyncAtEightMinutes,
            SyncAtNineMinutes,
        }

        /// <summary>
        /// Positions of the four items in speedUnitOfMeasurementComboBox, from knots at 0 to
        /// meters/second at 3.
        /// </summary>
        private enum SpeedUnitOfMeasurementIndex
        {
            Knots = 0,
            MilesPerHour = 1,
            KilometersPerHour = 2,
            MetersPerSecond = 3,
        }
        /// <summary>
        /// Positions of the nine damping items, from "No Damping" at 0 to "4 minutes" at 8. The
        /// index is not the number of seconds: FiveSeconds is 3.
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
        /// Describes only startlineExpireModeComboBox. Its values equal those of
        /// TimerExpireModeComboBoxIndex, but the two are kept apart so each box has its own
        /// mapping.
        /// </summary>
        private enum StartlineExpireModeComboBoxIndex
        {
            Speedometer = 0,
            Compass = 1,
            TacticalCompass = 2,
            VelocityMadeGood = 3,
            Timer = 4,
            StartLine = 5
        }

        /// <summary>
        /// The shared program state. The form reads ConnectedDevice and MainForm from it, and it
        /// writes the device's settings object and CurrentAction back into it.
        /// </summary>
        private readonly ProgramState _programState = ProgramState.Instance();
        /// <summary>
        /// Multi-column checked list with nine minute marks. The item at index i maps to one
        /// StartSequence flag.
        /// </summary>
        private CheckedListBox StartSequenceCheckedListBox;
        private GroupBox timerSettingsGroupBox;
        private GroupBox lockSettingsGroupBox;
        private GroupBox deviceOptionsGroupBox;
        private CheckBox speedLockEnabledCheckBox;
        private Label speedLockUnitsLabel;
        private Label speedLockValueLabel;
        private NumericUpDown speedLockValueNumericUpDown;
        private Label timeoutLockUnitsLabel;
        private Label timeoutLockValueLabel;
        private NumericUpDown timeoutLockValueNumericUpDown;
        private CheckBox timeoutLockEnabledCheckBox;
        private CheckBox isBeepEnabledCheckBox;
        private GroupBox enabledModesGroupBox;
        private Label modeSelctionLabel;
        private ComboBox speedUnitOfMeasurementComboBox;
        private Label speedUnitOfMeasurementLabel;
        private ComboBox startlineExpireModeComboBox;
        private Label startlineExpireModeLabel;
        private Label startSequenceSyncPointsLabel;
        private GroupBox startlineSettingsGroupBox;
        private Label dampingLabel;
        private ComboBox dampingComboBox;
        private Button defaultButton;

        /// <summary>
        /// InitializeComponent must run first, because RefreshUI writes into controls that exist
        /// only after it.
        /// </summary>
        public FullDeviceSettingsForm()
        {
            InitializeComponent();
            RefreshUI();
        }

        /// <summary>
        /// Overwrites every editable control from the device's current settings, so the dialog
        /// opens showing what the device holds. Settings values with no matching item leave that
        /// box with no selection.
        /// </summary>
        private void RefreshUI()
        {
            // A direct cast, so settings of any other type throw InvalidCastException here, in the
            // constructor.
            var deviceSettings = (FullDeviceSettings)_programState.ConnectedDevice.DeviceSettings;

            // The box allows -90 to 90. A stored declination outside that range makes the
            // NumericUpDown setter throw ArgumentOutOfRangeException.
            declinationNumericUpDown.Value = deviceSettings.Declination;

            SetRecordMode(deviceSettings);
            SetSpeedUnitOfMeasurement(deviceSettings);
            SetDampingOption(deviceSettings);
            isBeepEnabledCheckBox.Checked = deviceSettings.IsBeepEnabled;
            SetEnabledModes(deviceSettings);
            SetLockValues(deviceSettings);
            SetStartSequence(deviceSettings);
            SetTimerExpiredMode(deviceSettings);
            SetStartlineExpiredMode(deviceSettings);
        }

        /// <summary>
        /// Writes the control values into the device's existing settings object in place, not into
        /// a copy. An exception from a later Get* call leaves the earlier properties already
        /// changed.
        /// </summary>
        private void UpdateDevice()
        {
            var deviceSettings = (FullDeviceSettings)_programState.ConnectedDevice.DeviceSettings;

            // The cast truncates toward zero, so any fraction in the box is dropped, for example
            // 12.7 becomes 12.
            deviceSettings.Declination = (int)declinationNumericUpDown.Value;
            // This call and the other combo-box getters throw ApplicationException when their box
            // has no selection. That happens if Set* found an unknown device value and the user
            // picked nothing.
            deviceSettings.RecordMode = GetRecordMode();
            deviceSettings.SpeedUnitOfMeasurement = GetSpeedUnitOfMeasurement();
            deviceSettings.Damping = GetDampingOption();
            deviceSettings.IsBeepEnabled = isBeepEnabledCheckBox.Checked;

            GetEnabledModes(deviceSettings);
            GetLockValues(deviceSettings);
            GetStartSequence(deviceSettings);
            deviceSettings.TimerExpiredMode = GetTimerExpiredMode();
            deviceSettings.StartlineExpiredMode = GetStartlineExpiredMode();
        }

        /// <summary>
        /// Turns the logging-rate selection into a RecordMode. For example, index 1 ("1/2 Hz")
        /// gives RecordMode.EveryTwo.
        /// </summary>
        private RecordMode GetRecordMode()
        {
            switch ((LoggingRateComboBoxIndex)loggingRateComboBox.SelectedIndex)
            {
                case LoggingRateComboBoxIndex.OneHz:
                    return RecordMode.All;
                case LoggingRateComboBoxIndex.HalfHz:
                    return RecordMode.EveryTwo;
                case LoggingRateComboBoxIndex.QuarterHz:
                    return RecordMode.EveryFour;
                // Reached when SelectedIndex is -1, that is, no item is selected.
                default:
                    throw new ApplicationException("Unhandled logging rate combo box index.");
            }
        }

        /// <summary>
        /// Inverse of GetRecordMode. A RecordMode outside the three handled values clears the
        /// selection instead of throwing.
        /// </summary>
        private void SetRecordMode(FullDeviceSettings ds)
        {
            switch (ds.RecordMode)
            {
                case RecordMode.All:
                    loggingRateComboBox.SelectedIndex = (int)LoggingRateComboBoxIndex.OneHz;
                    break;
                case RecordMode.EveryTwo:
                    loggingRateComboBox.SelectedIndex = (int)LoggingRateComboBoxIndex.HalfHz;
                    break;
                case RecordMode.EveryFour:
                    loggingRateComboBox.SelectedIndex = (int)LoggingRateComboBoxIndex.QuarterHz;
                    break;
                default:
                    // -1 leaves the drop-down list empty. GetRecordMode will then throw on OK
                    // unless the user picks an item first.
                    loggingRateComboBox.SelectedIndex = -1;
                    break;
            }
        }

        /// <summary>
        /// Maps each of the nine damping positions to its DampingOption. For example, index 3 gives
        /// FiveSeconds.
        /// </summary>
        private DampingOption GetDampingOption()
        {
            switch ((DampingOptionIndex)dampingComboBox.SelectedIndex)
            {
                case DampingOptionIndex.NoDamping:
                    return DampingOption.NoDamping;
                case DampingOptionIndex.OneSecond:
                    return DampingOption.OneSecond;
                case DampingOptionIndex.TwoSeconds:
                    return DampingOption.TwoSeconds;
                case DampingOptionIndex.FiveSeconds:
                    return DampingOption.FiveSeconds;
                case DampingOptionIndex.TenSeconds:
                    return DampingOption.TenSeconds;
                case DampingOptionIndex.ThirtySeconds:
                    return DampingOption.ThirtySeconds;
                case DampingOptionIndex.OneMinute:
                    return DampingOption.OneMinute;
                case DampingOptionIndex.TwoMinutes:
                    return DampingOption.TwoMinutes;
                case DampingOptionIndex.FourMinutes:
                    return DampingOption.FourMinutes;
                default:
                    throw new ApplicationException("Unhandled damping combo box index.");
            }
        }

        /// <summary>
        /// Inverse of GetDampingOption. An unhandled DampingOption clears the selection.
        /// </summary>
        private void SetDampingOption(FullDeviceSettings ds)
        {
            switch (ds.Damping)
            {
                case DampingOption.NoDamping:
                    dampingComboBox.SelectedIndex = (int)DampingOptionIndex.NoDamping;
                    break;
                case DampingOption.OneSecond:
                    dampingComboBox.SelectedIndex = (int)DampingOptionIndex.OneSecond;
                    break;
                case DampingOption.TwoSeconds:
                    dampingComboBox.SelectedIndex = (int)DampingOptionIndex.TwoSeconds;
                    break;
                case DampingOption.FiveSeconds:
                    dampingComboBox.SelectedIndex = (int)DampingOptionIndex.FiveSeconds;
                    break;
                case DampingOption.TenSeconds:
                    dampingComboBox.SelectedIndex = (int)DampingOptionIndex.TenSeconds;
                    break;
                case DampingOption.ThirtySeconds:
                    dampingComboBox.SelectedIndex = (int)DampingOptionIndex.ThirtySeconds;
                    break;
                case DampingOption.OneMinute:
                    dampingComboBox.SelectedIndex = (int)DampingOptionIndex.OneMinute;
                    break;
                case DampingOption.TwoMinutes:
                    dampingComboBox.SelectedIndex = (int)DampingOptionIndex.TwoMinutes;
                    break;
                case DampingOption.FourMinutes:
                    dampingComboBox.SelectedIndex = (int)DampingOptionIndex.FourMinutes;
                    break;
                default:
                    dampingComboBox.SelectedIndex = -1;
                    break;
            }
        }

        /// <summary>
        /// Maps positions 0 to 3 of the speed-unit box to SpeedUnitOfMeasurement values; -1 throws.
        /// </summary>
        private SpeedUnitOfMeasurement GetSpeedUnitOfMeasurement()
        {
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

        /// <summary>
        /// Inverse of GetSpeedUnitOfMeasurement. An unhandled unit leaves the box without a
        /// selection.
        /// </summary>
        private void SetSpeedUnitOfMeasurement(FullDeviceSettings ds)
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
        /// Rebuilds the EnabledModes flag set from the checked items of modeEnableCheckedListBox.
        /// </summary>
        private void GetEnabledModes(FullDeviceSettings ds)
        {
            // Rebuilt from None plus the checked items, so a mode bit with no list item is not
            // carried over from the device.
            ds.EnabledModes = DeviceMode.None;

            // GetDeviceModeForThisListBoxItem is called for every item before the checked test. An
            // item past index 5 therefore throws ArgumentOutOfRangeException even when it is
            // unchecked, so the list must hold exactly the six mapped items.
            for (var i = 0; i < modeEnableCheckedListBox.Items.Count; i++)
            {
                var isChecked = modeEnableCheckedListBox.GetItemChecked(i);
                var deviceMode = GetDeviceModeForThisListBoxItem(i);
                if (!isChecked)
                {
                    continue;
                }
                // For example, with items 0 and 4 checked, the result is DeviceMode.Speedometer |
                // DeviceMode.Timer.
                ds.EnabledModes |= deviceMode;
            }
        }

        /// <summary>
        /// Sets each of the six mode items to checked or unchecked from EnabledModes. Every item is
        /// set explicitly, so no earlier check state survives.
        /// </summary>
        private void SetEnabledModes(FullDeviceSettings ds)
        {
            var enabledModes = ds.EnabledModes;

            // Masking and comparing with the flag is true only when all bits of that flag are set.
            // Other bits in EnabledModes are not shown.
            var isSpeedEnabled = (enabledModes & DeviceMode.Speedometer) == DeviceMode.Speedometer;
            var isCompassEnabled = (enabledModes & DeviceMode.Compass) == DeviceMode.Compass;
            var isVmgEnabled = (enabledModes & DeviceMode.VelocityMadeGood) == DeviceMode.VelocityMadeGood;
            var isTimerEnabled = (enabledModes & DeviceMode.Timer) == DeviceMode.Timer;
            var isStartLineEnabled = (enabledModes & DeviceMode.StartLine) == DeviceMode.StartLine;
            var isTacticalCompassEnabled = (enabledModes & DeviceMode.TacticalCompass) == DeviceMode.TacticalCompass;

            // Items are addressed by enum value, so the order of these calls does not matter.
            modeEnableCheckedListBox.SetItemChecked((int)ModeEnableListBoxIndex.Speedometer, isSpeedEnabled);
            modeEnableCheckedListBox.SetItemChecked((int)ModeEnableListBoxIndex.Compass, isCompassEnabled);
            modeEnableCheckedListBox.SetItemChecked((int)ModeEnableListBoxIndex.VelocityMadeGood, isVmgEnabled);
            modeEnableCheckedListBox.SetItemChecked((int)ModeEnableListBoxIndex.Timer, isTimerEnabled);
            modeEnableCheckedListBox.SetItemChecked((int)ModeEnableListBoxIndex.StartLine, isStartLineEnabled);
            modeEnableCheckedListBox.SetItemChecked((int)ModeEnableListBoxIndex.TacticalCompass, isTacticalCompassEnabled);
        }

        /// <summary>
        /// Copies both lock switches and their thresholds into the settings. Each value is stored
        /// even when its lock is disabled.
        /// </summary>
        private void GetLockValues(FullDeviceSettings ds)
        {
            ds.IsTimeoutLockEnabled = timeoutLockEnabledCheckBox.Checked;
            // Convert.ToInt32 rounds a decimal to the nearest integer, with halves going to the
            // even number, so 20 stays 20.
            ds.TimeoutLockValue = Convert.ToInt32(timeoutLockValueNumericUpDown.Value);
            ds.IsSpeedLockEnabled = speedLockEnabledCheckBox.Checked;
            // The box keeps one decimal place, so a value such as 2.5 converts to 2.5f.
            ds.SpeedLockValue = Convert.ToSingle(speedLockValueNumericUpDown.Value);
        }

        /// <summary>
        /// Fills the lock controls from the settings. Both numeric boxes have Minimum 1 and the
        /// NumericUpDown default Maximum of 100.
        /// </summary>
        private void SetLockValues(FullDeviceSettings ds)
        {
            timeoutLockEnabledCheckBox.Checked = ds.IsTimeoutLockEnabled;
            // A stored timeout below 1 or above 100 makes this setter throw
            // ArgumentOutOfRangeException.
            timeoutLockValueNumericUpDown.Value = ds.TimeoutLockValue;
            speedLockEnabledCheckBox.Checked = ds.IsSpeedLockEnabled;
            // Convert.ToDecimal(float) keeps about seven significant digits, so 2.5f becomes 2.5m.
            // The value must also fall within 1 to 100.
            speedLockValueNumericUpDown.Value = Convert.ToDecimal(ds.SpeedLockValue);
        }

        /// <summary>
        /// Turns the checked minute marks into a StartSequence flag set. For example, items 0, 3
        /// and 4 give SyncAtOneMinute | SyncAtFourMinutes | SyncAtFiveMinutes.
        /// </summary>
        private void GetStartSequence(FullDeviceSettings ds)
        {
            // Rebuilt from None, so unchecked minute marks clear earlier flags. Indices beyond the
            // nine known ones fall through the switch and are ignored.
            ds.StartSequence = StartSequence.None;
            for (var i = 0; i < StartSequenceCheckedListBox.Items.Count; i++)
            {
                if (!StartSequenceCheckedListBox.GetItemChecked(i))
                {
                    continue;
                }

                // The item index is cast straight to StartSequenceIndex, which relies on the item
                // at position i being the minute mark i+1.
                switch ((StartSequenceIndex)i)
                {
                    case StartSequenceIndex.SyncAtOneMinute:
                        ds.StartSequence |= StartSequence.SyncAtOneMinute;
                        break;
                    case StartSequenceIndex.SyncAtTwoMinutes:
                        ds.StartSequence |= StartSequence.SyncAtTwoMinutes;
                        break;
                    case StartSequenceIndex.SyncAtThreeMinutes:
                        ds.StartSequence |= StartSequence.SyncAtThreeMinutes;
                        break;
                    case StartSequenceIndex.SyncAtFourMinutes:
                        ds.StartSequence |= StartSequence.SyncAtFourMinutes;
                        break;
                    case StartSequenceIndex.SyncAtFiveMinutes:
                        ds.StartSequence |= StartSequence.SyncAtFiveMinutes;
                        break;
                    case StartSequenceIndex.SyncAtSixMinutes:
                        ds.StartSequence |= StartSequence.SyncAtSixMinutes;
                        break;
                    case StartSequenceIndex.SyncAtSevenMinutes:
                        ds.StartSequence |= StartSequence.SyncAtSevenMinutes;
                        break;
                    case StartSequenceIndex.SyncAtEightMinutes:
                        ds.StartSequence |= StartSequence.SyncAtEightMinutes;
                        break;
                    case StartSequenceIndex.SyncAtNineMinutes:
                        ds.StartSequence |= StartSequence.SyncAtNineMinutes;
                        break;
                }
            }
        }

        /// <summary>
        /// Checks or unchecks each of the nine minute marks from the StartSequence flags. Every
        /// item is set explicitly, so no earlier check state survives.
        /// </summary>
        private void SetStartSequence(FullDeviceSettings ds)
        {
            var ss = ds.StartSequence;
            // True only when all bits of that flag are present in the stored sequence.
            var isOneMinuteSyncEnabled = (ss & StartSequence.SyncAtOneMinute) == StartSequence.SyncAtOneMinute;
            var isTwoMinutesSyncEnabled = (ss & StartSequence.SyncAtTwoMinutes) == StartSequence.SyncAtTwoMinutes;
            var isThreeMinutesSyncEnabled = (ss & StartSequence.SyncAtThreeMinutes) == StartSequence.SyncAtThreeMinutes;
            var isFourMinutesSyncEnabled = (ss & StartSequence.SyncAtFourMinutes) == StartSequence.SyncAtFourMinutes;
            var isFiveMinutesSyncEnabled = (ss & StartSequence.SyncAtFiveMinutes) == StartSequence.SyncAtFiveMinutes;
            var isSixMinutesSyncEnabled = (ss & StartSequence.SyncAtSixMinutes) == StartSequence.SyncAtSixMinutes;
            var isSevenMinutesSyncEnabled = (ss & StartSequence.SyncAtSevenMinutes) == StartSequence.SyncAtSevenMinutes;
            var isEightMinutesSyncEnabled = (ss & StartSequence.SyncAtEightMinutes) == StartSequence.SyncAtEightMinutes;
            var isNineMinutesSyncEnabled = (ss & StartSequence.SyncAtNineMinutes) == StartSequence.SyncAtNineMinutes;

            StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtOneMinute, isOneMinuteSyncEnabled);
            StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtTwoMinutes, isTwoMinutesSyncEnabled);
            StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtThreeMinutes, isThreeMinutesSyncEnabled);
            StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtFourMinutes, isFourMinutesSyncEnabled);
            StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtFiveMinutes, isFiveMinutesSyncEnabled);
            StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtSixMinutes, isSixMinutesSyncEnabled);
            StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtSevenMinutes, isSevenMinutesSyncEnabled);
            StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtEightMinutes, isEightMinutesSyncEnabled);
            StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtNineMinutes, isNineMinutesSyncEnabled);
        }

        /// <summary>
        /// Maps the selected item to the single DeviceMode shown when the timer expires. Index 2
        /// gives TacticalCompass, matching the box's item order.
        /// </summary>
        private DeviceMode GetTimerExpiredMode()
        {
            switch ((TimerExpireModeComboBoxIndex)timerExpireModeComboBox.SelectedIndex)
            {
                case TimerExpireModeComboBoxIndex.Speedometer:
                    return DeviceMode.Speedometer;
                case TimerExpireModeComboBoxIndex.Compass:
                    return DeviceMode.Compass;
                case TimerExpireModeComboBoxIndex.VelocityMadeGood:
                    return DeviceMode.VelocityMadeGood;
                case TimerExpireModeComboBoxIndex.Timer:
                    return DeviceMode.Timer;
                case TimerExpireModeComboBoxIndex.StartLine:
                    return DeviceMode.StartLine;
                case TimerExpireModeComboBoxIndex.TacticalCompass:
                    return DeviceMode.TacticalCompass;
                default:
                    throw new ApplicationException("Unhandled timer expire mode combo box index.");
            }
        }

        /// <summary>
        /// Inverse of GetTimerExpiredMode. Only a value equal to one single mode matches a case, so
        /// None or a combination of flags clears the selection.
        /// </summary>
        private void SetTimerExpiredMode(FullDeviceSettings ds)
        {
            switch (ds.TimerExpiredMode)
            {
                case DeviceMode.Speedometer:
                    timerExpireModeComboBox.SelectedIndex = (int)TimerExpireModeComboBoxIndex.Speedometer;
                    break;
                case DeviceMode.Compass:
                    timerExpireModeComboBox.SelectedIndex = (int)TimerExpireModeComboBoxIndex.Compass;
                    break;
                case DeviceMode.VelocityMadeGood:
                    timerExpireModeComboBox.SelectedIndex = (int)TimerExpireModeComboBoxIndex.VelocityMadeGood;
                    break;
                case DeviceMode.Timer:
                    timerExpireModeComboBox.SelectedIndex = (int)TimerExpireModeComboBoxIndex.Timer;
                    break;
                case DeviceMode.StartLine:
                    timerExpireModeComboBox.SelectedIndex = (int)TimerExpireModeComboBoxIndex.StartLine;
                    break;
                case DeviceMode.TacticalCompass:
                    timerExpireModeComboBox.SelectedIndex = (int)TimerExpireModeComboBoxIndex.TacticalCompass;
                    break;
                default:
                    timerExpireModeComboBox.SelectedIndex = -1;
                    break;
            }
        }

        /// <summary>
        /// Same mapping as GetTimerExpiredMode, but read from startlineExpireModeComboBox.
        /// </summary>
        private DeviceMode GetStartlineExpiredMode()
        {
            switch ((StartlineExpireModeComboBoxIndex)startlineExpireModeComboBox.SelectedIndex)
            {
                case StartlineExpireModeComboBoxIndex.Speedometer:
                    return DeviceMode.Speedometer;
                case StartlineExpireModeComboBoxIndex.Compass:
                    return DeviceMode.Compass;
                case StartlineExpireModeComboBoxIndex.VelocityMadeGood:
                    return DeviceMode.VelocityMadeGood;
                case StartlineExpireModeComboBoxIndex.Timer:
                    return DeviceMode.Timer;
                case StartlineExpireModeComboBoxIndex.StartLine:
                    return DeviceMode.StartLine;
                case StartlineExpireModeComboBoxIndex.TacticalCompass:
                    return DeviceMode.TacticalCompass;
                default:
                    throw new ApplicationException("Unhandled startline expire mode combo box index.");
            }
        }

        /// <summary>
        /// Inverse of GetStartlineExpiredMode. A stored value that is not exactly one handled mode
        /// leaves the box empty.
        /// </summary>
        private void SetStartlineExpiredMode(FullDeviceSettings ds)
        {
            switch (ds.StartlineExpiredMode)
            {
                case DeviceMode.Speedometer:
                    startlineExpireModeComboBox.SelectedIndex = (int)StartlineExpireModeComboBoxIndex.Speedometer;
                    break;
                case DeviceMode.Compass:
                    startlineExpireModeComboBox.SelectedIndex = (int)StartlineExpireModeComboBoxIndex.Compass;
                    break;
                case DeviceMode.VelocityMadeGood:
                    startlineExpireModeComboBox.SelectedIndex = (int)StartlineExpireModeComboBoxIndex.VelocityMadeGood;
                    break;
                case DeviceMode.Timer:
                    startlineExpireModeComboBox.SelectedIndex = (int)StartlineExpireModeComboBoxIndex.Timer;
                    break;
                case DeviceMode.StartLine:
                    startlineExpireModeComboBox.SelectedIndex = (int)StartlineExpireModeComboBoxIndex.StartLine;
                    break;
                case DeviceMode.TacticalCompass:
                    startlineExpireModeComboBox.SelectedIndex = (int)StartlineExpireModeComboBoxIndex.TacticalCompass;
                    break;
                default:
                    startlineExpireModeComboBox.SelectedIndex = -1;
                    break;
            }
        }

        /// <summary>
        /// Translates a modeEnableCheckedListBox position into its DeviceMode flag. It is static
        /// because it reads no control state.
        /// </summary>
        private static DeviceMode GetDeviceModeForThisListBoxItem(int listBoxItemIndex)
        {
            switch ((ModeEnableListBoxIndex)listBoxItemIndex)
            {
                case ModeEnableListBoxIndex.Speedometer:
                    return DeviceMode.Speedometer;
                case ModeEnableListBoxIndex.Compass:
                    return DeviceMode.Compass;
                case ModeEnableListBoxIndex.VelocityMadeGood:
                    return DeviceMode.VelocityMadeGood;
                case ModeEnableListBoxIndex.Timer:
                    return DeviceMode.Timer;
                case ModeEnableListBoxIndex.StartLine:
                    return DeviceMode.StartLine;
                case ModeEnableListBoxIndex.TacticalCompass:
                    return DeviceMode.TacticalCompass;
                default:
                    // Any index outside 0 to 5 ends here.
                    throw new ArgumentOutOfRangeException("listBoxItemIndex");
            }
        }

        /// <summary>
        /// Commits the form values to the shared settings object, then starts an asynchronous write
        /// of its record to the device.
        /// </summary>
        private void OnOkButtonClick(object sender, EventArgs e)
        {
            // Must come before GetRecord so that the record reflects the edited values.
            UpdateDevice();

            var parameters = new WriteDeviceSettingsCommandParameters();
            // The record is built on the UI thread before the worker starts. Edits made later to
            // the settings object are therefore not part of this write.
            var recordToWrite = ((FullDeviceSettings)_programState.ConnectedDevice.DeviceSettings).GetRecord();
            parameters.RecordToWrite = recordToWrite;

            // Neither cancellation nor progress reporting is enabled, so the only signal back is
            // RunWorkerCompleted.
            var backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = false };
            backgroundWorker.DoWork += CommandExecuteHelper.DoExecute;
            // Completion is handled by the main form, not by this dialog. The OK button's
            // DialogResult closes a modally shown dialog while the write may still be running.
            backgroundWorker.RunWorkerCompleted += _programState.MainForm.OnWriteDeviceSettingsRunWorkerCompleted;
            backgroundWorker.WorkerReportsProgress = false;
            var executeArgument = new CommandExecuteHelperArgument(
                _programState.ConnectedDevice, CommandType.WriteDeviceSettings, parameters, true);

            // The device is marked as updating before the worker starts, so the state is already
            // set when DoExecute begins.
            _programState.ConnectedDevice.CurrentAction = ConnectedDeviceAction.UpdatingDeviceSettings;
            // The in-memory settings already hold the form's values whatever the outcome of the
            // write.
            backgroundWorker.RunWorkerAsync(executeArgument);
        }

        /// <summary>
        /// Resets only the controls to a fixed set of values. Nothing reaches the device until OK
        /// runs UpdateDevice.
        /// </summary>
        private void OnDefaultButtonClick(object sender, EventArgs e)
        {
            // Zero falls within the -90 to 90 range of the declination box.
            this.declinationNumericUpDown.Value = 0;
            // Index 1 is the "1/2 Hz" item, which GetRecordMode turns into RecordMode.EveryTwo.
            this.loggingRateComboBox.SelectedIndex = (int)LoggingRateComboBoxIndex.HalfHz;
            this.speedUnitOfMeasurementComboBox.SelectedIndex = (int)SpeedUnitOfMeasurementIndex.Knots;
            this.dampingComboBox.SelectedIndex = (int)DampingOptionIndex.OneSecond;
            this.startlineExpireModeComboBox.SelectedIndex = (int)StartlineExpireModeComboBoxIndex.Compass;
            this.timerExpireModeComboBox.SelectedIndex = (int)TimerExpireModeComboBoxIndex.Speedometer;
            this.isBeepEnabledCheckBox.Checked = true;
            // The default sync points are the 1, 4 and 5 minute marks. Each of the nine items is
            // set explicitly so that earlier checks are cleared.
            this.StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtOneMinute, true);
            this.StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtTwoMinutes, false);
            this.StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtThreeMinutes, false);
            this.StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtFourMinutes, true);
            this.StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtFiveMinutes, true);
            this.StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtSixMinutes, false);
            this.StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtSevenMinutes, false);
            this.StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtEightMinutes, false);
            this.StartSequenceCheckedListBox.SetItemChecked((int)StartSequenceIndex.SyncAtNineMinutes, false);
            // All six modes are enabled. Each item is set by index, so the call order does not
            // matter.
            this.modeEnableCheckedListBox.SetItemChecked((int)ModeEnableListBoxIndex.Speedometer, true);
            this.modeEnableCheckedListBox.SetItemChecked((int)ModeEnableListBoxIndex.Compass, true);
            this.modeEnableCheckedListBox.SetItemChecked((int)ModeEnableListBoxIndex.TacticalCompass, true);
            this.modeEnableCheckedListBox.SetItemChecked((int)ModeEnableListBoxIndex.VelocityMadeGood, true);
            this.modeEnableCheckedListBox.SetItemChecked((int)ModeEnableListBoxIndex.Timer, true);
            this.modeEnableCheckedListBox.SetItemChecked((int)ModeEnableListBoxIndex.StartLine, true);
            // Both locks are turned off, but their values are still set, and GetLockValues stores
            // those values on OK.
            this.timeoutLockEnabledCheckBox.Checked = false;
            this.timeoutLockValueNumericUpDown.Value = 20;
            this.speedLockEnabledCheckBox.Checked = false;
            // 2.0 falls within the 1 to 100 range and matches the box's one decimal place.
            this.speedLockValueNumericUpDown.Value = 2.0m;
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, not from a finalizer, and only if
            // InitializeComponent created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FullDeviceSettingsForm));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ftdiSerialTextBox = new System.Windows.Forms.TextBox();
            this.firstNameLabel = new System.Windows.Forms.Label();
            this.loggingRateComboBox = new System.Windows.Forms.ComboBox();
            this.timerExpireModeComboBox = new System.Windows.Forms.ComboBox();
            this.modeEnableCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.timeExpiredModeLabel = new System.Windows.Forms.Label();
            this.loggingRateLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.declinationNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.declinationLabel = new System.Windows.Forms.Label();
            this.degLabel = new System.Windows.Forms.Label();
            this.deviceSettingToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.StartSequenceCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.speedLockEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.speedLockValueNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.timeoutLockValueNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.timeoutLockEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.isBeepEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.speedUnitOfMeasurementComboBox = new System.Windows.Forms.ComboBox();
            this.startlineExpireModeComboBox = new System.Windows.Forms.ComboBox();
            this.dampingComboBox = new System.Windows.Forms.ComboBox();
            this.startSequenceSyncPointsLabel = new System.Windows.Forms.Label();
            this.timerSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.lockSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.timeoutLockUnitsLabel = new System.Windows.Forms.Label();
            this.timeoutLockValueLabel = new System.Windows.Forms.Label();
            this.speedLockUnitsLabel = new System.Windows.Forms.Label();
            this.speedLockValueLabel = new System.Windows.Forms.Label();
            this.deviceOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.dampingLabel = new System.Windows.Forms.Label();
            this.speedUnitOfMeasurementLabel = new System.Windows.Forms.Label();
            this.enabledModesGroupBox = new System.Windows.Forms.GroupBox();
            this.modeSelctionLabel = new System.Windows.Forms.Label();
            this.startlineExpireModeLabel = new System.Windows.Forms.Label();
            this.startlineSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.defaultButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.declinationNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speedLockValueNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutLockValueNumericUpDown)).BeginInit();
            this.timerSettingsGroupBox.SuspendLayout();
            this.lockSettingsGroupBox.SuspendLayout();
            this.deviceOptionsGroupBox.SuspendLayout();
            this.enabledModesGroupBox.SuspendLayout();
            this.startlineSettingsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tableLayoutPanel.ColumnCount = 6;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel.Controls.Add(this.ftdiSerialTextBox, 2, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // ftdiSerialTextBox
            // 
            this.ftdiSerialTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.ftdiSerialTextBox.Enabled = false;
            this.ftdiSerialTextBox.Location = new System.Drawing.Point(223, 3);
            this.ftdiSerialTextBox.MaxLength = 16;
            this.ftdiSerialTextBox.Name = "ftdiSerialTextBox";
            this.ftdiSerialTextBox.Size = new System.Drawing.Size(90, 20);
            this.ftdiSerialTextBox.TabIndex = 0;
            // 
            // firstNameLabel
            // 
            this.firstNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.firstNameLabel.AutoSize = true;
            this.firstNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firstNameLabel.Location = new System.Drawing.Point(113, 56);
            this.firstNameLabel.Name = "firstNameLabel";
            this.firstNameLabel.Size = new System.Drawing.Size(104, 13);
            this.firstNameLabel.TabIndex = 0;
            this.firstNameLabel.Text = "First Name";
            // 
            // loggingRateComboBox
            // 
            this.loggingRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.loggingRateComboBox.FormattingEnabled = true;
            this.loggingRateComboBox.Items.AddRange(new object[] {
            "1 Hz (every second)",
            "1/2 Hz (every 2 seconds)",
            "1/4 Hz (every 4 seconds)"});
            this.loggingRateComboBox.Location = new System.Drawing.Point(6, 71);
            this.loggingRateComboBox.Name = "loggingRateComboBox";
            this.loggingRateComboBox.Size = new System.Drawing.Size(185, 21);
            this.loggingRateComboBox.TabIndex = 1;
            this.deviceSettingToolTip.SetToolTip(this.loggingRateComboBox, "Rate at which the device logs data.");
            // 
            // timerExpireModeComboBox
            // 
            this.timerExpireModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timerExpireModeComboBox.FormattingEnabled = true;
            this.timerExpireModeComboBox.Items.AddRange(new object[] {
            "Speed",
            "Compass",
            "Tactical Compass",
            "VMG",
            "Timer",
            "Startline"});
            this.timerExpireModeComboBox.Location = new System.Drawing.Point(6, 190);
            this.timerExpireModeComboBox.Name = "timerExpireModeComboBox";
            this.timerExpireModeComboBox.Size = new System.Drawing.Size(185, 21);
            this.timerExpireModeComboBox.TabIndex = 2;
            this.deviceSettingToolTip.SetToolTip(this.timerExpireModeComboBox, "Mode displayed after Timer expires.");
            // 
            // modeEnableCheckedListBox
            // 
            this.modeEnableCheckedListBox.CheckOnClick = true;
            this.modeEnableCheckedListBox.FormattingEnabled = true;
            this.modeEnableCheckedListBox.Items.AddRange(new object[] {
            "Speed",
            "Compass",
            "Tactical Compass",
            "VMG",
            "Timer",
            "Startline"});
            this.modeEnableCheckedListBox.Location = new System.Drawing.Point(6, 32);
            this.modeEnableCheckedListBox.Name = "modeEnableCheckedListBox";
            this.modeEnableCheckedListBox.Size = new System.Drawing.Size(185, 94);
            this.modeEnableCheckedListBox.TabIndex = 0;
            this.deviceSettingToolTip.SetToolTip(this.modeEnableCheckedListBox, "Selection of modes enabled.");
            // 
            // timeExpiredModeLabel
            // 
            this.timeExpiredModeLabel.AutoSize = true;
            this.timeExpiredModeLabel.Location = new System.Drawing.Point(6, 174);
            this.timeExpiredModeLabel.Name = "timeExpiredModeLabel";
            this.timeExpiredModeLabel.Size = new System.Drawing.Size(127, 13);
            this.timeExpiredModeLabel.TabIndex = 6;
            this.timeExpiredModeLabel.Text = "Timer Mode Changes To:";
            // 
            // loggingRateLabel
            // 
            this.loggingRateLabel.AutoSize = true;
            this.loggingRateLabel.Location = new System.Drawing.Point(3, 55);
            this.loggingRateLabel.Name = "loggingRateLabel";
            this.loggingRateLabel.Size = new System.Drawing.Size(71, 13);
            this.loggingRateLabel.TabIndex = 8;
            this.loggingRateLabel.Text = "Logging Rate";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(266, 436);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OnOkButtonClick);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(344, 436);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // declinationNumericUpDown
            // 
            this.declinationNumericUpDown.Location = new System.Drawing.Point(6, 32);
            this.declinationNumericUpDown.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.declinationNumericUpDown.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.declinationNumericUpDown.Name = "declinationNumericUpDown";
            this.declinationNumericUpDown.Size = new System.Drawing.Size(65, 20);
            this.declinationNumericUpDown.TabIndex = 0;
            this.deviceSettingToolTip.SetToolTip(this.declinationNumericUpDown, "Local Magnetic Declination in degrees, E is positive W is negative.  \r\nWhen decli" +
                    "nation is defined, the compass displays magnetic heading.  \r\nEnter 0 deg to dis" +
                    "play true heading.");
            // 
            // declinationLabel
            // 
            this.declinationLabel.AutoSize = true;
            this.declinationLabel.Location = new System.Drawing.Point(6, 16);
            this.declinationLabel.Name = "declinationLabel";
            this.declinationLabel.Size = new System.Drawing.Size(106, 13);
            this.declinationLabel.TabIndex = 14;
            this.declinationLabel.Text = "Compass Declination";
            // 
            // degLabel
            // 
            this.degLabel.AutoSize = true;
            this.degLabel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.degLabel.Location = new System.Drawing.Point(77, 39);
            this.degLabel.Name = "degLabel";
            this.degLabel.Size = new System.Drawing.Size(25, 13);
            this.degLabel.TabIndex = 15;
            this.degLabel.Text = "deg";
            // 
            // StartSequenceCheckedListBox
            // 
            this.StartSequenceCheckedListBox.CheckOnClick = true;
            this.StartSequenceCheckedListBox.ColumnWidth = 60;
            this.StartSequenceCheckedListBox.FormattingEnabled = true;
            this.StartSequenceCheckedListBox.Items.AddRange(new object[] {
            "1:00",
            "2:00",
            "3:00",
            "4:00",
            "5:00",
            "6:00",
            "7:00",
            "8:00",
            "9:00"});
            this.StartSequenceCheckedListBox.Location = new System.Drawing.Point(6, 32);
            this.StartSequenceCheckedListBox.MultiColumn = true;
            this.StartSequenceCheckedListBox.Name = "StartSequenceCheckedListBox";
            this.StartSequenceCheckedListBox.Size = new System.Drawing.Size(185, 139);
            this.StartSequenceCheckedListBox.TabIndex = 1;
            this.deviceSettingToolTip.SetToolTip(this.StartSequenceCheckedListBox, "The timer will reset to and start at the highest enabled minute mark.\r\nWhen the t" +
                    "imer is counting down, it will synchronize to the next \r\nlowest enabled minute " +
                    "mark.");
            // 
            // speedLockEnabledCheckBox
            // 
            this.speedLockEnabledCheckBox.AutoSize = true;
            this.speedLockEnabledCheckBox.Location = new System.Drawing.Point(6, 91);
            this.speedLockEnabledCheckBox.Name = "speedLockEnabledCheckBox";
            this.speedLockEnabledCheckBox.Size = new System.Drawing.Size(126, 17);
            this.speedLockEnabledCheckBox.TabIndex = 8;
            this.speedLockEnabledCheckBox.Text = "Speed Lock Enabled";
            this.deviceSettingToolTip.SetToolTip(this.speedLockEnabledCheckBox, "If enabled the device will lock when speed is greater than the speed lock value.");
            this.speedLockEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // speedLockValueNumericUpDown
            // 
            this.speedLockValueNumericUpDown.DecimalPlaces = 1;
            this.speedLockValueNumericUpDown.Location = new System.Drawing.Point(6, 127);
            this.speedLockValueNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speedLockValueNumericUpDown.Name = "speedLockValueNumericUpDown";
            this.speedLockValueNumericUpDown.Size = new System.Drawing.Size(65, 20);
            this.speedLockValueNumericUpDown.TabIndex = 28;
            this.deviceSettingToolTip.SetToolTip(this.speedLockValueNumericUpDown, "The speed in knots above which the device will lock.");
            this.speedLockValueNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // timeoutLockValueNumericUpDown
            // 
            this.timeoutLockValueNumericUpDown.Location = new System.Drawing.Point(6, 55);
            this.timeoutLockValueNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.timeoutLockValueNumericUpDown.Name = "timeoutLockValueNumericUpDown";
            this.timeoutLockValueNumericUpDown.Size = new System.Drawing.Size(65, 20);
            this.timeoutLockValueNumericUpDown.TabIndex = 32;
            this.deviceSettingToolTip.SetToolTip(this.timeoutLockValueNumericUpDown, "The number of seconds to lock after.");
            this.timeoutLockValueNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // timeoutLockEnabledCheckBox
            // 
            this.timeoutLockEnabledCheckBox.AutoSize = true;
            this.timeoutLockEnabledCheckBox.Location = new System.Drawing.Point(6, 19);
            this.timeoutLockEnabledCheckBox.Name = "timeoutLockEnabledCheckBox";
            this.timeoutLockEnabledCheckBox.Size = new System.Drawing.Size(133, 17);
            this.timeoutLockEnabledCheckBox.TabIndex = 31;
            this.timeoutLockEnabledCheckBox.Text = "Timeout Lock Enabled";
            this.deviceSettingToolTip.SetToolTip(this.timeoutLockEnabledCheckBox, "If enabled the device will lock after a period of inactivity.");
            this.timeoutLockEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // isBeepEnabledCheckBox
            // 
            this.isBeepEnabledCheckBox.AutoSize = true;
            this.isBeepEnabledCheckBox.Location = new System.Drawing.Point(6, 179);
            this.isBeepEnabledCheckBox.Name = "isBeepEnabledCheckBox";
            this.isBeepEnabledCheckBox.Size = new System.Drawing.Size(93, 17);
            this.isBeepEnabledCheckBox.TabIndex = 16;
            this.isBeepEnabledCheckBox.Text = "Beep Enabled";
            this.deviceSettingToolTip.SetToolTip(this.isBeepEnabledCheckBox, "If enabled, beeper will sound.\r\nIf disabled, beeper will not sound.");
            this.isBeepEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // speedUnitOfMeasurementComboBox
            // 
            this.speedUnitOfMeasurementComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.speedUnitOfMeasurementComboBox.FormattingEnabled = true;
            this.speedUnitOfMeasurementComboBox.Items.AddRange(new object[] {
            "knots",
            "miles/hour",
            "kilometers/hour",
            "meters/second"});
            this.speedUnitOfMeasurementComboBox.Location = new System.Drawing.Point(6, 111);
            this.speedUnitOfMeasurementComboBox.Name = "speedUnitOfMeasurementComboBox";
            this.speedUnitOfMeasurementComboBox.Size = new System.Drawing.Size(185, 21);
            this.speedUnitOfMeasurementComboBox.TabIndex = 25;
            this.deviceSettingToolTip.SetToolTip(this.speedUnitOfMeasurementComboBox, "The units used to display speed");
            // 
            // startlineExpireModeComboBox
            // 
            this.startlineExpireModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.startlineExpireModeComboBox.FormattingEnabled = true;
            this.startlineExpireModeComboBox.Items.AddRange(new object[] {
            "Speed",
            "Compass",
            "Tactical Compass",
            "VMG",
            "Timer",
            "Startline"});
            this.startlineExpireModeComboBox.Location = new System.Drawing.Point(6, 32);
            this.startlineExpireModeComboBox.Name = "startlineExpireModeComboBox";
            this.startlineExpireModeComboBox.Size = new System.Drawing.Size(185, 21);
            this.startlineExpireModeComboBox.TabIndex = 0;
            this.deviceSettingToolTip.SetToolTip(this.startlineExpireModeComboBox, "The mode the device switches to\r\nfrom Start Proximity mode when\r\nthe Start Timer" +
                    " expires");
            // 
            // dampingComboBox
            // 
            this.dampingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dampingComboBox.FormattingEnabled = true;
            this.dampingComboBox.Items.AddRange(new object[] {
            "No Damping",
            "1 second",
            "2 seconds",
            "5 seconds",
            "10 seconds",
            "30 seconds",
            "1 minute",
            "2 minutes",
            "4 minutes"});
            this.dampingComboBox.Location = new System.Drawing.Point(6, 151);
            this.dampingComboBox.Name = "dampingComboBox";
            this.dampingComboBox.Size = new System.Drawing.Size(185, 21);
            this.dampingComboBox.TabIndex = 27;
            this.deviceSettingToolTip.SetToolTip(this.dampingComboBox, "The units used to display speed");
            // 
            // startSequenceSyncPointsLabel
            // 
            this.startSequenceSyncPointsLabel.Location = new System.Drawing.Point(6, 16);
            this.startSequenceSyncPointsLabel.Name = "startSequenceSyncPointsLabel";
            this.startSequenceSyncPointsLabel.Size = new System.Drawing.Size(175, 13);
            this.startSequenceSyncPointsLabel.TabIndex = 17;
            this.startSequenceSyncPointsLabel.Text = "Start Sequence Sync Points";
            // 
            // timerSettingsGroupBox
            // 
            this.timerSettingsGroupBox.Controls.Add(this.startSequenceSyncPointsLabel);
            this.timerSettingsGroupBox.Controls.Add(this.StartSequenceCheckedListBox);
            this.timerSettingsGroupBox.Controls.Add(this.timerExpireModeComboBox);
            this.timerSettingsGroupBox.Controls.Add(this.timeExpiredModeLabel);
            this.timerSettingsGroupBox.Location = new System.Drawing.Point(9, 211);
            this.timerSettingsGroupBox.Name = "timerSettingsGroupBox";
            this.timerSettingsGroupBox.Size = new System.Drawing.Size(202, 219);
            this.timerSettingsGroupBox.TabIndex = 1;
            this.timerSettingsGroupBox.TabStop = false;
            this.timerSettingsGroupBox.Text = "Timer Settings";
            // 
            // lockSettingsGroupBox
            // 
            this.lockSettingsGroupBox.Controls.Add(this.timeoutLockUnitsLabel);
            this.lockSettingsGroupBox.Controls.Add(this.timeoutLockValueLabel);
            this.lockSettingsGroupBox.Controls.Add(this.timeoutLockValueNumericUpDown);
            this.lockSettingsGroupBox.Controls.Add(this.timeoutLockEnabledCheckBox);
            this.lockSettingsGroupBox.Controls.Add(this.speedLockUnitsLabel);
            this.lockSettingsGroupBox.Controls.Add(this.speedLockValueLabel);
            this.lockSettingsGroupBox.Controls.Add(this.speedLockValueNumericUpDown);
            this.lockSettingsGroupBox.Controls.Add(this.speedLockEnabledCheckBox);
            this.lockSettingsGroupBox.Location = new System.Drawing.Point(217, 245);
            this.lockSettingsGroupBox.Name = "lockSettingsGroupBox";
            this.lockSettingsGroupBox.Size = new System.Drawing.Size(202, 185);
            this.lockSettingsGroupBox.TabIndex = 3;
            this.lockSettingsGroupBox.TabStop = false;
            this.lockSettingsGroupBox.Text = "Lock Settings";
            // 
            // timeoutLockUnitsLabel
            // 
            this.timeoutLockUnitsLabel.AutoSize = true;
            this.timeoutLockUnitsLabel.Location = new System.Drawing.Point(77, 62);
            this.timeoutLockUnitsLabel.Name = "timeoutLockUnitsLabel";
            this.timeoutLockUnitsLabel.Size = new System.Drawing.Size(47, 13);
            this.timeoutLockUnitsLabel.TabIndex = 34;
            this.timeoutLockUnitsLabel.Text = "seconds";
            // 
            // timeoutLockValueLabel
            // 
            this.timeoutLockValueLabel.AutoSize = true;
            this.timeoutLockValueLabel.Location = new System.Drawing.Point(6, 39);
            this.timeoutLockValueLabel.Name = "timeoutLockValueLabel";
            this.timeoutLockValueLabel.Size = new System.Drawing.Size(102, 13);
            this.timeoutLockValueLabel.TabIndex = 33;
            this.timeoutLockValueLabel.Text = "Timeout Lock Value";
            // 
            // speedLockUnitsLabel
            // 
            this.speedLockUnitsLabel.AutoSize = true;
            this.speedLockUnitsLabel.Location = new System.Drawing.Point(77, 134);
            this.speedLockUnitsLabel.Name = "speedLockUnitsLabel";
            this.speedLockUnitsLabel.Size = new System.Drawing.Size(33, 13);
            this.speedLockUnitsLabel.TabIndex = 30;
            this.speedLockUnitsLabel.Text = "knots";
            // 
            // speedLockValueLabel
            // 
            this.speedLockValueLabel.AutoSize = true;
            this.speedLockValueLabel.Location = new System.Drawing.Point(6, 111);
            this.speedLockValueLabel.Name = "speedLockValueLabel";
            this.speedLockValueLabel.Size = new System.Drawing.Size(95, 13);
            this.speedLockValueLabel.TabIndex = 29;
            this.speedLockValueLabel.Text = "Speed Lock Value";
            // 
            // deviceOptionsGroupBox
            // 
            this.deviceOptionsGroupBox.Controls.Add(this.dampingLabel);
            this.deviceOptionsGroupBox.Controls.Add(this.dampingComboBox);
            this.deviceOptionsGroupBox.Controls.Add(this.speedUnitOfMeasurementComboBox);
            this.deviceOptionsGroupBox.Controls.Add(this.speedUnitOfMeasurementLabel);
            this.deviceOptionsGroupBox.Controls.Add(this.isBeepEnabledCheckBox);
            this.deviceOptionsGroupBox.Controls.Add(this.degLabel);
            this.deviceOptionsGroupBox.Controls.Add(this.declinationNumericUpDown);
            this.deviceOptionsGroupBox.Controls.Add(this.declinationLabel);
            this.deviceOptionsGroupBox.Controls.Add(this.loggingRateLabel);
            this.deviceOptionsGroupBox.Controls.Add(this.loggingRateComboBox);
            this.deviceOptionsGroupBox.Location = new System.Drawing.Point(9, 3);
            this.deviceOptionsGroupBox.Name = "deviceOptionsGroupBox";
            this.deviceOptionsGroupBox.Size = new System.Drawing.Size(202, 202);
            this.deviceOptionsGroupBox.TabIndex = 0;
            this.deviceOptionsGroupBox.TabStop = false;
            this.deviceOptionsGroupBox.Text = "Device Options";
            // 
            // dampingLabel
            // 
            this.dampingLabel.AutoSize = true;
            this.dampingLabel.Location = new System.Drawing.Point(6, 135);
            this.dampingLabel.Name = "dampingLabel";
            this.dampingLabel.Size = new System.Drawing.Size(49, 13);
            this.dampingLabel.TabIndex = 28;
            this.dampingLabel.Text = "Damping";
            // 
            // speedUnitOfMeasurementLabel
            // 
            this.speedUnitOfMeasurementLabel.AutoSize = true;
            this.speedUnitOfMeasurementLabel.Location = new System.Drawing.Point(6, 95);
            this.speedUnitOfMeasurementLabel.Name = "speedUnitOfMeasurementLabel";
            this.speedUnitOfMeasurementLabel.Size = new System.Drawing.Size(96, 13);
            this.speedUnitOfMeasurementLabel.TabIndex = 26;
            this.speedUnitOfMeasurementLabel.Text = "Speed displayed in";
            // 
            // enabledModesGroupBox
            // 
            this.enabledModesGroupBox.Controls.Add(this.modeSelctionLabel);
            this.enabledModesGroupBox.Controls.Add(this.modeEnableCheckedListBox);
            this.enabledModesGroupBox.Location = new System.Drawing.Point(217, 3);
            this.enabledModesGroupBox.Name = "enabledModesGroupBox";
            this.enabledModesGroupBox.Size = new System.Drawing.Size(200, 164);
            this.enabledModesGroupBox.TabIndex = 6;
            this.enabledModesGroupBox.TabStop = false;
            this.enabledModesGroupBox.Text = "Enabled Modes";
            // 
            // modeSelctionLabel
            // 
            this.modeSelctionLabel.AutoSize = true;
            this.modeSelctionLabel.Location = new System.Drawing.Point(6, 16);
            this.modeSelctionLabel.Name = "modeSelctionLabel";
            this.modeSelctionLabel.Size = new System.Drawing.Size(81, 13);
            this.modeSelctionLabel.TabIndex = 5;
            this.modeSelctionLabel.Text = "Modes Enabled";
            // 
            // startlineExpireModeLabel
            // 
            this.startlineExpireModeLabel.AutoSize = true;
            this.startlineExpireModeLabel.Location = new System.Drawing.Point(3, 16);
            this.startlineExpireModeLabel.Name = "startlineExpireModeLabel";
            this.startlineExpireModeLabel.Size = new System.Drawing.Size(146, 13);
            this.startlineExpireModeLabel.TabIndex = 20;
            this.startlineExpireModeLabel.Text = "Start Line Mode Changes To:";
            // 
            // startlineSettingsGroupBox
            // 
            this.startlineSettingsGroupBox.Controls.Add(this.startlineExpireModeLabel);
            this.startlineSettingsGroupBox.Controls.Add(this.startlineExpireModeComboBox);
            this.startlineSettingsGroupBox.Location = new System.Drawing.Point(217, 173);
            this.startlineSettingsGroupBox.Name = "startlineSettingsGroupBox";
            this.startlineSettingsGroupBox.Size = new System.Drawing.Size(202, 66);
            this.startlineSettingsGroupBox.TabIndex = 2;
            this.startlineSettingsGroupBox.TabStop = false;
            this.startlineSettingsGroupBox.Text = "Start Line Settings";
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(185, 436);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(75, 23);
            this.defaultButton.TabIndex = 7;
            this.defaultButton.Text = "Default";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.OnDefaultButtonClick);
            // 
            // FullDeviceSettingsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(430, 463);
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.enabledModesGroupBox);
            this.Controls.Add(this.deviceOptionsGroupBox);
            this.Controls.Add(this.lockSettingsGroupBox);
            this.Controls.Add(this.startlineSettingsGroupBox);
            this.Controls.Add(this.timerSettingsGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FullDeviceSettingsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Device Settings";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.declinationNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speedLockValueNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutLockValueNumericUpDown)).EndInit();
            this.timerSettingsGroupBox.ResumeLayout(false);
            this.timerSettingsGroupBox.PerformLayout();
            this.lockSettingsGroupBox.ResumeLayout(false);
            this.lockSettingsGroupBox.PerformLayout();
            this.deviceOptionsGroupBox.ResumeLayout(false);
            this.deviceOptionsGroupBox.PerformLayout();
            this.enabledModesGroupBox.ResumeLayout(false);
            this.enabledModesGroupBox.PerformLayout();
            this.startlineSettingsGroupBox.ResumeLayout(false);
            this.startlineSettingsGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
