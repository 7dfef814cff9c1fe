/*
 * Lists the trackpoint logs stored on the device. After the signal and parameters are sent, it
 * hands back a TrackpointLogReader that reads one log summary record at a time.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class ReadTrackpointLogsCommand : CommandWithEcho
    {
        internal ReadTrackpointLogsCommand(Connection connection) :
            base(connection, FirmwareLib.CommandSignal.ReadTrackpointLogs, CommandExecuteType.ExecuteReader, true, 
                false, Timeouts.PreExecuteCommandOperation, Timeouts.PostExecuteCommandOperation)
        {
        }

        protected override void DoGetNoResult()
        {
            throw new NotImplementedException();
        }

        protected override Record DoGetRecord()
        {
            throw new NotImplementedException();
        }

        protected override RecordReader DoGetRecordReader()
        {
            return new TrackpointLogReader(Connection);
        }
    }
}
