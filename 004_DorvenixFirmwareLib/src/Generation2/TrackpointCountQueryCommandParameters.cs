/*
 * Holds the UTC time window for a trackpoint count query. Each bound is set through a property
 * that rejects non-UTC values. IsValid requires both bounds with the start not after the end, and
 * Send writes whichever bounds are set, start first.
 */
using System;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class TrackpointCountQueryCommandParameters : CommandParameters
    {
        private DateTime? _queryFrom;
        private DateTime? _queryTo;

        public TrackpointCountQueryCommandParameters()
            : base(false)
        {
        }

        public DateTime? QueryFrom
        {
            get { return this._queryFrom; }
            set 
            {
                // A null value is allowed and clears the bound; Local or Unspecified kinds throw
                // ArgumentException.
                if (value.HasValue)
                {
                    if (value.Value.Kind != DateTimeKind.Utc)
                    {
                        throw new ArgumentException("Query parameters must be in UTC time.");
                    }
                }
                this._queryFrom = value;
            }
        }

        public DateTime? QueryTo
        {
            get { return this._queryTo; }
            set
            {
                if (value.HasValue)
                {
                    if (value.Value.Kind != DateTimeKind.Utc)
                    {
                        throw new ArgumentException("Query parameters must be in UTC time.");
                    }
                }
                this._queryTo = value;
            }
        }

        public override bool IsValid()
        {
            // Equal bounds pass, so a zero-length window is valid.
            return this._queryFrom.HasValue && this._queryTo.HasValue &&
                this._queryFrom.Value <= this._queryTo.Value;
        }

        public override void Send(FirmwareLib.Connection connection)
        {
            // Only set bounds are written; after a passing IsValid check, that means exactly two
            // timestamps.
            var writer = connection.CreateWriter();
            if (this._queryFrom.HasValue)
                writer.WriteDateTime(this._queryFrom.Value);
            if (this._queryTo.HasValue)
                writer.WriteDateTime(this._queryTo.Value);
        }
    }
}
