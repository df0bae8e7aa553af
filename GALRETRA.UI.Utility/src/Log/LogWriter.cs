/*
 * Appends text lines to one log file and keeps a running size count, which LogManager compares
 * with its rotation limit. Each Write writes and flushes under an exclusive lock, so the line has
 * been handed to the file before the call returns. Dispose closes the file so that rotation can
 * move it.
 */
using System;
using System.IO;
using System.Threading;

namespace GALRETRA.UI.Utility.Log
{
    /// <summary>
    /// 日志
    /// </summary>
    public sealed class LogWriter : IDisposable
    {
        /// <summary>
        /// ReaderWriterLockSlim
        /// </summary>
        private readonly ReaderWriterLockSlim readerWriterLock = new ReaderWriterLockSlim();

        /// <summary>
        /// 读写流
        /// </summary>
        private readonly TextWriter writer;

        /// <summary>
        /// 初始化Log
        /// </summary>
        /// <param name="path"></param>
        public LogWriter(string path)
        {
            writer = TextWriter.Synchronized(new StreamWriter(path, true));
            // The file is opened for append, so the count starts from the existing length rather
            // than from zero.
            FileSize = new FileInfo(path).Length;
        }

        public long FileSize { get; set; }

        public bool HasCheckFile { get; internal set; }

        public void Dispose()
        {
            writer.Dispose();
            readerWriterLock.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 写入日志
        /// </summary>
        /// <param name="message"></param>
        public void Write(string message)
        {
            readerWriterLock.EnterWriteLock();
            try
            {
                writer.WriteLine(message);
                writer.Flush();
            }
            finally
            {
                readerWriterLock.ExitWriteLock();
            }
            // The count grows by the message's character count; the line break written after it is
            // not added.
            FileSize += message.Length;
        }
    }
}
