/*
 * Holds the UTC time window for a trackpoint download and writes it to the device. Each end is set
 * separately through a property that rejects non-UTC times. IsValid then requires both ends to be
 * present and in order, and Send writes the start before the end.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class ReadTrackpointsCommandParameters : CommandParameters
    {
        private DateTime? _downloadFrom;
        private DateTime? _downloadTo;

        public ReadTrackpointsCommandParameters() : base(false)
        {
        }

        public override bool IsValid()
        {
            // Equal ends count as valid; a start later than the end, or a missing end, does not.
            return this._downloadFrom.HasValue && this._downloadTo.HasValue &&
                this._downloadFrom.Value <= this._downloadTo.Value;
        }

        public DateTime? DownloadFrom
        {
            get { return this._downloadFrom; }
            set
            {
                if (value.HasValue)
                {
                    // Local and Unspecified kinds both throw; null is accepted and clears the
                    // bound.
                    if (value.Value.Kind != DateTimeKind.Utc)
                    {
                        throw new ArgumentException("Download parameters must be in UTC time.");
                    }
                }
                this._downloadFrom = value;
            }
        }

        public DateTime? DownloadTo
        {
            get { return this._downloadTo; }
            set
            {
                if (value.HasValue)
                {
                    if (value.Value.Kind != DateTimeKind.Utc)
                    {
                        throw new ArgumentException("Download parameters must be in UTC time.");
                    }
                }
                this._downloadTo = value;
            }
        }

        public override void Send(FirmwareLib.Connection connection)
        {
            var writer = connection.CreateWriter();
            // An unset bound is skipped, so only a valid instance writes both timestamps.
            if (this._downloadFrom.HasValue)
                writer.WriteDateTime(this._downloadFrom.Value);
            if (this._downloadTo.HasValue)
                writer.WriteDateTime(this._downloadTo.Value);
        }
    }
}
