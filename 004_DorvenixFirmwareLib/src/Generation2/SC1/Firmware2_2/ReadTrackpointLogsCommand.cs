/*
 * Reads the trackpoint log list from firmware above 2.0 up to 2.2 through the echo-based command
 * flow with the standard timeouts. Only the reader form is supported, and that reader has no count
 * of its own.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_2
{
    /// <summary>
    /// Command to read the trackpoints logs from the data logger.
    /// </summary>
    public class ReadTrackpointLogsCommand : CommandWithEcho
    {
        internal ReadTrackpointLogsCommand(Connection connection) : base(connection, 
            FirmwareLib.CommandSignal.ReadTrackpointLogs, CommandExecuteType.ExecuteReader, true, false,
            Timeouts.PreExecuteCommandOperation, Timeouts.PostExecuteCommandOperation) { }

        protected override void DoGetNoResult()
        {
            throw new NotSupportedException();
        }

        protected override Record DoGetRecord()
        {
            throw new NotSupportedException();
        }

        protected override RecordReader DoGetRecordReader()
        {
            return new TrackpointLogReader(Connection);
        }
    }
}
