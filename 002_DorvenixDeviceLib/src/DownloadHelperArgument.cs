/*
 * Describes one download request for DownloadHelper. The private constructor forces callers
 * through the factory methods. Each factory fixes the Option and fills only the data its mode
 * needs: time periods for DownloadTimePeriod and DownloadAll, logs for DownloadTrackpointLogs.
 */
using System;
using System.Collections.Generic;
using Dorvenix.CoreLib;

namespace Dorvenix.DeviceLib
{
	public class DownloadHelperArgument
	{
		TimePeriod[] _timePeriodToDownload;

		private DownloadHelperArgument( ConnectedDevice connectedDevice, DownloadHelperOption option )
		{
			if ( connectedDevice == null ) throw new ArgumentNullException( "connectedDevice" );
			if ( option == DownloadHelperOption.None ) throw new ArgumentException( "Download option not valid." );
			ConnectedDevice = connectedDevice;
			Option = option;
		}

		public ConnectedDevice ConnectedDevice { get; private set; }
		public TimePeriod[] TimePeriodToDownload {
			get {
				return _timePeriodToDownload;
			}
			// Rejects the whole array if any period is not Local kind. The time-period download
			// relies on this when it later converts the periods to UTC.
			set {
				foreach ( var tp in value ) {
					if ( tp.DateTimeKind != DateTimeKind.Local ) {
						throw new ArgumentException( "Time periods to download must be in local time.", "value" );
					}
				}

				_timePeriodToDownload = value;
			}
		}
		public DownloadHelperOption Option { get; private set; }
		public List<TrackpointLog> TrackpointLogsToDownload { get; set; }
		
		public static DownloadHelperArgument DownloadAll( ConnectedDevice connectedDevice )
		{
			return DownloadTimePeriod( connectedDevice, TimePeriod.AllLocals );
		}

		public static DownloadHelperArgument DownloadTimePeriod( ConnectedDevice connectedDevice,
			TimePeriod[] timePeriodToDownload )
		{
			return new DownloadHelperArgument( connectedDevice, DownloadHelperOption.DownloadTimePeriod )
			{
				TimePeriodToDownload = timePeriodToDownload
			};
		}

		/// <summary>
		/// Leaves TimePeriodToDownload null, which the log download treats as all local time.
		/// </summary>
		public static DownloadHelperArgument DownloadTrackpointLogs( ConnectedDevice connectedDevice,
			List<TrackpointLog> trackpointLogs )
		{
			return new DownloadHelperArgument( connectedDevice, DownloadHelperOption.DownloadTrackpointsFromLogs )
			{
				TrackpointLogsToDownload = trackpointLogs
			};
		}
	}
}
