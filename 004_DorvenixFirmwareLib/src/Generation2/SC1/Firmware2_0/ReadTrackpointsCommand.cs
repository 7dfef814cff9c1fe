/*
 * Reads the trackpoints of one log from firmware 2.0 or earlier. The command needs
 * ReadTrackpointsCommandParameters naming a log record. It works out how many trackpoints lie
 * between that log's start and end addresses, sends the signal and then the log record itself, and
 * checks the device's header count against that figure before returning a TrackpointReader for
 * that many records.
 */
using System;
using System.IO;
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_0
{
    public class ReadTrackpointsCommand : Command
    {
        /// <summary>
        /// The wait for the device to start writing after the log record is sent; ten times the
        /// connection's 500 read timeout.
        /// </summary>
        private const int WaitForWriteTimeout = 5000; // milliseconds
        
        internal ReadTrackpointsCommand(Connection connection) : base(connection, 
            FirmwareLib.CommandSignal.LegacyReadTrackpoints, CommandExecuteType.ExecuteReader, true, false) { }

        protected override Record DoExecuteRecord()
        {
            throw new NotSupportedException();
        }

        protected override void DoExecuteNoResult()
        {
            throw new NotSupportedException();
        }

        protected override RecordReader DoExecuteReader()
        {
            ReadTrackpointsCommandParameters param = Parameters as ReadTrackpointsCommandParameters;
            if (param == null)
            {
                throw new InvalidOperationException("Parameters null or an unexpected type.");
            }

            // The count comes from the address range and the length of one Firmware2_0
            // TrackpointRecord. If the header reports a different number, the InvalidDataException
            // below is thrown and no reader is returned.
            int numTrackpoints = Connection.Memory.NumRecordsBetweenAddresses(new Firmware2_0.TrackpointRecord().Length, 
                param.LogToReadFrom.StartAddress, param.LogToReadFrom.EndAddress);

            Connection.SetFlowControl(false);
            Connection.SendCharacter(CommandSignal);
            Connection.StopIfNoResponse(200);

            // Sends the log record in the same 22-byte layout it had when read from the log list.
            Parameters.Send(Connection);
            Connection.WaitForDeviceToWrite(WaitForWriteTimeout);

            TrackpointsHeaderRecord trackpointsHeader = Connection.ReadRecord<TrackpointsHeaderRecord>();
            if (trackpointsHeader == null)
            {
                throw new ConnectionException("Header record for trackpoints could not be read");
            }
            if (trackpointsHeader.NumTrackpoints != numTrackpoints)
            {
                throw new InvalidDataException("Number of trackpoints in the header record does not match the number for this log.");
            }

            return new TrackpointReader(Connection, numTrackpoints);
        }
    }

    /// <summary>
    /// Holds the single log to read; IsValid only checks that it is set, and Send writes it with a
    /// writer taken from the connection.
    /// </summary>
    public class ReadTrackpointsCommandParameters : CommandParameters
    {
        public ReadTrackpointsCommandParameters() : base(false) { }
        
        public override bool IsValid()
        {
            // There is only one parameter, so if it is assigned then we're all good.
            return LogToReadFrom != null;
        }

        public Firmware2_0.TrackpointLogRecord LogToReadFrom { get; set; }

        public override void Send(Dorvenix.FirmwareLib.Connection connection)
        {
            FtdiWriter writer = connection.CreateWriter();
            LogToReadFrom.Write(writer);
        }
    }
}
