/*
 * Erases trackpoints on firmware 2.0 or earlier. It turns flow control off, sends the erase signal
 * and calls StopIfNoResponse with 200, then blocks the thread for the connection memory's
 * SectorEraseDelay. Only the no-result execution is supported.
 */
using System.Threading;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_0
{
    public class EraseTrackpointsCommand : Command
    {
        internal EraseTrackpointsCommand(Connection connection) : base(connection, 
            FirmwareLib.CommandSignal.EraseTrackpoints, CommandExecuteType.ExecuteNoResult, true, false) { }

        protected override void DoExecuteNoResult()
        {
            Connection.SetFlowControl(false);
            
            Connection.SendCharacter(CommandSignal);
            
            Connection.StopIfNoResponse(200);
            
            Thread.Sleep(Connection.Memory.SectorEraseDelay);
        }
        
        protected override Record DoExecuteRecord()
        {
            throw new System.NotSupportedException();
        }

        protected override RecordReader DoExecuteReader()
        {
            throw new System.NotSupportedException();
        }
    }
}
