/*
 * Reads first-generation trackpoints one at a time from the connection, turning an
 * FtdiReadException into a null record instead of letting it escape.
 */
namespace Dorvenix.FirmwareLib.Generation1
{
    public class TrackpointReader : RecordReader
    {
        public TrackpointReader(FirmwareLib.Connection connection)
            : base(connection)
        {
        }

        protected override Record GetNextRecord()
        {
            try
            {
                return this.Connection.ReadRecord<TrackpointRecord>();
            }
            catch (Dorvenix.FtdiLib.FtdiReadException)
            {
                return null;
            }
        }
    }
}
