/*
 * Holds the device and trackpoints placed in e.Result by a finished, uncancelled download; only
 * the device is checked for null.
 */
using System;
using Dorvenix.CoreLib;

namespace Dorvenix.DeviceLib
{
	public class DownloadHelperResult
	{
		public DownloadHelperResult(ConnectedDevice connectedDevice, Trackpoints trackpoints)
		{
			if ( connectedDevice == null ) throw new ArgumentNullException("connectedDevice");
			ConnectedDevice = connectedDevice;
			Trackpoints = trackpoints;
		}

		public ConnectedDevice ConnectedDevice { get; private set; }
		public Trackpoints Trackpoints { get; private set; }
	}
}
