/*
 * Holds one queued log entry and the key that selects its file writer. StreamWriterKey uses
 * default struct equality, so entries with the same name and level share one LogWriter in
 * LogManager.
 */
using System;

namespace GALRETRA.UI.Utility.Log
{
    public struct StreamWriterKey
    {
        public string LogName { get; set; }

        public LogType LogType { get; set; }

        public StreamWriterKey(string logName, LogType logType)
        {
            LogName = logName;
            LogType = logType;
        }
    }

    public class LogObject
    {
        public StreamWriterKey StreamWriterKey { get; }
        /// <summary>
        /// Leaves StreamWriterKey at its default, a null name with LogType None, because only the
        /// other constructor sets the key.
        /// </summary>
        public LogObject()
        {
        }

        public LogObject(DateTime dateTime, string logName, Func<object> message, LogType logType)
        {
            DateTime = dateTime;
            LogName = logName;
            Message = message;
            LogType = logType;
            // The key is fixed here, and later changes to LogName or LogType do not update it.
            StreamWriterKey = new StreamWriterKey(logName, logType);
        }

        public DateTime DateTime { get; set; }

        public string LogName { get; set; }

        public LogType LogType { get; set; }

        /// <summary>
        /// The folder under which the Log tree of this entry is written.
        /// </summary>
        public string LogPath { get; set; }

        public Func<object> Message { get; set; }
    }
}
