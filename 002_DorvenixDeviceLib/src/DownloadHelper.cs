/*
 * Runs as a BackgroundWorker DoWork handler that downloads trackpoints from a connected device
 * into one Trackpoints collection. DoDownload picks a path from the argument's Option. Each path
 * then branches on the connection generation, and for SC-1 devices also on the firmware version.
 * It reads records either by time range or by trackpoint log, and every path passes each record
 * through ProcessTrackpointRecord to filter and add it. Progress and cancellation are checked per
 * record on the Gen2 paths. A DownloadHelperResult is placed in e.Result unless the work was
 * cancelled, and each path opens its own connection, which its using block disposes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

using Dorvenix.CoreLib;
using Dorvenix.FirmwareLib;
using Dorvenix.Log;

namespace Dorvenix.DeviceLib
{
	public static class DownloadHelper
	{
		private static readonly LogService LogService = LogServiceFactory.Instance();

		/// <summary>
		/// Checks the sender and argument, then hands off to a path helper. Any exception thrown
		/// here or below is not caught, so it leaves DoWork and reaches the BackgroundWorker's
		/// completion handling.
		/// </summary>
		public static void DoDownload( object sender, DoWorkEventArgs e )
		{
			var bw = sender as BackgroundWorker;
			if ( bw == null ) throw new ArgumentException( "Sender must be a BackgroundWorker." );

			var arg = e.Argument as DownloadHelperArgument;
			if ( arg == null )
				throw new ArgumentException( "DoWorkEventArgs argument is not the correct type.", "e" );
			if ( arg.ConnectedDevice == null ) throw new ArgumentException( "A connected device for downloading from must be supplied.", "e" );

			// The indent is raised before the try and lowered in the finally, so Debug output
			// stays balanced even when a download throws.
			Debug.IndentLevel++;
			LogService.Info( "Trackpoints downloading is begining" );
			try
			{
				switch ( arg.Option )
				{
					case DownloadHelperOption.DownloadTimePeriod:
						DoDownloadTimePeriod( bw, e );
						break;

					case DownloadHelperOption.DownloadTrackpointsFromLogs:
						DoDownloadTrackpointsFromLogs( bw, e );
						break;

					// DownloadHelperArgument's constructor already rejects None, so this is
					// reached only by an Option value that has no case here.
					default:
						throw new InvalidOperationException( "Unhandled download mode." );
				}
			}
			finally
			{
				Debug.IndentLevel--;
				LogService.Info( "Trackpoints downloading is complete" );
			}
		}

		/// <summary>
		/// Downloads the device logs whose start time matches a requested log. It works only on
		/// Gen2 connections and keeps only points inside the first requested time period.
		/// </summary>
		private static void DoDownloadTrackpointsFromLogs( BackgroundWorker bw, DoWorkEventArgs e )
		{
			var arg = e.Argument as DownloadHelperArgument;
			if ( arg == null )
				throw new InvalidOperationException( "Argument has invalid type (must be DownloadHelperArgument)." );

			ConnectedDevice cd = arg.ConnectedDevice;
			if ( arg.TrackpointLogsToDownload == null || arg.TrackpointLogsToDownload.Count == 0 )
				throw new InvalidOperationException( "Trackpoint logs for download must be specified if a download mode of trackpoint logs is required." );

			using ( Connection conn = ConnectionFactory.GetConnection( cd.SerialNo ) )
			{
				conn.Open();
				if ( conn is FirmwareLib.Generation2.Connection )
				{
					TimePeriod timePeriodToDownload;
					// Only the first period is used. Arguments built by DownloadTrackpointLogs
					// leave the periods null, so they fall back to TimePeriod.AllLocal.
					if ( arg.TimePeriodToDownload == null || arg.TimePeriodToDownload.Length == 0 )
						timePeriodToDownload = TimePeriod.AllLocal;
					else
						timePeriodToDownload = arg.TimePeriodToDownload[ 0 ];

					List<TrackPointLogAndAssociatedRecord> logsOnDevice = ReadListOfLogsFromDevice( conn );
					var logsToDownload = new List<TrackPointLogAndAssociatedRecord>();
					// The break adds each device log at most once, even if two requested logs
					// share its start time. Requested logs with no match on the device are dropped
					// without error, and the download order follows the device's list.
					foreach ( TrackPointLogAndAssociatedRecord logOnDevice in logsOnDevice )
					{
						foreach ( TrackpointLog requestedLog in arg.TrackpointLogsToDownload )
						{
							if ( requestedLog.StartTime == logOnDevice.Log.StartTime )
							{
								logsToDownload.Add( logOnDevice );
								break;
							}
						}
					}

					DownloadFromLogs( bw, e, cd, conn, logsToDownload, timePeriodToDownload );
					return;
				}

				throw new InvalidOperationException( string.Format( "The connection type {0} is not supported for downloading from trackpoint logs.", conn.GetType().Name ) );
			}
		}

		/// <summary>
		/// Converts the requested periods to local time, then chooses the Gen1 path, the SC-1 log
		/// path or the Gen2 range path from the connection type and firmware.
		/// </summary>
		private static void DoDownloadTimePeriod( BackgroundWorker bw, DoWorkEventArgs e )
		{
			// Note: incoming times specified in local time.  
			// This needs to be converted to UTC or to Gen1 time for reading the trackpoints.

			var arg = e.Argument as DownloadHelperArgument;
			if ( arg == null )
				throw new InvalidOperationException( "Argument has invalid type (must be DownloadHelperArgument)." );

			if ( arg.TimePeriodToDownload == null )
				throw new InvalidOperationException( "A time period must be specified if a download mode of time period is required." );

			var cd = arg.ConnectedDevice;

			var localTimePeriodsToDownload = new TimePeriod[ arg.TimePeriodToDownload.Length ];
			for ( int k = 0; k < arg.TimePeriodToDownload.Length; k++ )
				localTimePeriodsToDownload[ k ] = arg.TimePeriodToDownload[ k ].ToLocalTime();

			using ( Connection conn = ConnectionFactory.GetConnection( cd.SerialNo ) )
			{
				conn.Open();

				// Gen1 and the SC-1 log path use only element 0, so at least one period is
				// expected.
				if ( conn is FirmwareLib.Generation1.Connection )
				{
					DoGen1TrackpointsDownloadUsingTimePeriods( e, cd, conn, localTimePeriodsToDownload[ 0 ] );
					return;
				}

				if ( conn is FirmwareLib.Generation2.Connection )
				{
					if ( conn.FirmwareVersionNo == null )
						throw new ArgumentException( "Cannot download from an SC-1 if the firmware version is unknown." );

					// For example, an FTDI SC-1 on firmware 2.2 is downloaded through overlapping
					// logs, while on 2.3 it uses the count and range queries below.
					if ( cd.DeviceFamily == DeviceFamily.FtdiDevice && cd.DeviceType == DorvenixDeviceType.SC1 && conn.FirmwareVersionNo <= new VersionNo( 2, 2 ) )
					{
						DoGen2TrackpointsDownloadUsingTrackpointLogs( bw, e, cd, conn, localTimePeriodsToDownload[ 0 ] );
						return;
					}

					DoGen2TrackpointsDownloadUsingTimePeriods( bw, e, cd, conn, localTimePeriodsToDownload );
					return;
				}

				throw new InvalidOperationException( string.Format( "The connection type {0} is not supported for downloading over time periods.", conn.GetType().Name ) );
			}
		}

		/// <summary>
		/// Reads every trackpoint the device returns with no range parameters, so the time period
		/// is applied only by ProcessTrackpointRecord. This path reports no progress and does not
		/// check for cancellation.
		/// </summary>
		private static void DoGen1TrackpointsDownloadUsingTimePeriods( DoWorkEventArgs e, ConnectedDevice cd, Connection conn, TimePeriod timePeriodToDownload )
		{
			var results = new Trackpoints( DateTime.Now );
			using ( Command command = conn.GetCommand( CommandType.ReadTrackpoints ) )
			{
				using ( RecordReader rr = command.ExecuteReader() )
				{
					while ( rr.Read() )
						ProcessTrackpointRecord( timePeriodToDownload, results, rr.CurrentRecord );
				}
			}

			SetDownloadResult( e, cd, results );
		}

		/// <summary>
		/// Works in two passes. First it sums the device's count for each period to get the
		/// progress total, then it reads each period as a UTC range.
		/// </summary>
		private static void DoGen2TrackpointsDownloadUsingTimePeriods( BackgroundWorker bw, DoWorkEventArgs e, ConnectedDevice cd, Connection conn, TimePeriod[] timePeriods ) {
			var results = new Trackpoints( DateTime.Now );
			int totalTrackpoints = 0;
			int numTrackpointsDownloaded = 0;

			foreach ( TimePeriod tp in timePeriods ) {
				int numTrackpointsInTimePeriod = ReadTrackpointsNumberWithinTimePeriodFromDevice( conn, tp );
				totalTrackpoints += numTrackpointsInTimePeriod;
			}

			// With nothing to download this returns before SetDownloadResult, so e.Result stays
			// unset rather than holding an empty result.
			if ( totalTrackpoints == 0 )
				return;

			foreach ( TimePeriod tp in timePeriods ) {
				using ( Command command = conn.GetCommand( CommandType.ReadTrackpoints ) ) {
					FirmwareLib.Generation2.ReadTrackpointsCommandParameters p = new FirmwareLib.Generation2.ReadTrackpointsCommandParameters() {
						DownloadFrom = tp.Start.ToUniversalTime(),
						DownloadTo = tp.End.ToUniversalTime()
					};
					command.Parameters = p;
					// A failed read for one period is logged and the loop moves on to the next
					// period. Trackpoints already collected are kept.
					try {
						using ( RecordReader rr = command.ExecuteReader() ) {
							while ( rr.Read() ) {
								ProcessTrackpointRecord( tp, results, rr.CurrentRecord );
								numTrackpointsDownloaded++;
								ReportProgressPercentage( bw, cd, numTrackpointsDownloaded, totalTrackpoints );

								// This break leaves only the reader loop for the current period.
								if ( bw.CancellationPending ) {
									e.Cancel = true;
									break;
								}
							}
						}
					} catch ( Exception ex ) {
						LogService.Error( ex, string.Format( "Couldn't get trackpoints reader in the range from {0} to {1}",
							p.DownloadFrom, p.DownloadTo ) );
					}
				}
			}

			SetDownloadResult( e, cd, results );
		}

		/// <summary>
		/// Leaves e.Result unset when the work was cancelled, so a cancelled download returns no
		/// partial trackpoints.
		/// </summary>
		private static void SetDownloadResult( DoWorkEventArgs e, ConnectedDevice cd, Trackpoints trackpoints )
		{
			if ( e.Cancel )
				return;

			e.Result = new DownloadHelperResult( cd, trackpoints );
		}

		private static void ReportProgressPercentage( BackgroundWorker bw, ConnectedDevice cd, int current, int total )
		{
			// Example: 50 of 200 records gives 5000 / 200 = 25%. The cap keeps the value at 100 if
			// records outnumber the expected total, and a zero total reports 100.
			int percentage = total != 0 ? Math.Min( ( int )( 100d * current ) / total, 100 ) : 100;
			bw.ReportProgress( percentage, cd );
		}

		/// <summary>
		/// Asks the Gen2 device how many trackpoints fall in the period, using the same UTC bounds
		/// as the later read. The cast assumes the command returns a Gen2
		/// TrackpointCountQueryRecord.
		/// </summary>
		private static int ReadTrackpointsNumberWithinTimePeriodFromDevice( Connection conn, TimePeriod tp )
		{
			if ( !conn.IsOpen )
				throw new InvalidOperationException( "Connection must be open to read list of logs from device." );

			int numTrackpoints;
			using ( Command command = conn.GetCommand( CommandType.TrackpointCountQuery ) )
			{
				command.Parameters = new FirmwareLib.Generation2.TrackpointCountQueryCommandParameters()
				{
					QueryFrom = tp.Start.ToUniversalTime(),
					QueryTo = tp.End.ToUniversalTime()
				};
				numTrackpoints = ( ( FirmwareLib.Generation2.TrackpointCountQueryRecord )command.ExecuteRecord() ).NumTrackpoints;
			}

			return numTrackpoints;
		}

		/// <summary>
		/// Selects the device logs whose local start-to-end span overlaps the requested period,
		/// then downloads them. Points outside the period are filtered record by record.
		/// </summary>
		private static void DoGen2TrackpointsDownloadUsingTrackpointLogs( BackgroundWorker bw, DoWorkEventArgs e, ConnectedDevice cd, Connection conn, TimePeriod timePeriodToDownload )
		{
			List<TrackPointLogAndAssociatedRecord> logsOnDevice = ReadListOfLogsFromDevice( conn );
			var logsToDownload = new List<TrackPointLogAndAssociatedRecord>();
			foreach ( TrackPointLogAndAssociatedRecord logOnDevice in logsOnDevice )
			{
				var logPeriod = new TimePeriod( logOnDevice.Log.StartTime, logOnDevice.Log.EndTime, DateTimeKind.Local );
				if ( logPeriod.Overlaps( timePeriodToDownload ) )
					logsToDownload.Add( logOnDevice );
			}

			DownloadFromLogs( bw, e, cd, conn, logsToDownload, timePeriodToDownload );
		}

		/// <summary>
		/// Keeps each log's raw record beside its parsed form, because firmware 2.0 reads need the
		/// raw record as a parameter.
		/// </summary>
		private static List<TrackPointLogAndAssociatedRecord> ReadListOfLogsFromDevice( Connection conn )
		{
			if ( !conn.IsOpen )
				throw new InvalidOperationException( "Connection must be open to read list of logs from device." );

			var logs = new List<TrackPointLogAndAssociatedRecord>();
			using ( Command command = conn.GetCommand( CommandType.ReadTrackpointLogs ) )
			{
				using ( RecordReader rr = command.ExecuteReader() )
				{
					while ( rr.Read() )
					{
						Record record = rr.CurrentRecord;
						logs.Add( new TrackPointLogAndAssociatedRecord
						{
							Log = TrackpointLogHelper.CreateFromRecord( record ),
							Record = record
						} );
					}
				}
			}

			return logs;
		}

		/// <summary>
		/// The progress total comes from the logs' stated NumTrackpoints, not from a device count
		/// query. Records skipped by filtering still advance progress because the counter is
		/// increased before processing.
		/// </summary>
		private static void DownloadFromLogs( BackgroundWorker bw, DoWorkEventArgs e, ConnectedDevice cd, Connection conn, List<TrackPointLogAndAssociatedRecord> logsToIncludeInDownload, TimePeriod timePeriodToDownload )
		{
			int totalTrackpoints = 0;
			foreach ( TrackPointLogAndAssociatedRecord log in logsToIncludeInDownload )
				totalTrackpoints += log.Log.NumTrackpoints;

			var results = new Trackpoints( DateTime.Now );
			int numTrackpointsDownloaded = 0;
			foreach ( TrackPointLogAndAssociatedRecord log in logsToIncludeInDownload )
			{
				using ( Command command = conn.GetCommand( CommandType.ReadTrackpoints ) )
				{
					command.Parameters = GetReadTrackpointsParameters( conn, log );
					using ( RecordReader rr = command.ExecuteReader() )
					{
						while ( rr.Read() )
						{
							numTrackpointsDownloaded++;
							ProcessTrackpointRecord( timePeriodToDownload, results, rr.CurrentRecord );
							ReportProgressPercentage( bw, cd, numTrackpointsDownloaded, totalTrackpoints );

							if ( bw.CancellationPending )
							{
								e.Cancel = true;
								break;
							}
						}
					}
				}

				// Also stops the outer loop once cancelled, so no further logs are opened.
				if ( e.Cancel )
					break;
			}

			SetDownloadResult( e, cd, results );
		}

		/// <summary>
		/// Turns one device record into a trackpoint in local time. A record is added only if its
		/// timestamp is valid, lies inside the period and is not already present. Conversion
		/// failures are logged and the record is skipped.
		/// </summary>
		private static void ProcessTrackpointRecord( TimePeriod timePeriodToDownload, Trackpoints trackpoints, Record record )
		{
			DateTime timestamp;
			Coordinates position;
			float speed, heading;

			if ( record is FirmwareLib.Generation1.TrackpointRecord )
			{
				LegacyTrackpointRecord trackpoint = null;
				try
				{
					trackpoint = ( FirmwareLib.Generation1.TrackpointRecord )record;
					timestamp = DateTimeHelper.ConvertDateTimeToLocal( trackpoint.Timestamp );
					position = new Coordinates( trackpoint.Latitude, trackpoint.Longitude );
					speed = trackpoint.Speed;
					heading = trackpoint.Heading;
				}
				catch ( Exception ex )
				{
					LogInvalidTrackpoint( ex, record, "Generation1.TrackpointRecord", trackpoint == null ? ( DateTime? )null : trackpoint.Timestamp );
					return;
				}
			}
			else if ( record is FirmwareLib.Generation2.TrackpointRecord )
			{
				FirmwareLib.Generation2.TrackpointRecord trackpoint = null;
				try
				{
					trackpoint = ( FirmwareLib.Generation2.TrackpointRecord )record;
					timestamp = DateTimeHelper.ConvertDateTimeToLocal( trackpoint.Timestamp );
					position = new Coordinates( trackpoint.Latitude, trackpoint.Longitude );
					speed = trackpoint.Speed;
					heading = trackpoint.Heading;
				}
				catch ( Exception ex )
				{
					LogInvalidTrackpoint( ex, record, "Generation2.TrackpointRecord", trackpoint == null ? ( DateTime? )null : trackpoint.Timestamp );
					return;
				}
			}
			else if ( record is FirmwareLib.Generation2.SC1.Firmware2_0.TrackpointRecord )
			{
				LegacyTrackpointRecord trackpoint = null;
				try
				{
					trackpoint = ( FirmwareLib.Generation2.SC1.Firmware2_0.TrackpointRecord )record;
					timestamp = DateTimeHelper.ConvertDateTimeToLocal( trackpoint.Timestamp );
					position = new Coordinates( trackpoint.Latitude, trackpoint.Longitude );
					speed = trackpoint.Speed;
					heading = trackpoint.Heading;
				}
				catch ( Exception ex )
				{
					LogInvalidTrackpoint( ex, record, "SC1v2_0.TrackpointRecord", trackpoint == null ? ( DateTime? )null : trackpoint.Timestamp );
					return;
				}
			}
			else if ( record is FirmwareLib.Generation2.SC1.Firmware2_2.TrackpointRecord )
			{
				FirmwareLib.Generation2.SC1.Firmware2_2.TrackpointRecord trackpoint = null;
				try
				{
					trackpoint = ( FirmwareLib.Generation2.SC1.Firmware2_2.TrackpointRecord )record;
					timestamp = DateTimeHelper.ConvertDateTimeToLocal( trackpoint.Timestamp );
					position = new Coordinates( trackpoint.Latitude, trackpoint.Longitude );
					speed = trackpoint.Speed;
					heading = trackpoint.Heading;
				}
				catch ( Exception ex )
				{
					LogInvalidTrackpoint( ex, record, "SC1v2_2.TrackpointRecord", trackpoint == null ? ( DateTime? )null : trackpoint.Timestamp );
					return;
				}
			}
			else
			{
				// An unknown record type is not skipped. It throws and ends the whole download.
				throw new ApplicationException( string.Format( "A record of type {0} cannot be converted to a Trackpoint.", record.GetType() ) );
			}

			// A MinValue timestamp is treated as invalid and logged with the other fields.
			if ( timestamp == DateTime.MinValue )
			{
				LogService.Error( string.Format( "Invalid timestamp of trackpoint (position: {0}, speed: {1}, heading: {2})", position, speed, heading ) );
				return;
			}

			if ( !timePeriodToDownload.Includes( timestamp ) )
				return;

			// Duplicate timestamps are dropped, so overlapping periods or logs add each moment
			// only once.
			if ( trackpoints.ContainsTimestamp( timestamp ) )
				return;

			trackpoints.AddNewTrackpoint( timestamp, position, speed, heading );
			LogService.Info( string.Format( "Trackpoint downloaded (timestamp: {0}, position: {1}, speed: {2}, heading: {3})", timestamp, position, speed, heading ) );
		}

		/// <summary>
		/// A null timestamp means the catch ran before the trackpoint variable was assigned, so a
		/// type mismatch is reported. Otherwise the exception is logged with the raw timestamp,
		/// leaving out a MinValue timestamp.
		/// </summary>
		private static void LogInvalidTrackpoint( Exception ex, Record record, string expectedType, DateTime? recordTimestamp )
		{
			if ( recordTimestamp == null )
			{
				LogService.Error( string.Format( "Invalid trackpoint type (expected: {0}, actual: {1})", expectedType, record.GetType() ) );
				return;
			}

			string at = recordTimestamp.Value == DateTime.MinValue ? string.Empty : string.Format( " at {0}", recordTimestamp.Value );
			LogService.Error( ex, string.Format( "Trackpoint{0} has invalid parameter", at ) );
		}

		/// <summary>
		/// Builds log-based read parameters by firmware version. Version 2.0 or lower passes the
		/// raw log record, 2.1 to 2.2 passes the log index as a byte, and anything newer throws.
		/// </summary>
		private static CommandParameters GetReadTrackpointsParameters( Connection conn, TrackPointLogAndAssociatedRecord logToDownload )
		{
			if ( conn.FirmwareVersionNo == null )
				throw new InvalidOperationException( "Cannot download trackpoints if firmware version is not known." );

			CommandParameters parameters;
			if ( conn.FirmwareVersionNo <= new VersionNo( 2, 0 ) )
			{
				parameters = new FirmwareLib.Generation2.SC1.Firmware2_0.ReadTrackpointsCommandParameters()
				{
					LogToReadFrom = ( FirmwareLib.Generation2.SC1.Firmware2_0.TrackpointLogRecord )logToDownload.Record
				};
			}
			else if ( conn.FirmwareVersionNo <= new VersionNo( 2, 2 ) )
			{
				parameters = new FirmwareLib.Generation2.SC1.Firmware2_2.ReadTrackpointsCommandParameters()
				{
					LogIndex = ( byte )logToDownload.Log.LogIndex
				};
			}
			else
			{
				throw new InvalidOperationException( "Downloading based on trackpoint logs not supported for this device." );
			}

			return parameters;
		}

		//Class used to relate the concepts of log and trackpoint download
		private class TrackPointLogAndAssociatedRecord
		{
			/// <summary>
			/// The parsed log supplies start, end, count and index; Record is the raw device record
			/// that it was created from.
			/// </summary>
			public TrackpointLog Log;
			public Record Record;
		}
	}
}
