/*
 * Builds a TrackpointLog summary from any of three firmware trackpoint log record types and
 * converts their start and end timestamps to local time. Types are tested in order and the first
 * match is used; any other record type throws ApplicationException naming that type.
 */
using System;
using Dorvenix.CoreLib;
using Dorvenix.FirmwareLib;
using Dorvenix.FirmwareLib.Generation2;

namespace Dorvenix.DeviceLib
{
    public static class TrackpointLogHelper
    {
        public static TrackpointLog CreateFromRecord (Record record)
        {
            if( record is TrackpointLogRecord ) {
                var trackpointLog = record as TrackpointLogRecord;
                return new TrackpointLog( trackpointLog.LogIndex,
                                         trackpointLog.NumTrackpointInLog,
                                         trackpointLog.LogStartTimestamp.ToLocalTime(),
                                         trackpointLog.LogEndTimestamp.ToLocalTime() );
            } else if ( record is Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_2.TrackpointLogRecord ) {
                var trackpointLog = record as Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_2.TrackpointLogRecord;
                return new TrackpointLog( trackpointLog.LogIndex,
                                         trackpointLog.NumTrackpointInLog,
                                         trackpointLog.LogStartTimestamp.ToLocalTime(),
                                         trackpointLog.LogEndTimestamp.ToLocalTime() );
            } else if ( record is Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_0.TrackpointLogRecord ) {
                var trackpointLog = record as Dorvenix.FirmwareLib.Generation2.SC1.Firmware2_0.TrackpointLogRecord;
                var trackpointLogSpan = trackpointLog.LogEndTimestamp - trackpointLog.LogStartTimestamp;
                var numberOfSecondsInLog = (int)trackpointLogSpan.TotalSeconds;
                // This branch reads no index or point count from the record. It uses index 0 and
                // estimates one point per two seconds, so a 65-second span gives 65 / 2 = 32
                // points, with fractional seconds dropped by the int cast.
                var numberPoints = numberOfSecondsInLog / 2;
                return new TrackpointLog( 0,
                                         numberPoints,
                                         trackpointLog.LogStartTimestamp.ToLocalTime(),
                                         trackpointLog.LogEndTimestamp.ToLocalTime() );
            }

            // A null record matches no branch and reaches this line, where record.GetType() throws
            // NullReferenceException instead of the ApplicationException.
            throw new ApplicationException( string.Format( "A record of type {0} cannot be converted to a Trackpoint.", record.GetType() ) );
        }
    }
}
