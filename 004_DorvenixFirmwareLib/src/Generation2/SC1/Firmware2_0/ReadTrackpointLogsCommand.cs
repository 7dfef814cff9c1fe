/*
 * Reads the trackpoint log list from firmware 2.0 or earlier. After sending the signal with flow
 * control off, it reads a header record giving the number of logs and returns a reader limited to
 * that many TrackpointLogRecord values. A missing header throws ConnectionException, and the
 * record and no-result forms are unsupported.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_0
{
    public class ReadTrackpointLogsCommand : Command
    {
        internal ReadTrackpointLogsCommand(Connection connection) : base(connection, 
            FirmwareLib.CommandSignal.ReadTrackpointLogs, CommandExecuteType.ExecuteReader, true, false) { }

        protected override RecordReader DoExecuteReader()
        {
            Connection.SetFlowControl(false);
            
            Connection.SendCharacter(CommandSignal);
            
            TrackpointLogsHeaderRecord logsHeader = Connection.ReadRecord<TrackpointLogsHeaderRecord>();
            if (logsHeader == null)
            {
                throw new ConnectionException("Header record for trackpoint logs could not be read");
            }
            
            return new TrackpointLogReader(Connection, logsHeader.NumLogs);
        }

        protected override Record DoExecuteRecord()
        {
            throw new NotSupportedException();
        }

        protected override void DoExecuteNoResult()
        {
            throw new NotSupportedException();
        }        
    }
}
