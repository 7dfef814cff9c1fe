/*
 * Bar graph settings: turned off, or showing the header lifter angle.
 */
namespace Dorvenix.DeviceLib
{
    public enum BarGraphOption
    {
        DisableBarGraph,
        DisplayHeaderLifterAngle
    }
}
