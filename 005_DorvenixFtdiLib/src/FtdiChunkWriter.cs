/*
 * Splits a byte array into fixed-size chunks and sends each one through the wrapped FtdiWriter.
 * After each chunk it pauses, then reads one byte from the same handle. Unless that byte is Ack, a
 * DeviceException stops the write. Debug indentation is restored in finally blocks.
 */
namespace Dorvenix.FtdiLib
{
    using System;
    using System.Diagnostics;
    using System.Threading;

    public class FtdiChunkWriter
    {
        public FtdiChunkWriter(FtdiWriter writer, int numBytesPerChunk, int pauseLengthForAcknowlegment)
        {
            BaseWriter = writer;
            NumBytesPerChunk = numBytesPerChunk;
            PauseLengthForAcknowlegment = pauseLengthForAcknowlegment;
        }
        
        public int PauseLengthForAcknowlegment { get; }
        public FtdiWriter BaseWriter { get; }
        public int NumBytesPerChunk { get; }

        public void Write(byte[] bytesToWrite)
        {
            Debug.IndentLevel++;
            try
            {
                // Example: 25 bytes at 10 per chunk leave 5 over, so 3 chunks of 10, 10 and 5; 20
                // bytes give 2 chunks of 10. An empty array sends nothing, and a chunk size of 0
                // throws DivideByZeroException.
                var leftoverBytes = bytesToWrite.Length % NumBytesPerChunk > 0;
                var numChunks = bytesToWrite.Length / NumBytesPerChunk + (leftoverBytes ? 1 : 0);
                var lastChunkLength = leftoverBytes
                    ? (bytesToWrite.Length % NumBytesPerChunk)
                    : NumBytesPerChunk;
                for (var count = 0; count < numChunks; count++)
                {
                    var chunkLength = count == numChunks - 1 ? lastChunkLength : NumBytesPerChunk;
                    var chunk = new byte[chunkLength];
                    Array.Copy(bytesToWrite, count * NumBytesPerChunk, chunk, 0, chunkLength);
                    BaseWriter.Write(chunk);
                    // Waits this many milliseconds before the acknowledgment byte is read. Chunks
                    // already sent are not resent if the check fails.
                    Thread.Sleep(PauseLengthForAcknowlegment);
                    StopIfNoAcknowledgmentReceived();
                }
            }
            finally
            {
                Debug.IndentLevel--;
            }
        }

        private void StopIfNoAcknowledgmentReceived()
        {
            Debug.IndentLevel++;
            try
            {
                if (!Device.TestForAcknowledgement(BaseWriter.DeviceHandle))
                {
                    throw new DeviceException("Get acknowledgment failed.");
                }
            }
            finally
            {
                Debug.IndentLevel--;
            }
        }
    }
}
