using System;

namespace Dorvenix.FirmwareLib
{
    /// <summary>
    /// Raised when the header read from the device is not the one the record type expects.
    /// </summary>
    [Serializable]
    public class InvalidRecordHeaderException : ApplicationException
    {
        private const string ErrorMessageFormat = "Invalid header for the record {0}: expected {1}, read {2}.";

        public InvalidRecordHeaderException(Type recordType, byte expected, byte actual)
            : base(string.Format(ErrorMessageFormat, recordType.Name, expected, actual)) {}

        public InvalidRecordHeaderException(Type recordType, char expected, char? actual)
            : base(string.Format(ErrorMessageFormat, recordType.Name, expected, actual.HasValue ? actual.ToString() : "nothing")) {}
    }
}
