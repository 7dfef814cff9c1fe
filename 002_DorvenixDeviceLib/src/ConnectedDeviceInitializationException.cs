/*
 * Exception that records which stage of connected-device initialization failed and builds its
 * message from that stage. The stage constructor maps the stage to a fixed text, passes it with
 * the inner exception to the message-and-inner constructor, then stores the stage.
 * CreateFullErrorMessage joins that message with the inner exception's message.
 */
using System;

namespace Dorvenix.DeviceLib
{
    [Serializable()]
    public class ConnectedDeviceInitializationException : ApplicationException
    {
        //
        // For guidelines regarding the creation of new exception types, see
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpgenref/html/cpconerrorraisinghandlingguidelines.asp
        // and
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dncscol/html/csharp07192001.asp
        //

        public ConnectedDeviceInitializationException(ConnectedDeviceInitializationSequence errorStage, System.Exception inner)
            : this(FormatMessage(errorStage), inner)
        {
            // Only this constructor sets ErrorStage; the other constructors leave it at the enum's
            // default value.
            ErrorStage = errorStage;
        }

        private static string FormatMessage(ConnectedDeviceInitializationSequence errorStage)
        {
            // Any stage not listed here falls through to the generic text after the switch.
            switch (errorStage)
            {
                case ConnectedDeviceInitializationSequence.ReadUserInformation:
                    return "Error occurred while reading user information.";

                case ConnectedDeviceInitializationSequence.ReadDeviceSettings:
                    return "Error occurred while reading device settings.";

                case ConnectedDeviceInitializationSequence.ReadTrackpointLogs:
                    return "Error occurred while reading trackpoint logs.";

                // Reaching FullyInitialized means earlier reads succeeded, so the failure is
                // reported as happening during finalization.
                case ConnectedDeviceInitializationSequence.FullyInitialized:
                    return "Error occurred while finalizing initialization.";
            }

            return "Error occured during initialization.";
        }
         
        public ConnectedDeviceInitializationException(string message)
            : base(message) { }

        public ConnectedDeviceInitializationException(string message, System.Exception inner)
            : base(message, inner) { }
        
        protected ConnectedDeviceInitializationException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }

        public ConnectedDeviceInitializationSequence ErrorStage { get; private set; }

        public string CreateFullErrorMessage()
        {
            // Without an inner exception the second line is empty, e.g. "Error occurred while
            // reading device settings.\r\n".
            return string.Format("{0}\r\n{1}", Message, InnerException?.Message ?? string.Empty);
        }
    }
}
