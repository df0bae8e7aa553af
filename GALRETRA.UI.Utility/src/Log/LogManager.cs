/*
 * Queues log entries per logger and writes them to dated text files, with one background task per
 * logger, rotating files by size and pruning old day folders. GetLogger caches loggers by name.
 * AddLog, given a logger and a deferred message, creates that logger's BlockingCollection and
 * consumer task on first use. The consumer passes each queued LogObject to Write, which formats
 * it, may echo it to the console, and gets a LogWriter from CheckFile, keyed by name and level.
 * The static settings are shared by all loggers: the base path is captured when an entry is
 * queued, and the rest are read when the entry is written.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GALRETRA.UI.Utility.Log
{
    /// <summary>
    /// 日志管理
    /// </summary>
    public class LogManager
    {
        /// <summary>
        /// 设置打印类型
        /// </summary>
        /// <param name="printType"></param>
        public static void SetPrintType(PrintType printType = PrintType.DebugPrint)
        {
            // Each flag is read from its own bit, so PrintType.All turns both on and
            // PrintType.None turns both off.
            IsDebugPrint = IsBinPower(printType, PrintType.DebugPrint);
            IsConsolePrint = IsBinPower(printType, PrintType.ConsolePrint);
        }

        /// <summary>
        /// 最大保留天数
        /// </summary>
        /// <param name="retainTimeLong"></param>
        public static void SetRetainTimeLong(int retainTimeLong)
        {
            // Zero or a negative value turns off removal of old day folders; a positive one removes
            // them now.
            RetainTimeLong = retainTimeLong;
            CheckDirectory();
        }

        public static void SetFileSize(long fileSize)
        {
            // The limit is in kilobytes and is compared against FileSize * 1024, so 2048 rotates a
            // file once it passes 2,097,152; a value of 0 or less turns rotation off.
            FileSize = fileSize;
        }

        public static void SetFormatting(Newtonsoft.Json.Formatting formatting)
        {
            Formatting = formatting;
            // Indented wraps the content in line breaks so that multi-line JSON starts on its own
            // line; any other value keeps the previous split. Until this method is called split is
            // null, which interpolates as empty, the same as None.
            switch (formatting)
            {
                case Newtonsoft.Json.Formatting.None:
                    split = "";
                    break;
                case Newtonsoft.Json.Formatting.Indented:
                    split = "\r\n";
                    break;
                default:
                    break;
            }
        }

        public static void SetLogPath(string path)
        {
            LogPath = path;
        }
        /// <summary>
        /// 获取所有
        /// </summary>
        /// <returns></returns>
        public static ILogger[] GetAllLogger()
        {
            // Returns a copy made now, so loggers added later are not in the array.
            return Loggers.Values.ToArray();
        }

        /// <summary>
        /// GetLogger
        /// </summary>
        /// <param name="loggerName"></param>
        /// <param name="logType"></param>
        /// <returns></returns>
        public static ILogger GetLogger(string loggerName, LogType logType = LogType.All)
        {
            // When two threads ask for a new name at once, the first logger added is the one both
            // get.
            if (!Loggers.ContainsKey(loggerName))
            {
                Loggers.TryAdd(loggerName, new Logger(loggerName, logType));
            }
            // Indexing after TryAdd returns whichever logger is stored, so the logType of a later
            // call for an existing name is ignored.
            return Loggers[loggerName];
        }

        /// <summary>
        /// GetLogger whose files go under logPath instead of the path set by SetLogPath. The path
        /// is taken only when the logger is first made.
        /// </summary>
        public static ILogger GetLogger(string loggerName, string logPath, LogType logType = LogType.All)
        {
            if (!Loggers.ContainsKey(loggerName))
            {
                Loggers.TryAdd(loggerName, new Logger(loggerName, logType) { LogPath = logPath });
            }
            return Loggers[loggerName];
        }

        internal static void AddLog(ILogger logger, Func<object> getMessage, LogType logType)
        {
            // The entry captures the time and the folder now, but the message delegate runs only
            // when Write handles the entry. A Logger with no LogPath of its own, or an ILogger
            // that is not a Logger, falls back to the shared path.
            LogObject logObject = new LogObject(DateTime.Now, logger.LoggerName, getMessage, logType) { LogPath = (logger as Logger)?.LogPath ?? LogPath };
            if (!Logs.ContainsKey(logger))
            {
                Logs.TryAdd(logger, new BlockingCollection<LogObject>());
            }
            Logs[logger].TryAdd(logObject);
            if (!LogTasks.ContainsKey(logger))
            {
                // The task started here takes entries in queue order. TryTake with an infinite
                // timeout blocks until an item arrives and returns false only after
                // CompleteAdding, which ends the loop.
                LogTasks.TryAdd(logger, Task.Run(() =>
                {
                    try
                    {
                        while (true)
                        {
                            if (!Logs[logger].TryTake(out LogObject entity, Timeout.Infinite))
                                break;
                            Write(entity);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Write catches its own failures, so this handler sees only errors from
                        // the loop itself; once it runs, the task ends, and its LogTasks entry
                        // stays, so AddLog starts no new task for this logger.
                        AppLog.LancherLogger.Error(ex);
                    }
                }));
            }
        }

        #region Private
        /// <summary>
        /// 检查日志文件夹
        /// </summary>
        private static void CheckDirectory()
        {
            // Pruning needs a positive retention and an existing Log folder under the shared path;
            // folders under a per-logger path are not scanned.
            if (RetainTimeLong > 0 && Directory.Exists(Path.Combine(LogPath, "Log")))
            {
                DirectoryInfo dir = new DirectoryInfo(Path.Combine(LogPath, "Log"));

                // Each * matches any run of characters, so the pattern keeps any name with two
                // hyphens, and TryParse drops those that are not dates. A parsed name gives
                // midnight of that day, so with retention 7 a folder dated seven days back is
                // removed from noon onward, since 7.5 > 7.
                foreach (DirectoryInfo file in dir.GetDirectories("****-**-**"))
                {
                    if (DateTime.TryParse(file.Name, out DateTime time))
                        if ((DateTime.Now - time).TotalDays > RetainTimeLong)
                        {
                            Directory.Delete(file.FullName, true);
                        }
                }
            }
        }

        private static void CheckFile(string logName, LogType logType, string logPath)
        {
            // Files are laid out as base/Log/yyyy-MM-dd/Level/name.log, with the day taken when
            // the writer is opened or rotated.
            string path = Path.Combine(logPath, "Log", DateTime.Now.Date.ToString("yyyy-MM-dd"), logType.ToString());
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            StreamWriterKey streamWriterKey = new StreamWriterKey(logName, logType);
            logPath = Path.Combine(path, logName + ".log");
            if (FileSize > 0)
            {
                if (File.Exists(logPath))
                {
                    FileInfo fileInfo = new FileInfo(logPath);
                    // For example, SetFileSize(1024) rotates once the file passes 1,048,576 bytes.
                    if (fileInfo.Length > FileSize * 1024)
                    {
                        // Moved files are named name.log.N, so a file is this logger's only when
                        // "name.log" is followed by nothing or by "." and a number; other logs'
                        // files that the pattern matches map to -1 and are left.
                        var getFile = Directory.GetFiles(path, logName + ".log*");
                        var list = getFile.Select(i =>
                        {
                            // The number after "name.log." is the rotation index; the current file
                            // maps to 0, so "app.log.3" gives 3.
                            var length = new FileInfo(i).Name.Substring(logName.Length + ".log".Length);
                            return length == "" ? 0 : int.TryParse(length.TrimStart('.'), out int result) && result > 0 && length == "." + result ? result : -1;
                        }).Where(i => i >= 0).OrderByDescending(i => i);

                        if (list.Count() > 0)
                        {
                            // The open writer is disposed first so that the current file is closed
                            // before it is renamed.
                            if (StreamWriters.ContainsKey(streamWriterKey))
                            {
                                StreamWriters.TryRemove(streamWriterKey, out LogWriter logWriter);
                                logWriter.Dispose();
                            }
                            // Moving the highest index first keeps each target free: app.log.2
                            // becomes .3 before app.log.1 becomes .2 and app.log becomes .1.
                            foreach (var item in list)
                            {
                                File.Move(Path.Combine(path, logName + ".log" + (item == 0 ? "" : "." + item)),
                                   Path.Combine(path, string.Format("{0}.log.{1}", logName, item + 1)));
                            }
                        }
                    }
                }
            }
            if (!StreamWriters.ContainsKey(streamWriterKey))
            {
                // After a rotation the old writer was removed, so a new one opens an empty
                // name.log; otherwise the existing writer is kept, and the call only ensured the
                // folder exists.
                StreamWriters.TryAdd(streamWriterKey, new LogWriter(logPath));
            }
        }

        private static bool IsBinPower(PrintType printType1, PrintType printType2)
        {
            // True when every bit of printType2 is set in printType1: All (3) & DebugPrint (1)
            // gives 1, so true, while None gives 0, so false.
            return (printType1 & printType2) == printType2;
        }

        private static void Write(LogObject log, int writeNum = 0)
        {
            try
            {
                // The deferred message is evaluated here, on the consumer task, so it reflects
                // state at write time. An exception it throws goes to the retry path, which
                // evaluates it again.
                object value = log.Message();
                string operationInfo = string.Empty;
                if (!(value is string))
                {
                    if (value is Exception exception)
                    {
                        value = string.Empty;
                        // Each exception in the inner chain is appended in turn, outermost first,
                        // with TargetSite serialized to JSON.
                        while (exception != null)
                        {
                            value += $"Message:[{exception.Message}]\r\nStackTrace:[{exception.StackTrace}]\r\nSource:[{exception.Source}]\r\nTargetSite:[{(exception.TargetSite == null ? null : JsonHelper.ToJson(exception.TargetSite))}]";
                            exception = exception.InnerException;
                        }
                    }
                    else
                    {
                        // Other objects are serialized with the configured formatting and tagged
                        // with their runtime type name; strings pass through unchanged.
                        operationInfo = $" Type:[{value.GetType().Name}] ";
                        value = JsonHelper.ToJson(value, Formatting);
                    }
                }
                // Only the time of day is printed; the date appears in the day folder name.
                string logStr = $"Log:[{log.LogName}]  Level:[{log.LogType}]  Time:[{log.DateTime.TimeOfDay}] {operationInfo} Content:[{split}{value}{split}] \r\n--------------------------------------------------------------";
                if (IsConsolePrint)
                {
                    Console.WriteLine(logStr);
                }
                // CheckFile runs when no writer exists for this name and level, or when the
                // writer's counted size passes the limit. With FileSize 0 the limit is 0, so once
                // the file has content every entry goes through CheckFile, which then only checks
                // the folder.
                if (!StreamWriters.ContainsKey(log.StreamWriterKey) || StreamWriters[log.StreamWriterKey].FileSize > FileSize * 1024)
                {
                    CheckFile(log.LogName, log.LogType, log.LogPath);
                }
                // The writer is looked up again because CheckFile may have replaced it.
                StreamWriters[log.StreamWriterKey].Write(logStr);
            }
            catch (Exception ex) when (!(ex is System.Threading.ThreadAbortException))
            {
                // A failed write is retried every two seconds, up to seven attempts in all,
                // blocking this logger's queue meanwhile; an aborted thread is not retried.
                if (writeNum > 5)
                    AppLog.LancherLogger.Error(ex);
                else
                {
                    System.Threading.Thread.Sleep(2000);
                    Write(log, writeNum + 1);
                }
            }
        }
        /// <summary>
        /// 日志信息
        /// </summary>
        private static readonly ConcurrentDictionary<string, ILogger> Loggers = new ConcurrentDictionary<string, ILogger>();

        /// <summary>
        /// 日志记录
        /// </summary>
        private static readonly ConcurrentDictionary<ILogger, BlockingCollection<LogObject>> Logs = new ConcurrentDictionary<ILogger, BlockingCollection<LogObject>>();
        /// <summary>
        /// 日志记录线程
        /// </summary>
        private static readonly ConcurrentDictionary<ILogger, Task> LogTasks = new ConcurrentDictionary<ILogger, Task>();
        /// <summary>
        /// 日志流
        /// </summary>
        private static readonly ConcurrentDictionary<StreamWriterKey, LogWriter> StreamWriters = new ConcurrentDictionary<StreamWriterKey, LogWriter>();

        /// <summary>
        /// Kilobyte limit used by CheckFile and Write.
        /// </summary>
        private static long FileSize = 0;
        private static Newtonsoft.Json.Formatting Formatting = Newtonsoft.Json.Formatting.None;
        /// <summary>
        /// 是否打印到Console框中
        /// </summary>
        private static bool IsConsolePrint = false;
        /// <summary>
        /// 是否打印到Debug和Trace框中
        /// </summary>
        private static bool IsDebugPrint = false;
        /// <summary>
        /// Base folder for loggers without their own path; it defaults to the application base
        /// directory.
        /// </summary>
        private static string LogPath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Number of days of day folders to keep; 0 or less keeps them all.
        /// </summary>
        private static int RetainTimeLong = 0;
        /// <summary>
        /// Line break placed around the content, set by SetFormatting.
        /// </summary>
        private static string split;
        static LogManager()
        {
            // The default argument is DebugPrint, so console echo stays off until SetPrintType is
            // called with ConsolePrint.
            SetPrintType();
            // The retention is still 0 here, so nothing is pruned until SetRetainTimeLong sets it.
            CheckDirectory();
        }
        /// <summary>
        /// The constructor is private, so the class is used only through its static members.
        /// </summary>
        private LogManager()
        {
        }
        #endregion
    }
}
