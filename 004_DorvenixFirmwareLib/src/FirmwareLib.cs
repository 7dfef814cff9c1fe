/*
 * Lets a program talk to a serial-attached logging device through an FTDI handle and move
 * fixed-length records to and from it. A Connection opens the device by serial number and reads
 * its firmware version. It then hands out Command objects, pushing each onto a stack. Executing a
 * command checks its parameters, the open handle and, where required, device power, then raises
 * RTS. Closing the command purges the buffers, lowers RTS and pops it, so commands must be closed
 * in reverse order of creation. Records read and write themselves through FtdiReader and
 * FtdiWriter and check their byte counts, RecordReader walks a stream of them until one fails to
 * parse, and FlashMemory does the address arithmetic for records packed into flash pages.
 */
using Dorvenix.FtdiLib;
using Dorvenix.Log;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace Dorvenix.FirmwareLib {
#region Command subclasses
    /// <summary>
    /// Base for the arguments a command sends. Command.PreExecute refuses to run unless IsValid
    /// returns true. Connection.SendParameters calls Send after the 'X' marker and before waiting
    /// for the device's reply. Progress raised through ReportProgress is thinned out to one event
    /// per 5% step.
    /// </summary>
    public abstract class CommandParameters {
        public abstract bool IsValid();

        public abstract void Send( Connection connection );

        public event ProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Starts at -5 so that a first report of 0% passes the check in ReportProgress: 0 / 5 = 0
        /// is greater than -5 / 5 = -1.
        /// </summary>
        private int _lastPercentProgressReported = -5;

        protected CommandParameters( bool reportsProgress ) {
            ReportsProgress = reportsProgress;
        }

        public bool ReportsProgress { get; private set; }

        protected void OnProgressChanged( ProgressChangedEventArgs e ) {
            if( ProgressChanged != null ) {
                ProgressChanged( this, e );
            }
        }

        protected void ReportProgress( int percentProgress, string message ) {
            // Integer division puts percentages into 5% buckets, and a report is dropped unless it
            // reaches a higher bucket than the last one sent. Example: after 12% (bucket 2), 14%
            // is dropped and 15% (bucket 3) is raised. Reports that go backwards are dropped too.
            if( ( percentProgress / 5 ) <= ( _lastPercentProgressReported / 5 ) ) {
                return;
            }
            OnProgressChanged( new ProgressChangedEventArgs( percentProgress, message ) );
            _lastPercentProgressReported = percentProgress;
        }
    }
    
    /// <summary>
    /// Default parameters for commands that take none. IsValid is always true, so PreExecute lets
    /// the command run, and Send writes nothing to the device.
    /// </summary>
    public class CommandParametersNotRequired : CommandParameters {
        public CommandParametersNotRequired() : base( false ) { }
        public override bool IsValid() { return true; }
        public override void Send( Connection connection ) {}
    }

    /// <summary>
    /// Upper-case letters that start each device command. SendCommandSignal writes one of them and
    /// then expects a reply carrying the same letter.
    /// </summary>
    internal static class CommandSignal {
        internal static readonly char PowerTest               = 'P';
        internal static readonly char ReadFirmwareVersionNo   = 'V';
        internal static readonly char ReadTrackpointLogs      = 'O';
        internal static readonly char TrackpointCountQuery    = 'N';
        internal static readonly char ReadTrackpoints         = 'T';
        internal static readonly char EraseTrackpoints        = 'E';
        internal static readonly char ReadDeviceSettings      = 'S';
        internal static readonly char WriteDeviceSettings     = 'D';
        internal static readonly char ReadUserInformation     = 'I';
        internal static readonly char WriteUserInformation    = 'U';
        internal static readonly char ReadEeprom              = 'A';
        internal static readonly char InitializeEeprom        = 'B';
        internal static readonly char WriteFirmware           = 'L';
        internal static readonly char UploadTrackpoint        = 'R';
        internal static readonly char LegacyReadTrackpoints   = 'G';
        internal static readonly char LegacyReadUserInformation = 'H';
    }
    
    /// <summary>
    /// The length is fixed when the record is constructed. Record.Write compares it with the number
    /// of bytes actually written, and FixedLengthRecordWithHeader compares it with the bytes read.
    /// </summary>
    public abstract class FixedLengthRecord : Record {
        protected FixedLengthRecord( int length ) {
            Length = length;
        }

        public override int Length { get; }
    }
    
    /// <summary>
    /// Describes the geometry of the device's flash. The constructor rejects non-positive sizes and
    /// a negative erase delay. It also requires TotalSize to be a whole number of pages, which
    /// keeps TotalSize / PageSize in NumRecordsBetweenAddresses exact. SectorSize is not checked
    /// against the other sizes.
    /// </summary>
    public class FlashMemory {
        public FlashMemory( int totalSize, int sectorSize, int pageSize, int sectorEraseDelay ) {
            if( totalSize <= 0 ) {
                throw new ArgumentOutOfRangeException( "totalSize" );
            }
            TotalSize = totalSize;

            if( sectorSize <= 0 ) {
                throw new ArgumentOutOfRangeException( "sectorSize" );
            }
            SectorSize = sectorSize;

            if( pageSize <= 0 ) {
                throw new ArgumentOutOfRangeException( "pageSize" );
            }
            if( ( totalSize % pageSize ) != 0 ) {
                throw new ArgumentException( 
                    "Total memory size must be a multiple of the page size."
                );
            }
            PageSize = pageSize;

            if( sectorEraseDelay < 0 ) {
                throw new ArgumentOutOfRangeException( "sectorEraseDelay" );
            }
            SectorEraseDelay = sectorEraseDelay;
        }

        public int SectorSize { get; private set; }
        public int PageSize { get; private set; }
        public int TotalSize { get; private set; }
        public int SectorEraseDelay { get; private set; }

        /// <summary>
        /// Counts the records from the one at firstRecordAddress through the one at
        /// lastRecordAddress, both included. Records are packed from the start of each page, and
        /// any bytes left at a page end hold no record. Example: PageSize 256, recordSize 24, first
        /// 48, last 536. That gives 3 pages, 2 records skipped before the first and (256 - 24 - 24)
        /// / 24 = 8 records after the last, so 30 - 2 - 8 = 20. When both addresses are the same,
        /// the result is 1.
        /// </summary>
        public int NumRecordsBetweenAddresses(
            int recordSize,
            int firstRecordAddress,
            int lastRecordAddress            
        ) {
            // Only alignment within a page is checked. Addresses that are negative or beyond
            // TotalSize pass this test if their offset in the page is a multiple of recordSize.
            if( !IsValidRecordAddress( recordSize, firstRecordAddress ) ) {
                throw new ArgumentException(
                    string.Format( 
                        "The address {0} is not a valid address for records with the length {1}",
                        firstRecordAddress,
                        recordSize
                    ),
                    "firstRecordAddress"
                );
            }
            if( !IsValidRecordAddress( recordSize, lastRecordAddress ) ) {
                throw new ArgumentException(
                    string.Format( 
                        "The address {0} is not a valid address for records with the length {1}",
                        lastRecordAddress,
                        recordSize
                    ),
                    "lastRecordAddress"
                );
            }

            PageAddress first = new PageAddress( PageSize, firstRecordAddress );
            PageAddress last = new PageAddress( PageSize, lastRecordAddress );
            
            // Exact because the constructor requires TotalSize to be a multiple of PageSize.
            int numPages = TotalSize / PageSize;
            // Counts pages from first to last going forward and wrapping past the end of flash, so
            // a last page below the first still gives a positive distance. Example: 16 pages,
            // first on page 14, last on page 1 gives (1 - 14 + 16) % 16 = 3 pages between, 4
            // including both ends. A last record below the first on the same page has wrapped
            // all the way round, so the distance is every page.
            int numPagesBetweenFirstLast = ( ( last.PageIndex - first.PageIndex ) + numPages ) % numPages;
            if( numPagesBetweenFirstLast == 0 && last.AddressWithinPage < first.AddressWithinPage ) {
                numPagesBetweenFirstLast = numPages;
            }
            int numPagesIncludingFirstLast = numPagesBetweenFirstLast + 1;

            // Whole records only. With a page of 256 and records of 24, each page holds 10 records
            // and its last 16 bytes stay unused.
            int numRecordsPerPage = PageSize / recordSize;
            // Number of record slots on the first page that come before the first record. They are
            // subtracted from the full-page count.
            int numRecordsInFirstPage = first.AddressWithinPage / recordSize;
            // Number of whole record slots on the last page that come after the last record.
            // Example: offset 24 on a 256-byte page with 24-byte records gives (256 - 24 - 24) /
            // 24 = 8.
            int numRecordsInLastPage = ( PageSize - last.AddressWithinPage - recordSize ) / recordSize;

            int numRecordsBetweenFirstLast = ( numRecordsPerPage * numPagesIncludingFirstLast ) - numRecordsInFirstPage - numRecordsInLastPage;

            return numRecordsBetweenFirstLast;
        }


        /// <summary>
        /// An address is valid when its offset within its page is a multiple of the record size.
        /// Example: page 256, record 24. Address 280 has offset 24 and is valid, while 264 has
        /// offset 8 and is rejected. A recordSize of zero makes the modulo throw
        /// DivideByZeroException.
        /// </summary>
        private bool IsValidRecordAddress( int recordSize, int address ) {
            return ( ( address % PageSize ) % recordSize ) == 0;
        }

        /// <summary>
        /// Splits a byte address into a page index and an offset. Example: pageSize 256 and address
        /// 536 give page 2, offset 24.
        /// </summary>
        private struct PageAddress {
            public PageAddress(
                int pageSize,
                int address
            ) {
                AddressWithinPage = address % pageSize;
                PageIndex = address / pageSize;
            }

            public readonly int AddressWithinPage;
            public readonly int PageIndex;
        }
    }

    /// <summary>
    /// Record in the older trackpoint layout. It is 24 bytes, starting with the raw header byte
    /// 0x01 rather than one of the header letters. It can only be read: writing throws
    /// NotSupportedException.
    /// </summary>
    public abstract class LegacyTrackpointRecord : FixedLengthRecord {
        protected LegacyTrackpointRecord() : base( RecordSizeInBytes ) {}
        
        public DateTime Timestamp { get; private set; }
        public float Latitude { get; private set; }
        public float Longitude { get; private set; }
        public float Speed { get; private set; }
        public float Heading { get; private set; }

        /// <summary>
        /// Reads the header, the timestamp and then four floats, in the order the device sends
        /// them. A wrong header throws InvalidRecordHeaderException, which Connection.ReadRecord
        /// turns into a null result. Speed is rounded to three decimal places and heading to two
        /// before being stored back as float.
        /// </summary>
        protected override void DoReadRecord( FtdiReader reader ) {
            byte header = reader.ReadByte();
            if( header != HeaderByte ) {
                throw new InvalidRecordHeaderException( GetType(), HeaderByte, header );
            }

            Timestamp = reader.ReadLegacyDateTime();
            Latitude = reader.ReadSingle();
            Longitude = reader.ReadSingle();
            Speed = Convert.ToSingle( Math.Round( reader.ReadSingle(), 3 ) );
            Heading = Convert.ToSingle( Math.Round( reader.ReadSingle(), 2 ) );
        }

        protected override void DoWriteRecord( FtdiWriter writer ) {
            throw new NotSupportedException();
        }

        private const int RecordSizeInBytes = 24;
        private const byte HeaderByte = 0x01;
    }

    /// <summary>
    /// Lower-case letters that open records sent by the device, paired by name with the upper-case
    /// letters in CommandSignal.
    /// </summary>
    internal static class RecordHeader {
        internal static readonly char DeviceSettings    = 'd';
        internal static readonly char CommandResult     = 'r';
        internal static readonly char Eeprom            = 'e';
        internal static readonly char TrackpointLogs    = 'l';
        internal static readonly char Trackpoint        = 't';
        internal static readonly char TrackpointCountQuery = 'c';
        internal static readonly char UserInformation   = 'u';
        internal static readonly char FirmwareVersionNo = 'v';
        internal static readonly char PowerTest         = 'p';
    }

    /// <summary>
    /// Record whose first byte is a header letter followed by a fixed-size body. Length counts the
    /// header, so a 10-byte body gives Length 11. Subclasses implement only the body read and
    /// write; this class adds the header check and the length check.
    /// </summary>
    public abstract class FixedLengthRecordWithHeader : FixedLengthRecord {
        public char HeaderCharacter { get; private set; }

        protected FixedLengthRecordWithHeader( char headerCharacter, int bodyLength ) : base( bodyLength + 1 ) {
            HeaderCharacter = headerCharacter;
        }

        protected override void DoWriteRecord( FtdiWriter writer ) {
            WriteRecordHeader( writer );
            DoWriteRecordBody( writer );
        }

        protected abstract void DoWriteRecordBody( FtdiWriter writer );

        private void WriteRecordHeader( FtdiWriter writer ) {
            writer.Write( HeaderCharacter );
        }

        /// <summary>
        /// The order matters. The header must be checked before the body is parsed, and the
        /// position check runs last. That check requires the reader to start this record at
        /// position 0, which holds in Connection.ReadRecord because it makes a new FtdiReader for
        /// every record.
        /// </summary>
        protected override void DoReadRecord( FtdiReader reader ) {
            ReadRecordHeader( reader );
            DoReadRecordBody( reader );
            CheckFullRecordProcessed( reader );
        }

        protected abstract void DoReadRecordBody( FtdiReader reader );

        private void ReadRecordHeader( FtdiReader reader ) {
            // A missing character (null) is treated the same as a wrong one and reported through
            // InvalidRecordHeaderException.
            char? recordHeader = reader.ReadChar();
            if( !recordHeader.HasValue || recordHeader.Value != HeaderCharacter ) {
                throw new InvalidRecordHeaderException( GetType(), HeaderCharacter, recordHeader );
            }
        }

        /// <summary>
        /// Throws when the body reader consumed more or fewer bytes than Length minus the header.
        /// This catches a subclass whose read code does not match its declared size.
        /// </summary>
        private void CheckFullRecordProcessed( FtdiReader reader ) {
            if( reader.Position != Length ) {
                throw new InvalidOperationException(
                    string.Format(
                        "The constructor for {0} has not read the complete record.",
                        GetType().Name
                    )
                );
            }
        }
    }
#endregion

#region Command
    /// <summary>
    /// Base for device commands. A command is obtained through Connection.GetCommand, which pushes
    /// it on the connection's stack. It is run once through whichever Execute method its
    /// AllowedExecuteTypes flags permit, and it is released through Close or Dispose, which pops
    /// it. PreExecute raises Debug.IndentLevel and Close lowers it, so trace output stays indented
    /// for the whole time the command is executing.
    /// </summary>
    public abstract class Command : IDisposable {
        public event ProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Defaults to the no-parameter object so that commands without arguments pass PreExecute.
        /// Setting this to null makes every Execute method throw InvalidOperationException.
        /// </summary>
        public CommandParameters Parameters { get; set; } = new CommandParametersNotRequired();

        internal Command( 
            Connection connection, 
            char commandSignal, 
            CommandExecuteType allowedExecuteTypes,
            bool isPowerRequiredToExecute,
            bool reportsProgress
        ) {
            LogService = LogServiceFactory.Instance();

            Connection = connection;
            CommandSignal = commandSignal;
            AllowedExecuteTypes = allowedExecuteTypes;
            IsPowerRequiredToExecute = isPowerRequiredToExecute;
            ReportsProgress = reportsProgress;
        }

        public char CommandSignal { get; private set; }
        public Connection Connection { get; private set; }
        public CommandExecuteType AllowedExecuteTypes { get; private set; }
        public bool IsExecuting { get; private set; }
        public bool IsPowerRequiredToExecute { get; private set; }
        public bool ReportsProgress { get; private set; }

        /// <summary>
        /// The method is allowed only when the ExecuteNoResult bit is set in AllowedExecuteTypes.
        /// Otherwise the exception message lists the methods that are allowed.
        /// </summary>
        public void ExecuteNoResult() {
            if( ( ( AllowedExecuteTypes & CommandExecuteType.ExecuteNoResult ) != CommandExecuteType.ExecuteNoResult ) ) {
                throw new NotSupportedException( FormatExecuteErrorMessage() );
            }

            // When PreExecute throws, the Do method is not called and IsExecuting remains false,
            // so a later Close throws InvalidOperationException.
            PreExecute();
            DoExecuteNoResult();
        }
        protected abstract void DoExecuteNoResult();

        public Record ExecuteRecord() {
            if( ( ( AllowedExecuteTypes & CommandExecuteType.ExecuteRecord ) != CommandExecuteType.ExecuteRecord ) ) {
                throw new NotSupportedException( FormatExecuteErrorMessage() );
            }

            PreExecute();
            Record r = DoExecuteRecord();
            LogService.Trace( string.Format( "ExecuteRecord returns a new instance of {0}.", r ) );
            return r;
        }
        protected abstract Record DoExecuteRecord();

        public RecordReader ExecuteReader() {
            if( ( ( AllowedExecuteTypes & CommandExecuteType.ExecuteReader ) != CommandExecuteType.ExecuteReader ) ) {
                throw new NotSupportedException( FormatExecuteErrorMessage() );
            }

            PreExecute();
            var rr = DoExecuteReader();
            LogService.Trace( string.Format( "ExecuteReader returns a new instance of {0}.", rr ) );
            return rr;
        }
        protected abstract RecordReader DoExecuteReader();

        /// <summary>
        /// Builds the list of allowed methods, always in the order NoResult, Reader, Record.
        /// Example: flags ExecuteNoResult and ExecuteRecord produce "...methods: ExecuteNoResult,
        /// ExecuteRecord.".
        /// </summary>
        private string FormatExecuteErrorMessage() {
            StringCollection methodNames = new StringCollection();
            if( ( AllowedExecuteTypes & CommandExecuteType.ExecuteNoResult ) == CommandExecuteType.ExecuteNoResult ) {
                methodNames.Add( CommandExecuteType.ExecuteNoResult.ToString() );
            }
            if( ( AllowedExecuteTypes & CommandExecuteType.ExecuteReader ) == CommandExecuteType.ExecuteReader ) {
                methodNames.Add( CommandExecuteType.ExecuteReader.ToString() );
            }
            if( ( AllowedExecuteTypes & CommandExecuteType.ExecuteRecord ) == CommandExecuteType.ExecuteRecord ) {
                methodNames.Add( CommandExecuteType.ExecuteRecord.ToString() );
            }
            string[] allowedMethodStrings = new string[methodNames.Count];
            methodNames.CopyTo( allowedMethodStrings, 0 );
            return string.Format(
                "This command can only be executed with the following methods: {0}.",
                string.Join( ", ", allowedMethodStrings )
            );
        }

        /// <summary>
        /// Checks parameters first, then that the connection is open, and only then device power.
        /// The power check talks to the device, so it must come after the open check. Only when all
        /// checks pass is the command marked as executing and started on the connection.
        /// </summary>
        private void PreExecute() {
            ++Debug.IndentLevel;
            LogService.Trace( string.Format( "Attempting to execute the command {0}.", GetType() ) );
            
            if( Parameters == null || !Parameters.IsValid() ) {
                throw new InvalidOperationException( "Command cannot be executed unless parameters are set correctly." );
            }
            if( !Connection.IsOpen ) {
                throw new ApplicationException(
                    string.Format( "Device connection must be open to execute the command: {0}.", this )
                );
            }
            if( IsPowerRequiredToExecute && !Connection.CheckIfPowered() ) {
                throw new ApplicationException(
                    string.Format( "Device must be powered to execute the command: {0}.", this )
                );
            }
            IsExecuting = true;
            // StartCommand throws unless this command is the top of the connection's CommandStack,
            // meaning it must be the most recently obtained command that has not yet been closed.
            Connection.StartCommand( this );
        }

        protected void OnProgressChanged( ProgressChangedEventArgs e ) {
            // A null UserState is logged as an empty string.
            LogService.Trace( string.Format( "{0} reports progess {1}% complete. {2}", GetType().Name, e.ProgressPercentage, ( e.UserState ?? string.Empty ).ToString() ) );
            if( ProgressChanged != null ) {
                ProgressChanged( this, e );
            }
        }

        protected void ReportProgress( int percentProgress, string message ) {
            ReportProgress( new ProgressChangedEventArgs( percentProgress, message ) );
        }

        /// <summary>
        /// Uses the same 5% bucketing as CommandParameters.ReportProgress, but with a separate
        /// counter for each command, so percentages that repeat or go backwards are not raised
        /// again.
        /// </summary>
        protected void ReportProgress( ProgressChangedEventArgs e ) {
            if( ( e.ProgressPercentage / 5 ) <= ( _lastProgressPercentageReported / 5 ) ) {
                return;
            }
            OnProgressChanged( e );
            _lastProgressPercentageReported = e.ProgressPercentage;
        }

        /// <summary>
        /// Finishes the command on the connection, which purges the buffers, lowers RTS and pops
        /// the stack, and then drops the connection reference. A closed command cannot be executed
        /// again, because PreExecute would then read a null Connection.
        /// </summary>
        public void Close() {
            if( !IsExecuting ) {
                throw new InvalidOperationException( "Cannot close command if it is not executing." );
            }
            IsExecuting = false;
            Connection.FinishCommand( this );
            Connection = null;
            LogService.Trace( string.Format( "{0} command closed.", GetType() ) );
            --Debug.IndentLevel;
        }

        /// <summary>
        /// Closes only while executing, so calling Dispose after Close or before any Execute call
        /// does nothing.
        /// </summary>
        public void Dispose() {
            if( IsExecuting ) {
                Close();
            }
        }

        protected readonly LogService LogService;

        /// <summary>
        /// Starts at -5 so that a first report of 0% is raised. See the bucketing in
        /// ReportProgress.
        /// </summary>
        private int _lastProgressPercentageReported = -5;
    }
#endregion

#region Connection

    /// <summary>
    /// Base for one open FTDI device. Subclasses decide which commands exist, how power is checked
    /// and how the firmware version is read. This class keeps the device handle, the open flag and
    /// the stack of active commands, and it wraps the low-level handshakes that commands use: the
    /// command letter, the 'X' parameter marker, the 'R' response, flow control and buffer purges.
    /// </summary>
    public abstract class Connection : IDisposable {
        /// <summary>
        /// Message carried by the ConnectionException thrown when the expected 'R' reply does not
        /// arrive.
        /// </summary>
        public const string ResponseErrorMessage = "Get R failed";

        protected readonly LogService LogService;

        /// <summary>
        /// Validates the values the device I/O depends on. An empty serial number is reported as
        /// ArgumentNullException, and negative timeouts or cycle length are rejected. The hardware
        /// version and the allowed actions are stored without checks. The device is not opened
        /// here; Open does that.
        /// </summary>
        protected internal Connection(
            string serialNo,
            VersionNo hardwareVersionNo,
            CommandType allowedActions,
            FlashMemory memory,
            int readTimeout,
            int writeTimeout,
            int cycleLength
        ) {
            LogService = LogServiceFactory.Instance();

            if( string.IsNullOrEmpty( serialNo ) ) {
                throw new ArgumentNullException( "serialNo" );
            }
            SerialNo = serialNo;

            HardwareVersionNo = hardwareVersionNo;
            AllowedActions = allowedActions;
            
            if( memory == null ) {
                throw new ArgumentNullException( "memory" );
            }
            Memory = memory;

            if( readTimeout < 0 ) {
                throw new ArgumentOutOfRangeException( "readTimeout" );
            }
            ReadTimeout = readTimeout;

            if( writeTimeout < 0 ) {
                throw new ArgumentOutOfRangeException( "writeTimeout" );
            }
            WriteTimeout = writeTimeout;

            if( cycleLength < 0 ) {
                throw new ArgumentOutOfRangeException( "cycleLength" );
            }
            CycleLength = cycleLength;
        }

        /// <summary>
        /// GetCommand pushes onto this stack and FinishCommand pops from it. StartCommand and
        /// FinishCommand both require their command to be on top, so commands nest last in, first
        /// out.
        /// </summary>
        public Stack<Command> CommandStack { get; } = new Stack<Command>();

        public string SerialNo { get; private set; }
        public VersionNo HardwareVersionNo { get; private set; }
        public CommandType AllowedActions { get; private set; }
        public FlashMemory Memory { get; private set; }
        public int ReadTimeout { get; private set; }
        public int WriteTimeout { get; private set; }
        public int CycleLength { get; private set; }
        public bool IsOpen { get; private set; }
        public VersionNo FirmwareVersionNo { get; protected set; }
        protected int DeviceHandle { get; private set; }

        /// <summary>
        /// Requires an open connection and the command type's bits in AllowedActions. The command
        /// is pushed before it is returned, which makes it the current command that StartCommand
        /// expects.
        /// </summary>
        public Command GetCommand( CommandType commandType ) {
            StopIfNotConnected();

            if( !IsActionAllowed( commandType ) ) {
                throw new ApplicationException(
                    string.Format(
                        "The connection type {0} does not support the command {1}.",
                        GetType(),
                        commandType
                    )
                );
            }
            var c = DoGetCommand( commandType );
            CommandStack.Push( c );
            return c;
        }
        /// <summary>
        /// Every bit of actionType must be present in AllowedActions, so a combined value needs all
        /// of its parts, and a zero value always passes.
        /// </summary>
        public bool IsActionAllowed( CommandType actionType ) {
            return ( ( AllowedActions & actionType ) == actionType );
        }
        protected abstract Command DoGetCommand( CommandType commandType );

        /// <summary>
        /// IsOpen is set before the firmware version is read because that read calls
        /// StopIfNotConnected. If the version read throws, the exception propagates but the handle
        /// stays open and IsOpen stays true, so Close or Dispose is still needed.
        /// </summary>
        public void Open() {
            if( IsOpen ) {
                throw new InvalidOperationException( "Connection is already open." );
            }
            try {
                ++Debug.IndentLevel;
                LogService.Trace( string.Format( "Attempting to open serial no. {0}.", SerialNo ) );
                // If opening the device throws, IsOpen stays false and no "successfully opened"
                // trace is written.
                DeviceHandle = Device.OpenDeviceBySerialNo( SerialNo, ReadTimeout, WriteTimeout );
                IsOpen = true;
                ReadFirmwareVersionNo();
            }
            finally {
                if( IsOpen ) {
                    LogService.Trace( "Device successfully opened" );
                }
                --Debug.IndentLevel;
            }
        }

        /// <summary>
        /// Purges the buffers before closing the handle, so unread device data is dropped. The
        /// handle is closed even when the purge fails. Calling Close when the connection is not
        /// open throws ConnectionException.
        /// </summary>
        public void Close() {
            StopIfNotConnected();
            ++Debug.IndentLevel;
            LogService.Trace( string.Format( "Closing serial no. {0}.", SerialNo ) );
            try {
                PurgeBuffers();
            }
            finally {
                Device.Close( DeviceHandle );
                IsOpen = false;
                --Debug.IndentLevel;
            }
        }

        /// <summary>
        /// Requires an open connection and leaves the actual check to the subclass. PreExecute
        /// calls this for commands that need power.
        /// </summary>
        public bool CheckIfPowered() {
            ++Debug.IndentLevel;
            LogService.Trace( "Performing power check." );
            StopIfNotConnected();
            bool powered = DoCheckIfPowered();
            --Debug.IndentLevel;
            LogService.Trace( string.Format( "Power check result: {0}", powered ) );
            return powered;
        }
        internal abstract bool DoCheckIfPowered();

        /// <summary>
        /// Raises RTS on the open handle and passes CycleLength along to Device.SetRts. This runs
        /// at the end of PreExecute, before the command's own Do method.
        /// </summary>
        internal void StartCommand( Command command ) {
            if( command != CommandStack.Peek() ) {
                throw new ArgumentException( "Cannot start a command from the command stack if it is not the current command." );
            }
            StopIfNotConnected();
            Device.SetRts( DeviceHandle, Device.RtsState.High, CycleLength );
        }

        /// <summary>
        /// Purges first so that leftover reply bytes do not reach the next command, then lowers
        /// RTS. The stack is popped last, so if either device call throws, the command stays on the
        /// stack.
        /// </summary>
        internal void FinishCommand( Command command ) {
            if( command != CommandStack.Peek() ) {
                throw new ArgumentException( "Cannot clear a command from the command stack if it is not the current command." );
            }
            Device.PurgeBuffers( DeviceHandle );
            Device.SetRts( DeviceHandle, Device.RtsState.Low, CycleLength );
            CommandStack.Pop();
        }

        /// <summary>
        /// Each call makes a separate writer on the current handle. SendRecordCommandParameters
        /// takes one for each record it sends.
        /// </summary>
        internal FtdiWriter CreateWriter() {
            return new FtdiWriter( DeviceHandle );
        }

        internal void SendCharacter( char letter ) {
            ++Debug.IndentLevel;
            LogService.Trace( string.Format( "Sending character {0}.", letter ) );
            try {
                StopIfNotConnected();
                var writer = new FtdiWriter( DeviceHandle );
                writer.Write( letter );
            }
            finally {
                --Debug.IndentLevel;
            }
        }

        /// <summary>
        /// Handshake for a command letter. Flow control is switched off, the letter is sent, and
        /// the code waits until the send queue is empty and reply bytes have arrived. The reply
        /// must then carry the same letter. No reply within the timeout throws TimeoutException; a
        /// different reply throws ConnectionException.
        /// </summary>
        internal void SendCommandSignal( char commandSignal, int timeout ) {
            LogService.Trace( string.Format( "Sending command signal {0}.", commandSignal ) ); 
            ++Debug.IndentLevel;
            try {
                StopIfNotConnected();
                SetFlowControl( false );
                SendCharacter( commandSignal );
                WaitForDeviceToWrite( timeout );
                StopIfInvalidCommandSignalReponse( commandSignal );
            }
            finally {
                --Debug.IndentLevel;
            }
        }

        /// <summary>
        /// Parameters go out framed by the 'X' marker. The marker is written first, then the
        /// parameter bytes, and the device must reply with 'X'. The open check happens inside
        /// SetFlowControl, before anything is sent.
        /// </summary>
        internal void SendParameters( CommandParameters parameters, int timeout ) {
            LogService.Trace( string.Format( "Sending command parameters: {0}.", parameters ) ); 
            ++Debug.IndentLevel;
            try {
                SetFlowControl( false );
                SendCharacter( 'X' );
                parameters.Send( this );
                WaitForDeviceToWrite( timeout );
                StopIfInvalidCommandSignalReponse( 'X' );
            }
            finally {
                --Debug.IndentLevel;
            }
        }

        internal void SetFlowControl( bool flowControl ) {
            LogService.Trace( string.Format( "Setting control flow to {0}.", flowControl ) );
            ++Debug.IndentLevel;
            StopIfNotConnected();
            Device.SetFlowControl( DeviceHandle, flowControl );
            --Debug.IndentLevel;
        }

        internal void PurgeBuffers() {
            ++Debug.IndentLevel;
            LogService.Trace( "Purging buffers." );
            StopIfNotConnected();
            Device.PurgeBuffers( DeviceHandle );
            --Debug.IndentLevel;
        }

        /// <summary>
        /// CheckForResponse already turns a timeout into false, so both a missing reply and a wrong
        /// one end here as a ConnectionException with ResponseErrorMessage.
        /// </summary>
        internal void StopIfNoResponse( int timeout ) {
            if( !CheckForResponse( timeout ) ) {
                throw new ConnectionException( ResponseErrorMessage );
            }
        }

        internal void StopIfInvalidCommandSignalReponse( char commandSignal ) {
            if( !CheckForCommandSignalReponse( commandSignal ) ) {
                throw new ConnectionException( "Invalid command signal response." );
            }
        }

        /// <summary>
        /// Requires an open handle and returns whether Device.TryReadLetter reports the expected
        /// letter. The caller decides whether a false result is an error.
        /// </summary>
        internal bool CheckForCommandSignalReponse( char commandSignal ) {
            ++Debug.IndentLevel;
            LogService.Trace( "Checking for command signal response." );
            StopIfNotConnected();
            bool gotIt = Device.TryReadLetter( DeviceHandle, commandSignal );
            if( gotIt ) {
                LogService.Trace( "Response received." );
            }
            --Debug.IndentLevel;
            return gotIt;
        }

        /// <summary>
        /// Builds a fresh record and a fresh reader for every call. A wrong header or an FTDI read
        /// error is logged and returned as null, which RecordReader treats as the end of data.
        /// Other exceptions, such as the length check in FixedLengthRecordWithHeader, propagate.
        /// </summary>
        internal T ReadRecord<T>() where T : Record, new() {
            var newInstance = new T();
            FtdiReader reader = new FtdiReader( DeviceHandle );
            try {
                newInstance.Read( reader );
                return newInstance;
            }
            catch( InvalidRecordHeaderException e ) {
                LogService.Trace( string.Format( "Invalid record header. {0}", e.Message ) );
                return null;
            }
            catch( FtdiReadException e ) {
                LogService.Trace( string.Format( "Ftdi read error. {0}", e.Message ) );
                return null;
            }
        }

        /// <summary>
        /// Polls the device status until nothing is left to send and at least one byte has been
        /// received. It returns on the first received byte, not on a complete record. The Timeout
        /// object sleeps between polls and throws TimeoutException once the time is used up. A
        /// timeout below 10 ms throws ArgumentOutOfRangeException from the Timeout constructor.
        /// </summary>
        internal void WaitForDeviceToWrite( int timeout ) {
            LogService.Trace( string.Format( "Start wait for device {0} to write, timeout is {1}ms.",
                DeviceHandle, timeout ) );
            ++Debug.IndentLevel;
            try {
                using( var t = new Timeout( timeout ) ) {
                    while( true ) {
                        var status = Device.GetStatus( DeviceHandle );
                        if( status.NumBytesInTxQueue == 0 && status.NumBytesInRxQueue != 0 ) {
                            return;
                        }
                        t.DoTimeout();
                    }
                }
            }
            finally {
                --Debug.IndentLevel;
            }
        }

        protected void StopIfNotConnected() {
            if( !IsOpen ) {
                throw new ConnectionException( "Cannot perform this action when the connection is not open." );
            }
        }

        /// <summary>
        /// Waits for incoming data and then expects the letter 'R'. Only a TimeoutException is
        /// turned into false; other exceptions, such as a closed connection, propagate.
        /// </summary>
        private bool CheckForResponse( int timeout ) {
            LogService.Trace( string.Format( "Checking for response from {0}", DeviceHandle ) );
            ++Debug.IndentLevel;
            StopIfNotConnected();
            bool gotIt;
            try {
                WaitForDeviceToWrite( timeout );
                gotIt = Device.TryReadLetter( DeviceHandle, 'R' );
            }
            catch( TimeoutException ) {
                gotIt = false;
            }
            LogService.Trace( string.Format( "Response is {0}.", gotIt ) );
            --Debug.IndentLevel;
            return gotIt;
        }

        /// <summary>
        /// The subclass sets FirmwareVersionNo. If it leaves the value null, the trace shows
        /// "Unknown".
        /// </summary>
        private void ReadFirmwareVersionNo() {
            ++Debug.IndentLevel;
            LogService.Trace( "Reading firmware version no." );
            StopIfNotConnected();
            DoSetFirmwareVersionNo();
            --Debug.IndentLevel;
            LogService.Trace( string.Format( "Firmware version read {0}", FirmwareVersionNo != null ? FirmwareVersionNo.ToString() : "Unknown" ) );        
        }

        internal abstract void DoSetFirmwareVersionNo();

        /// <summary>
        /// Does nothing when the connection is not open, and swallows any exception from Close so
        /// that disposal never throws.
        /// </summary>
        public void Dispose() {
            if( !IsOpen ) {
                return;
            }
            try {
                Close();
            }
            catch {
            }
        }
    }

    /// <summary>
    /// Finds a connected device by serial number and builds the Connection subclass for its device
    /// type, together with that type's current hardware version. An unknown serial number throws
    /// ConnectionException, and an unknown device type throws NotImplementedException.
    /// </summary>
    public static class ConnectionFactory {
        public static Connection GetConnection( string serialNo ) {
            var foundDevice = ConnectedFtdiDevices.Instance[serialNo];
            if( foundDevice != null ) {
                return GetConnection( foundDevice );
            }
            throw new ConnectionException(
                string.Format(
                    "Device with the serial number {0} not found.",
                    serialNo
                )
            );
        }

        public static Connection GetConnection( ConnectedFtdiDevice d ) {
            switch( d.DeviceType ) {
                case FtdiDeviceType.SC1V4_5:
                    return new Generation2.SC1.Connection(
                            d.SerialNo, 
                            VersionNo.CurrentSC1HardwareVersion
                        );
                case FtdiDeviceType.SpeedPuckV1_0:
                    return new Generation2.SpeedPuck.Connection(
                            d.SerialNo, 
                            VersionNo.CurrentSpeedPuckHardwareVersion
                        );
                case FtdiDeviceType.ProStartV1_0:
                    return new Generation2.ProStart.Connection(
                            d.SerialNo, 
                            VersionNo.CurrentProStartHardwareVersion
                        );
                case FtdiDeviceType.Generation1:
                    return new Generation1.Connection(
                            d.SerialNo, 
                            VersionNo.CurrentS10HardwareVersion 
                        );
                default:
                    throw new NotImplementedException("No matching connection can be found"); 
            }
        }
    }
#endregion
#region SendRecordCommmandParameters
    /// <summary>
    /// Forward-only reader over records that a command receives. Each Read asks the subclass for
    /// the next record, and the first null marks the end of data. Any Read after that throws
    /// InvalidOperationException. Position counts every call, including the final one that returned
    /// false: three records take four reads and leave Position at 4.
    /// </summary>
    public abstract class RecordReader : IDisposable {
        public bool EndOfData { get; private set; }
        public int Position { get; private set; }
        public Record CurrentRecord { get; private set; }

        protected Connection Connection { get; private set; }

        internal RecordReader( Connection connection ) {
            Connection = connection;
        }

        public bool Read() {
            ++Debug.IndentLevel;
            if( !_firstReadTime.HasValue ) {
                // The first call records the start time and resets the byte count. Later calls add
                // each record's Length to that count.
                _firstReadTime = DateTime.Now;
                _numBytesRead = 0;
            }

            if( EndOfData ) {
                throw new InvalidOperationException( "Cannot read beyond the end of the data." );
            }
            CurrentRecord = GetNextRecord();

            bool gotRecord;
            if( CurrentRecord != null ) {
                gotRecord = true;
                _numBytesRead += CurrentRecord.Length;
            }
            else {
                gotRecord = false;
                EndOfData = true;
            }
            ++Position;
            --Debug.IndentLevel;
            return gotRecord;
        }

        protected abstract Record GetNextRecord();

        /// <summary>
        /// Purges the device buffers so that records left unread do not reach the next command.
        /// This throws ConnectionException if the connection has already been closed.
        /// </summary>
        public void Dispose() {
            if( Connection != null ) {
                Connection.PurgeBuffers();
            }
        }

        private DateTime? _firstReadTime = null;
        private int _numBytesRead = 0;
    }

    /// <summary>
    /// Parameters that consist of exactly one record to write. They are valid only once
    /// RecordToWrite is set, and they never report progress.
    /// </summary>
    public abstract class SendRecordCommandParameters<T> : CommandParameters
        where T : Record {
        protected SendRecordCommandParameters() : base( false ) {}
        
        public T RecordToWrite { get; set; }

        public override bool IsValid() {
            return ( RecordToWrite != null );
        }

        /// <summary>
        /// Writes the record through a new writer on the connection. Record.Write throws if the
        /// bytes written do not match the record's Length.
        /// </summary>
        public override void Send( Connection connection ) {
            var writer = connection.CreateWriter();
            RecordToWrite.Write( writer );
        }
    }

#endregion

#region Timeout
    /// <summary>
    /// Polling helper that WaitForDeviceToWrite uses. The stopwatch starts in the constructor, and
    /// each DoTimeout call either throws because the time is up or sleeps for one interval. The
    /// interval is a tenth of the duration but at least 10 ms: 1000 ms gives 100 ms sleeps, and 50
    /// ms gives 10 ms.
    /// </summary>
    public class Timeout : IDisposable {
        public int Duration { get; private set; }
        public int WaitDuration { get; private set; }

        public Timeout( int duration ) {
            if( duration < 10 ) {
                throw new ArgumentOutOfRangeException( "duration", "Timeout must be at least 10ms." );
            }
            
            Duration = duration;
            WaitDuration = Math.Max( TenMilliSecDelay, Duration/10 );
            _sw.Start();
        }

        public void DoTimeout() {
            // The check is made before sleeping and uses strictly greater than. A wait can
            // therefore run past Duration by up to one WaitDuration plus the time the caller
            // spends polling.
            if( _sw.ElapsedMilliseconds > Duration ) {
                _sw.Stop();
                throw new TimeoutException( "Timeout has expired." );
            }
            Thread.Sleep( WaitDuration );
        }

        public override string ToString() {
            return string.Format( "{0}ms", Duration );
        }

        public void Dispose() {
            _sw.Stop();
        }

        private const int TenMilliSecDelay = 10;

        readonly Stopwatch _sw = new Stopwatch();
    }
#endregion

#region Record
    /// <summary>
    /// Base for all device records. Read restores the trace indentation even when the subclass
    /// throws. Write checks that the subclass wrote exactly Length bytes. Clone returns a shallow
    /// copy, so the copy shares any reference fields, including LogService, with the original.
    /// </summary>
    public abstract class Record : ICloneable {
        protected readonly LogService LogService = LogServiceFactory.Instance();

        public abstract int Length { get; }

        protected abstract void DoReadRecord( FtdiReader reader );
        protected abstract void DoWriteRecord( FtdiWriter writer );

        public void Read( FtdiReader reader ) {
            ++Debug.IndentLevel;
            LogService.Trace( string.Format( "Reading for {0}.", GetType() ) );
            try {
                DoReadRecord( reader );
            }
            finally {
                --Debug.IndentLevel;
            }
        }

        /// <summary>
        /// Only the library itself can write records, and in this file it does so through
        /// SendRecordCommandParameters. The position check after writing catches a subclass that
        /// writes more or fewer bytes than its declared Length.
        /// </summary>
        internal void Write( FtdiWriter writer ) {
            LogService.Trace( string.Format( "Writing {0}.", GetType() ) );
            ++Debug.IndentLevel;
            DoWriteRecord( writer );
            if( writer.Position != Length ) {
                throw new InvalidOperationException(
                    string.Format(
                        "Writer position ({0}) does not match record length ({1}) after write.",
                        writer.Position,
                        Length
                    )
                );
            }
            --Debug.IndentLevel;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
#endregion
}
