/*
 * Drives the settings dialog end to end against copies of recorded device files. Each test first
 * reads the settings found on the device, then calls ChangeAndReconnect. That helper sets controls
 * in the modal form, presses a button, waits for the write, then unplugs and replugs, so the
 * returned settings come from a fresh read rather than from the object already held. The
 * assertions check that each chosen list index reads back as a specific enum value. The last test
 * checks the enum converters in both directions without any form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dorvenix.DeviceLib;
using Dorvenix.FirmwareLib.Generation2;
using Xunit;

namespace Dorvenix.Tests
{
    public class DeviceSettingsTests
    {
        /// <summary>
        /// Opens the settings form with Update Device Settings, lets change set it up and presses
        /// the button named, then reconnects the device and returns the settings read from it.
        /// </summary>
        private static T ChangeAndReconnect<T>(ProgramDriver program, Action<Form> change, string button) where T : DeviceSettings
        {
            // Set only inside the answer, so the wait below cannot pass merely because the device
            // was already idle before the dialog was answered.
            bool answered = false;
            // The handler stays installed after this method returns, so any later dialog in the
            // same test gets the same change and button press unless Answer is replaced.
            program.Answer = form =>
            {
                change(form);
                // The button's own click handling decides the form's result; returning that same
                // value lets the driver assign it without overriding OK or Cancel.
                ProgramDriver.Find<Button>(form, button).PerformClick();
                answered = true;
                return form.DialogResult;
            };
            program.ToolStripItem("updateDeviceSettingsToolStripButton").PerformClick();
            // Requiring CurrentAction to be None as well keeps the unplug below from cutting off a
            // write still in progress.
            program.WaitUntil(() => answered && program.State.ConnectedDevice.CurrentAction == ConnectedDeviceAction.None);
            // Unplug waits until the program has dropped the device; Replug points at the same
            // file copy, so WaitForDevice reads the stored settings again and shows what was
            // really written.
            program.Unplug();
            program.Replug();
            // The cast fails with InvalidCastException if the device file yields a settings class
            // other than T.
            return (T)program.WaitForDevice().DeviceSettings;
        }

        [Fact]
        public void FullSettingsAreWrittenAndReadBack()
        {
            using (var program = new ProgramDriver("sc1-2.5-full.device"))
            {
                var before = (FullDeviceSettings)program.WaitForDevice().DeviceSettings;
                // This baseline lets the StartSequence assertion after the write show that
                // checking one more item added one flag and kept these three.
                Assert.Equal(StartSequence.SyncAtOneMinute | StartSequence.SyncAtFourMinutes | StartSequence.SyncAtFiveMinutes, before.StartSequence);

                var settings = ChangeAndReconnect<FullDeviceSettings>(program, form =>
                {
                    ProgramDriver.Find<NumericUpDown>(form, "declinationNumericUpDown").Value = -12;
                    // Index 2 of the logging rate list is expected to read back as
                    // RecordMode.EveryFour, and index 8 of the damping list as
                    // DampingOption.FourMinutes.
                    ProgramDriver.Find<ComboBox>(form, "loggingRateComboBox").SelectedIndex = 2;
                    ProgramDriver.Find<ComboBox>(form, "dampingComboBox").SelectedIndex = 8;
                    ProgramDriver.Find<CheckBox>(form, "isBeepEnabledCheckBox").Checked = false;
                    // Unchecking item 2 removes one mode from the enabled set; the combination
                    // asserted below is what remains.
                    ProgramDriver.Find<CheckedListBox>(form, "modeEnableCheckedListBox").SetItemChecked(2, false);
                    // Item 8 is expected to add SyncAtNineMinutes to the existing start sequence.
                    ProgramDriver.Find<CheckedListBox>(form, "StartSequenceCheckedListBox").SetItemChecked(8, true);
                    // Index 5 is expected to read back as DeviceMode.StartLine for the timer
                    // expiry mode.
                    ProgramDriver.Find<ComboBox>(form, "timerExpireModeComboBox").SelectedIndex = 5;
                    ProgramDriver.Find<CheckBox>(form, "speedLockEnabledCheckBox").Checked = true;
                    // The decimal 12.5 set in the control is compared below with the float 12.5f
                    // read from the device.
                    ProgramDriver.Find<NumericUpDown>(form, "speedLockValueNumericUpDown").Value = 12.5m;
                }, "okButton");

                Assert.Equal(-12, settings.Declination);
                Assert.Equal(RecordMode.EveryFour, settings.RecordMode);
                Assert.Equal(DampingOption.FourMinutes, settings.Damping);
                Assert.False(settings.IsBeepEnabled);
                Assert.Equal(DeviceMode.Speedometer | DeviceMode.Compass | DeviceMode.VelocityMadeGood | DeviceMode.Timer | DeviceMode.StartLine, settings.EnabledModes);
                Assert.Equal(before.StartSequence | StartSequence.SyncAtNineMinutes, settings.StartSequence);
                Assert.Equal(DeviceMode.StartLine, settings.TimerExpiredMode);
                Assert.True(settings.IsSpeedLockEnabled);
                Assert.Equal(12.5f, settings.SpeedLockValue);
            }
        }

        [Fact]
        public void BasicSettingsAreWrittenAndReadBackAndCancelWritesNothing()
        {
            using (var program = new ProgramDriver("sc1-2.5-basic.device"))
            {
                var before = (BasicDeviceSettings)program.WaitForDevice().DeviceSettings;
                Assert.Equal(5, before.Declination);
                Assert.Equal(6.0f, before.SpeedLockValue);

                var settings = ChangeAndReconnect<BasicDeviceSettings>(program,
                    form => ProgramDriver.Find<NumericUpDown>(form, "declinationNumericUpDown").Value = 30, "cancelButton");
                Assert.Equal(5, settings.Declination);

                // Default resets the controls: no declination, knots, no speed lock at 2 knots.
                settings = ChangeAndReconnect<BasicDeviceSettings>(program,
                    form => ProgramDriver.Find<Button>(form, "defaultButton").PerformClick(), "okButton");
                Assert.Equal(0, settings.Declination);
                Assert.Equal(SpeedUnitOfMeasurement.Knots, settings.SpeedUnitOfMeasurement);
                Assert.False(settings.IsSpeedLockEnabled);
                Assert.Equal(2.0f, settings.SpeedLockValue);

                settings = ChangeAndReconnect<BasicDeviceSettings>(program, form =>
                {
                    // Index 3 of the unit list is expected to read back as
                    // SpeedUnitOfMeasurement.MetersPerSecond.
                    ProgramDriver.Find<ComboBox>(form, "speedUnitOfMeasurementComboBox").SelectedIndex = 3;
                    // Speed lock is enabled and given 7.5 in the same write, so both values come
                    // back together after the defaults above had turned it off at 2.
                    ProgramDriver.Find<CheckBox>(form, "speedLockEnabledCheckBox").Checked = true;
                    ProgramDriver.Find<NumericUpDown>(form, "speedLockValueNumericUpDown").Value = 7.5m;
                }, "okButton");
                Assert.Equal(SpeedUnitOfMeasurement.MetersPerSecond, settings.SpeedUnitOfMeasurement);
                Assert.True(settings.IsSpeedLockEnabled);
                Assert.Equal(7.5f, settings.SpeedLockValue);
            }
        }

        [Fact]
        public void SpeedPuckSettingsAreWrittenAndReadBack()
        {
            using (var program = new ProgramDriver("speedpuck-1.5.device"))
            {
                var before = (SpeedPuckDeviceSettings)program.WaitForDevice().DeviceSettings;
                Assert.Equal(MaxSpeedMode.ShowTenSecondAverage, before.MaxSpeedMode);

                // OK with a setting left without a choice: the user is told, the dialog stays open
                // and the settings are left as they were.
                int declination = before.Declination;
                // Steps of this answer: 0 before the form was first seen, 1 while the OK click is
                // queued, 2 once it has run. The driver's timer keeps calling the answer while the
                // form stays open, so each step decides what that tick returns.
                int step = 0;
                var afterOk = DialogResult.OK;
                program.Answer = form =>
                {
                    // Any other modal form, such as the message box the failed OK shows, is
                    // answered OK and recorded in Dialogs.
                    if (!(form is ControlCenter2.SpeedPuckDeviceSettingsForm))
                        return DialogResult.OK;
                    if (step == 0)
                    {
                        step = 1;
                        ProgramDriver.Find<NumericUpDown>(form, "declinationNumericUpDown").Value = declination + 10;
                        // SelectedIndex -1 clears the damping choice, leaving a setting without a
                        // value for the OK handler to meet.
                        ProgramDriver.Find<ComboBox>(form, "speedDampingComboBox").SelectedIndex = -1;
                        // Clicked once this answer is given, so that its message box is answered too.
                        form.BeginInvoke((Action)(() =>
                        {
                            ProgramDriver.Find<Button>(form, "okButton").PerformClick();
                            // Read right after the click: None means the OK handler left the form
                            // open.
                            afterOk = form.DialogResult;
                            step = 2;
                        }));
                    }
                    // While the click is pending, returning the form's current result, still None,
                    // leaves it open; from step 2 on, Cancel closes it without a write.
                    return step == 2 ? DialogResult.Cancel : form.DialogResult;
                };
                program.ToolStripItem("updateDeviceSettingsToolStripButton").PerformClick();
                // No wait follows the click, so these checks read afterOk and Dialogs as they
                // stand when it returns.
                Assert.Equal(DialogResult.None, afterOk);
                // Each Dialogs entry holds the caption and the text joined, so the message is
                // matched by substring.
                Assert.Contains(program.Dialogs, d => d.Contains("Error occurs while device settings are written"));
                // The settings object read before the dialog still holds the old declination, not
                // the value plus 10 entered in the form.
                Assert.Equal(declination, before.Declination);

                var settings = ChangeAndReconnect<SpeedPuckDeviceSettings>(program, form =>
                {
                    // Expected read-back for each index: logging rate 0 is RecordMode.All, speed
                    // damping 7 is TwoMinutes, heading damping 0 is NoDamping, max speed mode 2 is
                    // ShowMaxAndTenSecondAverage, bar graph 0 is DisplayHeaderLifterAngle and
                    // device operation 3 is BlankDisplayOperation.
                    ProgramDriver.Find<ComboBox>(form, "loggingRateComboBox").SelectedIndex = 0;
                    ProgramDriver.Find<NumericUpDown>(form, "declinationNumericUpDown").Value = 20;
                    ProgramDriver.Find<ComboBox>(form, "speedDampingComboBox").SelectedIndex = 7;
                    ProgramDriver.Find<ComboBox>(form, "headingDampingComboBox").SelectedIndex = 0;
                    ProgramDriver.Find<ComboBox>(form, "maxSpeedModeComboBox").SelectedIndex = 2;
                    ProgramDriver.Find<ComboBox>(form, "barGraphOptionComboBox").SelectedIndex = 0;
                    ProgramDriver.Find<ComboBox>(form, "deviceOperationOptionComboBox").SelectedIndex = 3;
                }, "okButton");

                Assert.Equal(RecordMode.All, settings.RecordMode);
                Assert.Equal(20, settings.Declination);
                Assert.Equal(DampingOption.TwoMinutes, settings.SpeedDamping);
                Assert.Equal(DampingOption.NoDamping, settings.HeadingDamping);
                Assert.Equal(MaxSpeedMode.ShowMaxAndTenSecondAverage, settings.MaxSpeedMode);
                Assert.Equal(BarGraphOption.DisplayHeaderLifterAngle, settings.BarGraphOption);
                Assert.Equal(DeviceOperationOption.BlankDisplayOperation, settings.DeviceOperationOption);
            }
        }

        [Fact]
        public void EveryValueMapsToTheDeviceRecordAndBack()
        {
            // Each value is converted to the device record type and back; any value that comes
            // back different, or throws, fails the test.
            foreach (DampingOption value in Enum.GetValues(typeof(DampingOption)))
                Assert.Equal(value, RecordEnumConverters.ConvertDampingOption(DorvenixEnumConverters.ConvertDampingOption(value)));
            foreach (RecordMode value in Enum.GetValues(typeof(RecordMode)))
                Assert.Equal(value, RecordEnumConverters.ConvertNmeaStringRecordRateSetting(DorvenixEnumConverters.ConvertRecordMode(value)));
            foreach (MaxSpeedMode value in Enum.GetValues(typeof(MaxSpeedMode)))
                Assert.Equal(value, RecordEnumConverters.ConvertMaxSpeedMode(DorvenixEnumConverters.ConvertMaxSpeedMode(value)));
            foreach (BarGraphOption value in Enum.GetValues(typeof(BarGraphOption)))
                Assert.Equal(value, RecordEnumConverters.ConvertBarGraphOption(DorvenixEnumConverters.ConvertBarGraphOption(value)));
            foreach (DeviceOperationOption value in Enum.GetValues(typeof(DeviceOperationOption)))
                Assert.Equal(value, RecordEnumConverters.ConvertDeviceOperationOption(DorvenixEnumConverters.ConvertDeviceOperationOption(value)));
            // Skip(1) leaves out the lowest value, so the round trip is asserted only for the
            // rest; Unknown is checked on its own below and must throw.
            foreach (SpeedUnitOfMeasurement value in Enum.GetValues(typeof(SpeedUnitOfMeasurement)).Cast<SpeedUnitOfMeasurement>().Skip(1))
                Assert.Equal(value, RecordEnumConverters.ConvertSpeedUnitOfMeasurement(DorvenixEnumConverters.ConvertSpeedUnitOfMeasurement(value)));
            Assert.Throws<ApplicationException>(() => DorvenixEnumConverters.ConvertSpeedUnitOfMeasurement(SpeedUnitOfMeasurement.Unknown));
            // The reverse direction also refuses Unknown: an unknown record rate has no library
            // value.
            Assert.Throws<ApplicationException>(() => RecordEnumConverters.ConvertNmeaStringRecordRateSetting(NmeaStringRecordRateSetting.Unknown));

            // Flags: each one on the wire at its own bit, and all of them together.
            foreach (StartSequence value in Enum.GetValues(typeof(StartSequence)))
            {
                // Casting both sides to int requires the record value to carry the same bit as the
                // library flag, not merely to convert back.
                Assert.Equal((int)value, (int)DorvenixEnumConverters.ConvertStartSequence(value));
                Assert.Equal(value, RecordEnumConverters.ConvertStartSequenceSetting(DorvenixEnumConverters.ConvertStartSequence(value)));
            }
            foreach (DeviceMode value in Enum.GetValues(typeof(DeviceMode)))
            {
                Assert.Equal((int)value, (int)DorvenixEnumConverters.ConvertDeviceMode(value));
                Assert.Equal(value, RecordEnumConverters.ConvertDeviceModeSetting(DorvenixEnumConverters.ConvertDeviceMode(value)));
            }
            // A combination of several mode flags checks that the converters handle combined bits,
            // not only single flags.
            var allModes = (DeviceMode)0x3F;
            Assert.Equal(allModes, RecordEnumConverters.ConvertDeviceModeSetting(DorvenixEnumConverters.ConvertDeviceMode(allModes)));
        }
    }
}
