/*
 * Builds the matching DeviceSettings subclass from a firmware record by checking its runtime type
 * against three supported record classes. The Full SC1, Basic SC1 and SpeedPuck records each go to
 * their own factory. A null record throws ArgumentNullException, and any other record type throws
 * InvalidOperationException naming that type.
 */
using System;
using Dorvenix.FirmwareLib;

namespace Dorvenix.DeviceLib
{
    public abstract class DeviceSettings
    {
        public static DeviceSettings Create(Record record)
        {
            if (record == null) throw new ArgumentNullException("record");

            DeviceSettings settings;
               
            if (record is FirmwareLib.Generation2.SC1.Full.DeviceSettingsRecord)
            {
                settings = FullDeviceSettings.Create((FirmwareLib.Generation2.SC1.Full.DeviceSettingsRecord) record);
            }
            else if (record is FirmwareLib.Generation2.SC1.Basic.DeviceSettingsRecord)
            {
                settings = BasicDeviceSettings.Create((FirmwareLib.Generation2.SC1.Basic.DeviceSettingsRecord) record);
            }
            else if (record is FirmwareLib.Generation2.SpeedPuck.DeviceSettingsRecord)
            {
                settings = SpeedPuckDeviceSettings.Create((FirmwareLib.Generation2.SpeedPuck.DeviceSettingsRecord) record);
            }
            else
            {
                throw new InvalidOperationException(string.Format("The record of type {0} cannot be loaded.", record.GetType()));
            }
            
            return settings;
        }
    }
}
