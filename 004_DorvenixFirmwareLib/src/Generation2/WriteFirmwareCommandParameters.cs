/*
 * Streams a text firmware image to the device line by line. Only lines starting with ':' are sent,
 * each as its ASCII bytes plus a trailing carriage return in one chunk; other lines are skipped
 * but still counted. Progress is reported after every line, but only when NewFirmware is a
 * StreamReader, since the percentage comes from its underlying stream.
 */
using System;
using System.Text;
using System.IO;
using Dorvenix.FtdiLib;

namespace Dorvenix.FirmwareLib.Generation2
{
    public class WriteFirmwareCommandParameters : CommandParameters
    {
        #region Private constants.
        private const bool ReportProgressParam = true;
        #endregion
        #region Public constructors.
        public WriteFirmwareCommandParameters() : base(ReportProgressParam)
        { }
        #endregion

        #region Public members.
        public TextReader NewFirmware { get; set; }

        public override bool IsValid()
        {
            return (this.NewFirmware != null);
        }

        public override void Send(FirmwareLib.Connection connection)
        {
            FtdiWriter writer = connection.CreateWriter();
            int index = 0;
            while (true)
            {
                
                string line = NewFirmware.ReadLine();
                index++;
                // check for end of file
                if (line == null)
                {
                    break;
                };
                // The length check keeps an empty line from failing on line[0].
                if (line.Length > 0 && line[0] == ':')
                {
                    // file format is ascii, convert to bytes
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(line);
                    // One extra byte holds the terminator, so an 11-character line becomes a
                    // 12-byte message ending in 0x0D.
                    byte[] message = new byte[bytes.Length + 1];
                    // copy original array into message array
                    Array.Copy(bytes, message, bytes.Length);
                    // add <CR> to the end of the string
                    message[message.Length - 1] = 0x0D;
                    var writerRecord = new FtdiChunkWriter(writer, message.Length, 0);
                    writerRecord.Write(message);
                }
                // report progress
                string progressMessage = string.Format("Firmware line no {0} written to device.", index);
                if (NewFirmware is StreamReader)
                {
                    var stream = (StreamReader)NewFirmware;
                    // Position 512 of a 2048-byte stream gives 25 percent.
                    int percentage = (int)((float)stream.BaseStream.Position / (float)stream.BaseStream.Length * 100);
                    ReportProgress(percentage, progressMessage);
                }
            }
        }
        #endregion
    }
}
