/*
 * Calls the firmware, FTDI and device libraries directly over a connection opened on a device
 * file. Open points the FTD2XX_DEVICE variable at the path ProgramDriver.CopyDevice returns,
 * refreshes the shared FTDI device list and opens a connection by serial number. Dispose clears
 * the variable after each test, since xUnit builds and disposes one instance per test. Execute
 * runs one command and returns its single record, keeping the command's own parameters when none
 * are given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorvenix.CoreLib;
using Dorvenix.DeviceLib;
using Dorvenix.FirmwareLib;
using Dorvenix.FirmwareLib.Generation2;
using Dorvenix.FtdiLib;
using NLog;
using NLog.Targets;
using Xunit;
using Connection = Dorvenix.FirmwareLib.Connection;
using Record = Dorvenix.FirmwareLib.Record;

namespace Dorvenix.Tests
{
    /// <summary>Library calls that the program itself does not make, against the stand-in device.</summary>
    public class DeviceLibraryTests : IDisposable
    {
        private static Connection Open(string deviceFile, string serialNo)
        {
            // The variable is set before Refresh, so the rebuilt list holds this file's device
            // when the connection is looked up by serial number.
            Environment.SetEnvironmentVariable("FTD2XX_DEVICE", ProgramDriver.CopyDevice(deviceFile));
            ConnectedFtdiDevices.Instance.Refresh();
            var connection = ConnectionFactory.GetConnection(serialNo);
            connection.Open();
            return connection;
        }

        private static Record Execute(Connection connection, CommandType commandType, CommandParameters parameters = null)
        {
            using (var command = connection.GetCommand(commandType))
            {
                // A null argument keeps the parameters the command already has.
                command.Parameters = parameters ?? command.Parameters;
                return command.ExecuteRecord();
            }
        }

        public void Dispose()
        {
            // Clearing the variable leaves the next test with no device until it sets its own.
            Environment.SetEnvironmentVariable("FTD2XX_DEVICE", null);
        }

        [Fact]
        public void UserInformationIsWrittenAndReadBack()
        {
            using (var connection = Open("speedpuck-1.5.device", "PUCK15"))
            {
                var written = new UserInformation("Jane", "Doe", "Harbour YC", "Aurora", "Laser 2", 77, "USA 1");
                var parameters = new WriteUserInformationCommandParameters { RecordToWrite = UserInformationHelper.CreateRecord(written) };
                // A successful write returns a plain result record, not the data itself.
                Assert.IsType<CommandResultRecord>(Execute(connection, CommandType.WriteUserInformation, parameters));

                var read = UserInformationHelper.Create(Execute(connection, CommandType.ReadUserInformation));
                Assert.Equal("Doe", read.LastName);
                Assert.Equal("Harbour YC", read.YachtClub);
                Assert.Equal("Laser 2", read.BoatClassDescription);
                Assert.Equal(77, read.HullNo);
                Assert.Equal("USA 1", read.SailNo);
            }
        }

        [Fact]
        public void Firmware20UserRecordIsRead()
        {
            using (var connection = Open("sc1-2.0.device", "SC120"))
            {
                // Firmware 2.0 stores the user record in its own layout, and it must still decode
                // into the same fields.
                var read = UserInformationHelper.Create(Execute(connection, CommandType.ReadUserInformation));
                Assert.Equal("Jane", read.FirstName);
                Assert.Equal("Aurora", read.BoatName);
                Assert.Equal("USA 1", read.SailNo);
                Assert.Equal(77, read.HullNo);
            }
        }

        [Fact]
        public void EepromIsReadAndInitialized()
        {
            using (var connection = Open("speedpuck-1.5.device", "PUCK15"))
            {
                var eeprom = (EepromRecord)Execute(connection, CommandType.ReadEeprom);
                // The image is 1024 bytes; its first five bytes are checked exactly.
                Assert.Equal(1024, eeprom.EepromBytes.Length);
                Assert.Equal(new byte[] { 0x44, 0x56, 0x58, 0x01, 0xFF }, eeprom.EepromBytes.Take(5));

                using (var command = connection.GetCommand(CommandType.InitializeEeprom))
                {
                    // After initialization, every byte of the read-back image is 0xFF.
                    command.ExecuteNoResult();
                }
                eeprom = (EepromRecord)Execute(connection, CommandType.ReadEeprom);
                Assert.All(eeprom.EepromBytes, b => Assert.Equal(0xFF, b));
            }
        }

        [Fact]
        public void UploadedTrackpointIsCountedAndReadBack()
        {
            using (var connection = Open("prostart-1.6.device", "PRO16"))
            {
                var time = new DateTime(2024, 7, 1, 9, 0, 0, DateTimeKind.Utc);
                var upload = new UploadTrackpointCommandParameters
                {
                    RecordToWrite = new TrackpointRecord { Timestamp = time, Latitude = 51.5f, Longitude = -0.25f, Speed = 4.5f, Heading = 180f }
                };
                Assert.IsType<CommandResultRecord>(Execute(connection, CommandType.UploadTrackpoint, upload));

                var july = new TrackpointCountQueryCommandParameters { QueryFrom = time.AddDays(-1), QueryTo = time.AddDays(1) };
                // A window one day either side of the upload counts only the new point, while the
                // window ending a day earlier counts the 5 points the file already held.
                Assert.Equal(1, ((TrackpointCountQueryRecord)Execute(connection, CommandType.TrackpointCountQuery, july)).NumTrackpoints);
                var june = new TrackpointCountQueryCommandParameters { QueryFrom = time.AddMonths(-1), QueryTo = time.AddDays(-1) };
                Assert.Equal(5, ((TrackpointCountQueryRecord)Execute(connection, CommandType.TrackpointCountQuery, june)).NumTrackpoints);

                var read = new List<TrackpointRecord>();
                using (var command = connection.GetCommand(CommandType.ReadTrackpoints))
                {
                    // A range whose start and end are the same time reads exactly the uploaded
                    // point.
                    command.Parameters = new ReadTrackpointsCommandParameters { DownloadFrom = time, DownloadTo = time };
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            read.Add((TrackpointRecord)reader.CurrentRecord);
                        }
                    }
                }
                Assert.Equal(time, read.Single().Timestamp);
                Assert.Equal(51.5f, read.Single().Latitude);
                Assert.Equal(-0.25f, read.Single().Longitude);
            }
        }

        [Fact]
        public void FtdiCallsKeepToTheirBuffersAndFieldsAndAReplugDuringTheDeviceList()
        {
            // Another FTDI device, whose description is longer than 16 characters.
            string other = Path.GetTempFileName();
            File.WriteAllText(other, "type speedpuck\nserial OTHER1\ndescription USB <-> Serial Converter Cable\n");
            Environment.SetEnvironmentVariable("FTD2XX_DEVICE", other);
            // A description longer than 16 characters comes back whole.
            Assert.Equal("USB <-> Serial Converter Cable", Device.GetDeviceDescription(0));

            var memory = new MemoryTarget { Name = "pid", Layout = "${message}" };
            // The memory target captures the Info messages GetPid logs; it is removed straight
            // after so later tests log as before.
            LogManager.Configuration.AddRuleForOneLevel(LogLevel.Info, memory);
            LogManager.ReconfigExistingLoggers();
            Device.GetPid(0);
            LogManager.Configuration.RemoveTarget("pid");
            LogManager.ReconfigExistingLoggers();
            Assert.Equal(new[] { "Device serial No: OTHER1", "Device description: USB <-> Serial Converter Cable" }, memory.Logs);

            // A text longer than its fixed field is cut to it: 16 characters of 4 bytes.
            int handle = Device.OpenDeviceBySerialNo("OTHER1", 500, 500);
            var writer = new FtdiWriter(handle);
            // The 18-character text is cut to 16 characters of 4 bytes each, so the writer ends at
            // 64.
            writer.Write("Jonathan Alexander", 16);
            Assert.Equal(64, writer.Position);
            Device.Close(handle);

            // The other device is plugged in while the device list is walked.
            Environment.SetEnvironmentVariable("FTD2XX_DEVICE", ProgramDriver.CopyDevice("speedpuck-1.5.device"));
            ConnectedFtdiDevices.Instance.Refresh();
            // The enumerator is taken before the list is refreshed with the other device, and it
            // still yields the device it started with.
            var devices = ConnectedFtdiDevices.Instance.GetEnumerator();
            Environment.SetEnvironmentVariable("FTD2XX_DEVICE", other);
            ConnectedFtdiDevices.Instance.Refresh();
            Assert.True(devices.MoveNext());
            Assert.Equal("PUCK15", devices.Current.SerialNo);
        }

        [Fact]
        public void FlashRecordsAreCountedRoundTheEndOfMemory()
        {
            // 16 pages of 256 bytes, 8 records of 32 bytes a page.
            var flash = new FlashMemory(4096, 1024, 256, 0);
            // Equal start and end addresses count as one record. In the second case the end, 832,
            // lies 32 bytes below the start, 864, on page 3, so the count wraps round the whole
            // memory: 16 pages of 8 records, or 128.
            Assert.Equal(1, flash.NumRecordsBetweenAddresses(32, 864, 864));
            // The last record just below the first on the same page: all the way round.
            Assert.Equal(16 * 8, flash.NumRecordsBetweenAddresses(32, 3 * 256 + 96, 3 * 256 + 64));
        }

        [Fact]
        public void DeviceIdentifiersAreSavedAndLoadedAgain()
        {
            var device = new ConnectedDevice(DeviceFamily.FtdiDevice, "SIM00001", DorvenixDeviceType.SC1, null, null, null, true);
            DeviceIdentifier identifier;
            // With both sailor and boat names blank, no identifier is made.
            Assert.False(DeviceIdentifier.TryCreate(device, "C1", "", null, "", out identifier));
            Assert.True(DeviceIdentifier.TryCreate(device, "C1", "Jane", "Aurora", "", out identifier));
            // The text is the boat, then the sailor, then the code in brackets; with no boat, as
            // in the second identifier, the sailor and sail number take those places.
            Assert.Equal("Aurora - Jane [C1]", identifier.ToString());

            var identifiers = DeviceIdentifiers.CreateNew();
            identifiers.InsertOrReplace(identifier);
            DeviceIdentifier.TryCreate(device, "C2", "Joe", "", "USA 2", out identifier);
            // Both identifiers name the same device, so the second replaces the first and one
            // entry remains.
            identifiers.InsertOrReplace(identifier);
            Assert.Single(identifiers);

            string file = Path.GetTempFileName();
            identifiers.Save(file);
            // Saving clears the dirty flag, and a freshly loaded list starts clean.
            Assert.False(identifiers.IsDirty);
            var loaded = DeviceIdentifiers.CreateFromFile(file);
            Assert.False(loaded.IsDirty);
            Assert.Equal("Joe - USA 2 [C2]", loaded[device].ToString());
            Assert.True(loaded.Contains(DeviceFamily.FtdiDevice, "SIM00001"));
            // An unknown serial number gives null instead of throwing.
            Assert.Null(loaded[DeviceFamily.FtdiDevice, "OTHER"]);
        }
    }
}
