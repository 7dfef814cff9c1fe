/*
 * Connects to an SC-1 device and builds a command object for each request from the firmware
 * version and option it has detected. Detection runs the legacy user-information exchange first
 * and falls back to the ReadFirmwareVersionNo command on timeout. FirmwareVersionNo and
 * FirmwareOption are shared state: while the version is unknown, the device reports unpowered and
 * every firmware-dependent command request throws. Only PowerTest, ReadFirmwareVersionNo and
 * WriteFirmware are built without consulting the version.
 */
using System;
using System.Diagnostics;
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2.SC1
{
    public class Connection : Generation2.Connection
    {
        /// <summary>
        /// 0x200000 / 0x10000 gives 32 sectors, and each sector holds 0x10000 / 0x100 = 256 pages.
        /// </summary>
        private const int FlashMemorySize = 0x200000;
        private const int FlashMemorySectorSize = 0x10000;
        private const int FlashMemoryPageSize = 0x100;
        private const int FlashMemorySectorEraseDelay = 3000; // milliseconds

        /// <summary>
        /// FtdiReadTimeout is also the wait ReadLegacyUserInformationRecord allows before reading
        /// the legacy record.
        /// </summary>
        private const int FtdiReadTimeout = 500;
        private const int FtdiWriteTimeout = 500;
        
        /// <summary>
        /// The OR of CommandType values is the set this connection declares. Each of the 14 has a
        /// case in DoGetCommand or GetCommandsThatDependOnFirmware, so a type added here needs a
        /// matching case, or the firmware switch's default throws.
        /// </summary>
        public Connection(string serialNo, VersionNo hardwareVersionNo) : base(serialNo, hardwareVersionNo, 
            CommandType.PowerTest | 
            CommandType.ReadFirmwareVersionNo | 
            CommandType.ReadTrackpoints |
            CommandType.ReadTrackpointLogs | 
            CommandType.WriteUserInformation | 
            CommandType.ReadUserInformation | 
            CommandType.ReadDeviceSettings |
            CommandType.WriteDeviceSettings | 
            CommandType.WriteFirmware | 
            CommandType.EraseTrackpoints | 
            CommandType.ReadEeprom |
            CommandType.TrackpointCountQuery | 
            CommandType.UploadTrackpoint | 
            CommandType.InitializeEeprom, 
            new FlashMemory(FlashMemorySize, FlashMemorySectorSize, FlashMemoryPageSize, FlashMemorySectorEraseDelay),
            FtdiReadTimeout, FtdiWriteTimeout, 50)
        { }

        /// <summary>
        /// The three version-free cases are what let the version query run before FirmwareVersionNo
        /// is set; everything else is resolved in GetCommandsThatDependOnFirmware.
        /// </summary>
        protected override Command DoGetCommand(CommandType commandType)
        {
            Command command;

            switch (commandType)
            {
                case CommandType.PowerTest:
                    command = new PowerTestCommand(this);
                    break;

                case CommandType.ReadFirmwareVersionNo:
                    command = new ReadFirmwareVersionNoCommand(this);
                    break;
                    
                case CommandType.WriteFirmware:
                    command = new WriteFirmwareCommand(this);
                    break;
                    
                // Commands where the implementation depends on the firmware version are factored out 
                // into a separate method
                default:
                    command = GetCommandsThatDependOnFirmware(commandType);
                    break;
            }

            if (command == null)
            {
                throw new InvalidOperationException(string.Format("No matching command was found for the action {0} on the connection {1}.", commandType, this));
            }

            return command;
        }

        /// <summary>
        /// Picks a variant by comparing FirmwareVersionNo with fixed thresholds. For logs and
        /// trackpoints, 2.0 or lower uses Firmware2_0, up to 2.2 uses Firmware2_2, and anything
        /// higher uses this namespace, so firmware 2.1 reading logs gets
        /// Firmware2_2.ReadTrackpointLogsCommand. Types with only a minimum version leave command
        /// null below it, which ends in the ApplicationException at the bottom; firmware 2.0 asking
        /// for WriteUserInformation fails there.
        /// </summary>
        private Command GetCommandsThatDependOnFirmware(CommandType commandType)
        {
            // In this class FirmwareVersionNo is set only through DoSetFirmwareVersionNo, which
            // must therefore have found a version first.
            if (FirmwareVersionNo == null)
            {
                throw new InvalidOperationException(string.Format("Cannot retrieve a command for the action {0} if the firmware version is not known. Device may not be powered.", commandType));
            }

            Command command = null;

            switch (commandType)
            {
                case CommandType.ReadTrackpointLogs:
                    if (FirmwareVersionNo <= new VersionNo(2, 0))
                    {
                        command = new Firmware2_0.ReadTrackpointLogsCommand(this);
                    }
                    else if (FirmwareVersionNo <= new VersionNo(2, 2))
                    {
                        command = new Firmware2_2.ReadTrackpointLogsCommand(this);
                    }
                    else
                    {
                        command = new ReadTrackpointLogsCommand(this);
                    }
                    break;

                case CommandType.ReadTrackpoints:
                    if (FirmwareVersionNo <= new VersionNo(2, 0))
                    {
                        command = new Firmware2_0.ReadTrackpointsCommand(this);
                    }
                    else if (FirmwareVersionNo <= new VersionNo(2, 2))
                    {
                        command = new Firmware2_2.ReadTrackpointsCommand(this);
                    }
                    else
                    {
                        command = new ReadTrackpointsCommand(this);
                    }
                    break;

                // Erasing and reading user information have only two variants: Firmware2_0 up to
                // 2.0, and this namespace otherwise.
                case CommandType.EraseTrackpoints:
                    if (FirmwareVersionNo <= new VersionNo(2, 0))
                    {
                        command = new Firmware2_0.EraseTrackpointsCommand(this);
                    }
                    else
                    {
                        command = new EraseTrackpointsCommand(this);
                    }
                    break;

                case CommandType.ReadUserInformation:
                    if (FirmwareVersionNo <= new VersionNo(2, 0))
                    {
                        command = new Firmware2_0.ReadUserInformationCommand(this);
                    }
                    else
                    {
                        command = new ReadUserInformationCommand(this);
                    }
                    break;

                case CommandType.WriteUserInformation:
                    // Writing user information has no legacy variant, so below 2.1 the request
                    // fails.
                    if (FirmwareVersionNo >= new VersionNo(2, 1))
                    {
                        command = new WriteUserInformationCommand(this);
                    }
                    break;
                    
                case CommandType.ReadDeviceSettings:
                    // Device settings need the exact current SC1 firmware version, and the Basic
                    // and Full options get different command classes. Any other version or option
                    // leaves command null and throws below.
                    if (FirmwareVersionNo == VersionNo.CurrentSC1FirmwareVersion && FirmwareOption == FirmwareOption.Basic)
                    {
                        command = new Dorvenix.FirmwareLib.Generation2.SC1.Basic.ReadDeviceSettingsCommand(this);
                    }
                    else if (FirmwareVersionNo == VersionNo.CurrentSC1FirmwareVersion && FirmwareOption == FirmwareOption.Full)
                    {
                        command = new Dorvenix.FirmwareLib.Generation2.SC1.Full.ReadDeviceSettingsCommand(this);
                    }
                    break;
                    
                case CommandType.WriteDeviceSettings:
                    if (FirmwareVersionNo == VersionNo.CurrentSC1FirmwareVersion && FirmwareOption == FirmwareOption.Basic)
                    {
                        command = new Dorvenix.FirmwareLib.Generation2.SC1.Basic.WriteDeviceSettingsCommand(this);
                    }
                    else if (FirmwareVersionNo == VersionNo.CurrentSC1FirmwareVersion && FirmwareOption == FirmwareOption.Full)
                    {
                        command = new Dorvenix.FirmwareLib.Generation2.SC1.Full.WriteDeviceSettingsCommand(this);
                    }
                    break;
                    
                case CommandType.ReadEeprom:
                    if (FirmwareVersionNo >= new VersionNo(2, 1))
                    {
                        command = new ReadEepromCommand(this);
                    }
                    break;

                case CommandType.TrackpointCountQuery:
                    // Trackpoint count query, trackpoint upload and EEPROM initialisation all need
                    // firmware 2.3 or later.
                    if (FirmwareVersionNo >= new VersionNo(2, 3))
                    {
                        command = new TrackpointCountQueryCommand(this);
                    }
                    break;
                
                case CommandType.UploadTrackpoint:
                    if (FirmwareVersionNo >= new VersionNo(2, 3))
                    {
                        command = new UploadTrackpointCommand(this);
                    }
                    break;
                    
                case CommandType.InitializeEeprom:
                    if (FirmwareVersionNo >= new VersionNo(2, 3))
                    {
                        command = new InitializeEepromCommand(this);
                    }
                    break;
                    
                // Reached by any type without a case in either switch. The three version-free
                // types never get here because DoGetCommand handles them first.
                default:
                    throw new InvalidOperationException(string.Format("Unhandled command type {0}, this command does not rely on firmware version number.", commandType));
            }
            
            if (command == null)
            {
                throw new ApplicationException(string.Format("No {0} command is defined for firmware version {1}", commandType, FirmwareVersionNo));
            }

            return command;
        }

        /// <summary>
        /// Reports whether the device answers. With no known version it returns false without any
        /// I/O, and up to 2.0 it uses the legacy user-information read. Later versions run
        /// PowerTest and count only a Power value of 1 as powered. A TimeoutException means
        /// unpowered, while other exceptions reach the caller.
        /// </summary>
        internal override bool DoCheckIfPowered()
        {
            bool powered;
            
            if (FirmwareVersionNo == null)
            {
                // Since we don't know the firmware version in this case the command should
                // timeout (this is the precondition for the use of this command - software should
                // have connected to the device first).
                powered = false;
            }
            else if(FirmwareVersionNo <= new VersionNo(2, 0)) 
            {
                powered = DoPowerTestUsingLegacyMethod();
            }
            else
            {
                try
                {
                    // The using block disposes the command even when ExecuteRecord throws; a null
                    // record counts as unpowered.
                    using (Command powerTestCommand = GetCommand(CommandType.PowerTest))
                    {
                        PowerTestRecord record = (PowerTestRecord)powerTestCommand.ExecuteRecord();

                        powered = record != null && record.Power == 1;
                        
                    }
                }
                catch (TimeoutException)
                {
                    powered = false;
                }
            }

            return powered;
        }

        /// <summary>
        /// Any non-null legacy record means powered, whatever its contents. Incrementing the indent
        /// here and decrementing it in finally keeps Debug output balanced even when the read
        /// throws.
        /// </summary>
        private bool DoPowerTestUsingLegacyMethod()
        {
            Debug.IndentLevel++;

            bool powered = false;

            try
            {
                if (ReadLegacyUserInformationRecord() != null)
                {
                    powered = true;
                }
            }
            catch(TimeoutException)
            {
                powered = false;
            }
            finally
            {
                Debug.IndentLevel--;
            }

            return powered;
        }

        /// <summary>
        /// Tries the legacy exchange first. Its TimeoutException, including the one raised for an
        /// unreadable legacy record, switches to the ReadFirmwareVersionNo command. An
        /// InvalidDataException for an unknown legacy code is not caught, so detection stops
        /// without trying the newer query. If both attempts time out, or the newer query returns
        /// null, FirmwareVersionNo and FirmwareOption keep their previous values.
        /// </summary>
        internal override void DoSetFirmwareVersionNo()
        {
            try
            {
                SetFirmwareVersionUsingLegacyMethod();
            }
            catch (TimeoutException)
            {
                // No response to the legacy command, so try the
                // ReadFirmwareVersionNo command instead.
                try
                {
                    // DoGetCommand builds this command without checking the version, so the
                    // fallback works while FirmwareVersionNo is still null.
                    using (Command readFirmwareVersionNoCommand = GetCommand(CommandType.ReadFirmwareVersionNo))
                    {
                        FirmwareVersionNoRecord firmwareVersionNoRecord = (FirmwareVersionNoRecord)readFirmwareVersionNoCommand.ExecuteRecord();
                        if (firmwareVersionNoRecord != null)
                        {
                            FirmwareVersionNo = new VersionNo(firmwareVersionNoRecord.MajorVersionNo, firmwareVersionNoRecord.MinorVersionNo);
                            FirmwareOption = firmwareVersionNoRecord.FirmwareOption;
                        }
                    }
                }
                catch (TimeoutException)
                {
                    // No response - do nothing.
                }
            }
        }

        /// <summary>
        /// Maps the legacy byte code to a version and option. For example, code 6 sets 2.0 with
        /// Full, after which GetCommandsThatDependOnFirmware picks the Firmware2_0 commands.
        /// </summary>
        private void SetFirmwareVersionUsingLegacyMethod()
        {
            Debug.IndentLevel++;

            try
            {
                // The legacy record holds a single byte code rather than a major/minor pair. Only
                // codes 2 and 6 are mapped. No readable record is no answer to the legacy command,
                // like a timeout, so the newer query is tried instead.
                Firmware2_0.UserInformationRecord legacyRecord = ReadLegacyUserInformationRecord();
                if (legacyRecord == null)
                {
                    throw new TimeoutException("No legacy user information record was read.");
                }
                byte legacyDeviceSoftwareVersionNo = legacyRecord.FirmwareVersionNo;
                switch (legacyDeviceSoftwareVersionNo)
                {
                    case 2: // Firmware version 1.0
                        FirmwareVersionNo = new VersionNo(1,0);
                        FirmwareOption = FirmwareOption.Full;
                        break;
                        
                    case 6: // Firmware version 2.0
                        FirmwareVersionNo = new VersionNo(2,0);
                        FirmwareOption = FirmwareOption.Full;
                        break;
                        
                    default:
                        throw new System.IO.InvalidDataException("Unrecognised firmware version number in legacy user information record.");
                }
            }
            finally
            {
                Debug.IndentLevel--;
            }
        }

        /// <summary>
        /// Runs the legacy handshake on raw line controls: flow control off, RTS raised, the legacy
        /// read signal sent, then a wait of FtdiReadTimeout for the device to write before the
        /// record is parsed. PurgeBuffers and the RTS drop in finally run whether the read succeeds
        /// or throws, so a timed-out attempt does not leave RTS high before the fallback query.
        /// </summary>
        private Firmware2_0.UserInformationRecord ReadLegacyUserInformationRecord()
        {
            try
            {
                SetFlowControl(false);
                Dorvenix.FtdiLib.Device.SetRts(DeviceHandle, Dorvenix.FtdiLib.Device.RtsState.High, CycleLength); // Turn RTS (Ready To Send) on.
                SendCharacter(FirmwareLib.CommandSignal.LegacyReadUserInformation); // Read information command.

                WaitForDeviceToWrite(FtdiReadTimeout);

                return ReadRecord<Firmware2_0.UserInformationRecord>();
            }
            finally
            {
                PurgeBuffers();
                Dorvenix.FtdiLib.Device.SetRts(DeviceHandle, Dorvenix.FtdiLib.Device.RtsState.Low, CycleLength); // Turn RTS back off.
            }
        }

        /// <summary>
        /// Provide a string representation of this connection object.
        /// </summary>
        public override string ToString()
        {
            // The option is printed as it stands even while the version shows as Unknown.
            return string.Format("Dorvenix SC-1 {0} Firmware: {1} ({2})", 
                HardwareVersionNo, FirmwareVersionNo != null ? FirmwareVersionNo.ToString() : "Unknown", FirmwareOption);
        }
    }
}
