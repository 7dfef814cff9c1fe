/*
 * Represents one attached device: the constructor turns the driver's description string into a
 * FtdiDeviceType, and ToString turns that type back into a display name. The serial no, the type
 * and the connection time are all fixed at construction.
 */
namespace Dorvenix.FtdiLib
{
    using System;

    public class ConnectedFtdiDevice
    {
        protected internal ConnectedFtdiDevice(string serialNo, string description)
        {
            SerialNo = serialNo;
            // Matching is exact and case-sensitive, and any other description, null included,
            // becomes UnknownFtdiDevice. "S10v1.4" maps to Generation1 rather than to a versioned
            // member.
            switch (description)
            {
                case "SC1v4.5":
                    DeviceType = FtdiDeviceType.SC1V4_5;
                    break;
                case "SpeedPuckV1.0":
                    DeviceType = FtdiDeviceType.SpeedPuckV1_0;
                    break;
                case "ProStartV1.0":
                    DeviceType = FtdiDeviceType.ProStartV1_0;
                    break;
                case "S10v1.4":
                    DeviceType = FtdiDeviceType.Generation1;
                    break;
                default:
                    DeviceType = FtdiDeviceType.UnknownFtdiDevice;
                    break;
            }
        }

        /// <summary>
        /// Local time, taken when this object is created.
        /// </summary>
        public DateTime ConnectedAt { get; } = DateTime.Now;

        public string SerialNo { get; }
        public FtdiDeviceType DeviceType { get; }
        public override string ToString()
        {
            string deviceName;
            // Each type the constructor can assign has a case here; any other FtdiDeviceType value
            // makes ToString throw NotImplementedException.
            switch (DeviceType)
            {
                case FtdiDeviceType.UnknownFtdiDevice:
                    deviceName = "Unknown FTDI Device";
                    break;
                case FtdiDeviceType.SC1V4_5:
                    deviceName = "Dorvenix SC1 v4.5";
                    break;
                case FtdiDeviceType.SpeedPuckV1_0:
                    deviceName = "Dorvenix SpeedPuck v1.0";
                    break;
                case FtdiDeviceType.ProStartV1_0:
                    deviceName = "Dorvenix ProStart v1.0";
                    break;
                case FtdiDeviceType.Generation1:
                    deviceName = "Dorvenix S10 v1.4";
                    break;
                default:
                    throw new NotImplementedException("Device type not implemented");
            }
            return deviceName;
        }
    }
}
