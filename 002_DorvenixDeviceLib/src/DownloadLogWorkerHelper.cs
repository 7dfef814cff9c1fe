using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Dorvenix.FirmwareLib;

namespace Dorvenix.DeviceLib
{
	/// <summary>
	/// DoWork handler that lists the trackpoint logs stored on a device. It reports failures
	/// through Result rather than by throwing.
	/// </summary>
	public static class DownloadLogWorkerHelper
	{
		/// <summary>
		/// The BackgroundWorker DoWork method, generates the list of logs, storing the results in the outgoing result.
		/// </summary>
		/// <param name="sender">The will contain the worker object.</param>
		/// <param name="e">The contains the serial number as a string.</param>
		public static void DoDownload( object sender, DoWorkEventArgs e )
		{
			// Argument problems are still thrown, since they happen before the try block that
			// captures errors.
			if ( ( sender as BackgroundWorker ) == null )
				throw new ArgumentException( "Sender must be a BackgroundWorker." );

			var arg = e.Argument as Argument;
			if ( arg == null )
				throw new ArgumentException( "DoWorkEventArgs argument is not the correct type.", "e" );

			Debug.IndentLevel++;

			/* NOTE: Exceptions MUST be caught here and returned via the Result, otherwise 
			 * they will BREAK the application when we retrieve the result on RunWorkerCompleted.
			 * This can get confusing, because thoughout the program exceptions CAN be caught outside
			 * this method, but because we have a specific scenario here, it is handled here.
			 */

			var result = new Result();

			try
			{
				// Any failure opening or reading, including an unsupported connection type, lands
				// in LogError.
				using ( var conn = ConnectionFactory.GetConnection( arg.SerialNo ) )
				{
					conn.Open();
					if ( conn is FirmwareLib.Generation2.Connection )
					{
						DoGetLogs( conn, result.Logs );
					}
					else
					{
						throw new InvalidOperationException( string.Format(
							"The connection type {0} is not supported for ansynchronous trackpoint log downloads.",
							conn.GetType().FullName ) );
					}
				}
				result.LogError = null;
			}
			catch ( Exception ex )
			{
				result.LogError = ex;
			}
			finally
			{
				// Set in finally so the caller always receives a Result. Logs already read before
				// a failure remain in it.
				e.Result = result;
				Debug.IndentLevel--;
			}
		}

		private static void DoGetLogs( Connection conn, List<Record> logs )
		{
			using ( Command c = conn.GetCommand( CommandType.ReadTrackpointLogs ) )
			{
				using ( RecordReader rr = c.ExecuteReader() )
				{
					while ( rr.Read() ) logs.Add( rr.CurrentRecord );
				}
			}
		}

		/// <summary>
		/// Arguments encapsulate the serial number.
		/// </summary>
		public class Argument
		{
			public Argument( string serialNo )
			{
				SerialNo = serialNo;
			}
			public string SerialNo { get; private set; }
		}

		/// <summary>
		/// Encapsulates errors and the trackpoint logs.
		/// </summary>
		public class Result
		{
			public List<Record> Logs { get; private set; }
			public Exception LogError { get;  set; }

			public Result()
			{
				// Logs starts empty and is never null, even when reading fails.
				Logs = new List<Record>();
			}
		}
	}
}
