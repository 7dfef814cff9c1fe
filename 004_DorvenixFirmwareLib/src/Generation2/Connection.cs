/*
 * Abstract base for second-generation connections. The constructor passes every argument through
 * to the shared connection unchanged, and the class adds the firmware option, which only derived
 * classes can set.
 */
namespace Dorvenix.FirmwareLib.Generation2
{
    public abstract class Connection : FirmwareLib.Connection
    {
#region Protected.
        /// <summary>
        /// Because it is protected internal, both derived classes and code in this library can call
        /// it.
        /// </summary>
        protected internal Connection(string serialNo, VersionNo hardwareVersionNo, CommandType allowedActions,
            FlashMemory memory, int readTimeout, int writeTimeout, int cycleLength) :
            base(serialNo, hardwareVersionNo, allowedActions, memory, readTimeout, writeTimeout, cycleLength)
        {
        }
#endregion

#region Public members.
        /// <summary>
        /// ========================================================================
        /// Gets or sets the firmware variant.
        /// </summary>
        /// <value>
        /// The firmware variant.
        /// </value>
        /// ========================================================================
        public FirmwareOption FirmwareOption { get; protected set; }
#endregion
    }
}
