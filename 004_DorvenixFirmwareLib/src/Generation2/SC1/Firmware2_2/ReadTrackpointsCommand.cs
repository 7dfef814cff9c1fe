/*
 * Reads trackpoints for one log from firmware above 2.0 up to 2.2. The log is chosen by a one-byte
 * index in the parameters rather than by an address range. The returned reader keeps reading
 * TrackpointRecord values with no count, so where the sequence ends is left to ReadRecord.
 */
using System;
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_2
{
    /// <summary>
    /// Command to read trackpoints from the data logger.
    /// </summary>
    public class ReadTrackpointsCommand : CommandWithEcho
    {
        internal ReadTrackpointsCommand(Connection connection) : base(connection, 
            FirmwareLib.CommandSignal.ReadTrackpoints, CommandExecuteType.ExecuteReader, true, false,
            Timeouts.PreExecuteCommandOperation, 5000) { }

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
            return new TrackpointReader(Connection);
        }
    }

    /// <summary>
    /// Command parameters for the Read Trackpoints command.
    /// </summary>
    public class ReadTrackpointsCommandParameters : CommandParameters
    {
        /// <summary>
        /// Null until set; IsValid uses HasValue, so an unset index makes the parameters invalid.
        /// </summary>
        private byte? _logIndex;
        
        public ReadTrackpointsCommandParameters() : base(false) { }

        public override bool IsValid()
        {
            // There is only one parameter, so if it is assigned then we're all good.
            return _logIndex.HasValue;
        }

        public byte? LogIndex
        {
            get
            {
                return _logIndex;
            }

            // Setting null clears the index and makes IsValid false again.
            set
            {
                if(value < byte.MinValue)
                {
                    throw new ArgumentOutOfRangeException("LogIndex");
                }
                
                _logIndex = value;
            }
        }

        public override void Send(Dorvenix.FirmwareLib.Connection connection)
        {
            FtdiWriter writer = connection.CreateWriter();
            
            // With no index set, Send writes nothing.
            if (_logIndex != null)
            {
                writer.Write(_logIndex.Value);
            }
        }
    }
}
