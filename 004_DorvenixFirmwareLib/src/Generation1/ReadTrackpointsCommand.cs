/*
 * Starts a first-generation trackpoint download. With flow control off, it sends the single
 * command character and returns a reader that pulls trackpoint records from the same connection.
 * No parameters are sent and no echo is awaited.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation1
{
    public class ReadTrackpointsCommand : Command
    {
        internal ReadTrackpointsCommand(Dorvenix.FirmwareLib.Generation1.Connection connection) :
            base(connection, FirmwareLib.CommandSignal.ReadTrackpoints, CommandExecuteType.ExecuteReader, true, false)
        {
        }

        protected override Record DoExecuteRecord()
        {
            throw new NotImplementedException();
        }

        protected override void DoExecuteNoResult()
        {
            throw new NotImplementedException();
        }

        protected override RecordReader DoExecuteReader()
        {
            this.Connection.SetFlowControl(false);
            this.Connection.SendCharacter(this.CommandSignal);
            return new TrackpointReader(this.Connection);
        }
    }
}
