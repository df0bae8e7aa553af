using System;
using System.Linq;
using Newtonsoft.Json;

namespace GALRETRA.UI.Utility.Log
{
    /// <summary>
    /// Implements <see cref="ILogger" />.
    /// </summary>
    internal class Logger : ILogger
    {
        /// <summary>
        /// Debug, Error, Fatal, Info and Warn are derived from logType. A caller may still assign
        /// any of them afterwards.
        /// </summary>
        public Logger(string loggerName, LogType logType)
        {
            LoggerName = loggerName;
            // Each level is tested on its own, so enabling one level does not enable the levels
            // above or below it.
            IsDebugEnabled = IsBinPower(logType, LogType.Debug);
            IsErrorEnabled = IsBinPower(logType, LogType.Error);
            IsFatalEnabled = IsBinPower(logType, LogType.Fatal);
            IsInfoEnabled = IsBinPower(logType, LogType.Info);
            IsWarnEnabled = IsBinPower(logType, LogType.Warn);
        }

        /// <summary>
        /// Gets or sets a value indicating whether is debug enabled.
        /// </summary>
        /// <value><c>true</c> if is debug enabled; otherwise, <c>false</c>.</value>
        public bool IsDebugEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is error enabled.
        /// </summary>
        /// <value><c>true</c> if is error enabled; otherwise, <c>false</c>.</value>
        public bool IsErrorEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is fatal enabled.
        /// </summary>
        /// <value><c>true</c> if is fatal enabled; otherwise, <c>false</c>.</value>
        public bool IsFatalEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is information enabled.
        /// </summary>
        /// <value><c>true</c> if is information enabled; otherwise, <c>false</c>.</value>
        public bool IsInfoEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is warn enabled.
        /// </summary>
        /// <value><c>true</c> if is warn enabled; otherwise, <c>false</c>.</value>
        public bool IsWarnEnabled { get; set; }

        /// <summary>
        /// Gets the name of the logger.
        /// </summary>
        /// <value>The name of the logger.</value>
        public string LoggerName { get; }

        /// <summary>
        /// The folder this logger writes under; null means the LogManager path.
        /// </summary>
        internal string LogPath { get; set; }

        /// <summary>
        ///     This method appends <see cref="LogType.Debug" /> level log message to all appenders.
        /// </summary>
        /// <param name="message">
        ///     <see cref="object" /> to log
        /// </param>
        public void Debug(object message)
        {
            // The message is wrapped in a delegate, so this method formats nothing itself; any
            // ToString or serialization happens wherever LogManager runs the delegate.
            if (IsDebugEnabled)
            { 
                LogManager.AddLog(this, () => message, LogType.Debug);
            }
        }

         
        /// <summary>
        ///     This method logs a message at the specified <see cref="LogType.Debug" />
        ///     with associated <paramref name="exception" />.
        /// </summary>
        /// <param name="message">
        ///     <see cref="object" /> to log
        /// </param>
        /// <param name="exception">
        ///     <see cref="Exception" /> to log
        /// </param>
        public void Debug(object message, Exception exception)
        {
            if (IsDebugEnabled)
            {
                // The message and the exception go in as two separate entries at the same level.
                // The message is always added first, so it comes before the exception it
                // describes.
                LogManager.AddLog(this, () => message, LogType.Debug);
                LogManager.AddLog(this, () => exception, LogType.Debug);
            }
        }

        /// <summary>
        ///     Logs a message at the specified <see cref="LogType.Debug" />.
        ///     The message will be logged only if the log level is matched.
        /// </summary>
        /// <param name="message">
        ///     <see cref="Delegate" /> returns string to log
        /// </param>
        public void Debug(Func<string> message)
        {
            // The caller's delegate is passed through unchanged, so an expensive string is never
            // built while debug is disabled.
            if (IsDebugEnabled)
            {
                LogManager.AddLog(this, message, LogType.Debug);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Debug" /> level log message to all appenders.
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="args">Object to serialize to json and format</param>
        public void DebugFormat(IFormatProvider provider, string format, params object[] args)
        {
            if (IsDebugEnabled)
            {
                // Each argument is turned into JSON text before formatting, so {0} receives a JSON
                // string; a string argument therefore appears with quotes. An empty args array
                // works as long as the format has no placeholders.
                LogManager.AddLog(this, () => (string.Format(provider, format, args.Select(i => JsonConvert.SerializeObject(i)).ToArray())), LogType.Debug);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Debug" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="args">Object to serialize to json and format</param>
        public void DebugFormat(string format, params object[] args)
        {
            if (IsDebugEnabled)
            {
                // Unlike the other format overloads, args go to string.Format as they are, without
                // JSON serialization, so each value is rendered through its own formatting.
                LogManager.AddLog(this, () => string.Format(format, args), LogType.Debug);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Debug" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="arg0">Object to serialize to json and format</param>
        public void DebugFormat(string format, object arg0)
        {
            if (IsDebugEnabled)

            {
                // A null arg0 serializes to the text null rather than an empty string. The format
                // should use only {0}; a higher index throws a FormatException when the delegate
                // runs.
                LogManager.AddLog(this, () => string.Format(format, JsonConvert.SerializeObject(arg0)), LogType.Debug);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Debug" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="arg0">First object to serialize to json and format</param>
        /// <param name="arg1">Second object to serialize to json and format</param>
        /// <param name="arg2">Third object to serialize to json and format</param>
        public void DebugFormat(string format, object arg0, object arg1, object arg2)
        {
            if (IsDebugEnabled)
            {
                // All three arguments are serialized each time the delegate runs, including ones
                // the format never references.
                LogManager.AddLog(this,
                    () =>
                        string.Format(format, JsonConvert.SerializeObject(arg0), JsonConvert.SerializeObject(arg1),
                            JsonConvert.SerializeObject(arg2)),
                    LogType.Debug);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Debug" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="arg0">First object to serialize to json and format</param>
        /// <param name="arg1">Second object to serialize to json and format</param>
        public void DebugFormat(string format, object arg0, object arg1)
        {
            if (IsDebugEnabled)
            {
                // Placeholders are limited to {0} and {1}; a higher index throws a FormatException
                // when the delegate runs.
                LogManager.AddLog(this, () => string.Format(format, JsonConvert.SerializeObject(arg0), JsonConvert.SerializeObject(arg1)), LogType.Debug);
            }
        }

        /// <summary>
        ///     This method appends <see cref="LogType.Error" /> level log message to all appenders.
        /// </summary>
        /// <param name="message">
        ///     <see cref="object" /> to log
        /// </param>
        public void Error(object message)
        {
            // Error is gated by the bit read from logType in the constructor, or by a later
            // assignment to IsErrorEnabled.
            if (IsErrorEnabled)
            {
                LogManager.AddLog(this, () => message, LogType.Error);
            }
        }

        /// <summary>
        ///     This method logs a message at the specified <see cref="LogType.Error" />
        ///     with associated <paramref name="exception" />.
        /// </summary>
        /// <param name="message">
        ///     <see cref="object" /> to log
        /// </param>
        /// <param name="exception">
        ///     <see cref="Exception" /> to log
        /// </param>
        public void Error(object message, Exception exception)
        {
            if (IsErrorEnabled)
            {
                // The message is added before the exception, as two entries at Error level.
                LogManager.AddLog(this, () => message, LogType.Error);
                LogManager.AddLog(this, () => exception, LogType.Error);
            }
        }

        /// <summary>
        ///     Logs a message at the specified <see cref="LogType.Error" />.
        ///     The message will be logged only if the log level is matched.
        /// </summary>
        /// <param name="message">
        ///     <see cref="Delegate" /> returns string to log
        /// </param>
        public void Error(Func<string> message)
        {
            if (IsErrorEnabled)
            {
                // The delegate is passed through unchanged and is never run while Error is
                // disabled.
                LogManager.AddLog(this, message, LogType.Error);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Error" /> level log message to all appenders.
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="args">Object to serialize to json and format</param>
        public void ErrorFormat(IFormatProvider provider, string format, params object[] args)
        {
            if (IsErrorEnabled)
            {
                // The provider controls only the composite formatting; the arguments are already
                // JSON strings by then, so culture-specific number or date formats do not apply to
                // them.
                LogManager.AddLog(this, () => (string.Format(provider, format, args.Select(i => JsonConvert.SerializeObject(i)).ToArray())), LogType.Error);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Error" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="args">Object to serialize to json and format</param>
        public void ErrorFormat(string format, params object[] args)
        {
            if (IsErrorEnabled)
            {
                // Args are passed as they are, without JSON serialization, unlike the
                // fixed-argument overloads.
                LogManager.AddLog(this, () => string.Format(format, args), LogType.Error);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Error" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="arg0">Object to serialize to json and format</param>
        public void ErrorFormat(string format, object arg0)
        {
            if (IsErrorEnabled)

            {
                // Only {0} is valid in the format; a null arg0 appears as the text null.
                LogManager.AddLog(this, () => string.Format(format, JsonConvert.SerializeObject(arg0)), LogType.Error);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Error" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="arg0">First object to serialize to json and format</param>
        /// <param name="arg1">Second object to serialize to json and format</param>
        /// <param name="arg2">Third object to serialize to json and format</param>
        public void ErrorFormat(string format, object arg0, object arg1, object arg2)
        {
            if (IsErrorEnabled)
            {
                // Serialization of all three arguments happens inside the delegate, so nothing is
                // serialized while Error is disabled.
                LogManager.AddLog(this,
                    () =>
                        string.Format(format, JsonConvert.SerializeObject(arg0), JsonConvert.SerializeObject(arg1),
                            JsonConvert.SerializeObject(arg2)),
                    LogType.Error);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Error" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="arg0">First object to serialize to json and format</param>
        /// <param name="arg1">Second object to serialize to json and format</param>
        public void ErrorFormat(string format, object arg0, object arg1)
        {
            if (IsErrorEnabled)
            {
                LogManager.AddLog(this, () => string.Format(format, JsonConvert.SerializeObject(arg0), JsonConvert.SerializeObject(arg1)), LogType.Error);
            }
        }

        /// <summary>
        ///     This method appends <see cref="LogType.Fatal" /> level log message to all appenders.
        /// </summary>
        /// <param name="message">
        ///     <see cref="object" /> to log
        /// </param>
        public void Fatal(object message)
        {
            // Fatal is gated on its own bit, independently of Error.
            if (IsFatalEnabled)
            {
                LogManager.AddLog(this, () => message, LogType.Fatal);
            }
        }

        /// <summary>
        ///     This method logs a message at the specified <see cref="LogType.Fatal" />
        ///     with associated <paramref name="exception" />.
        /// </summary>
        /// <param name="message">
        ///     <see cref="object" /> to log
        /// </param>
        /// <param name="exception">
        ///     <see cref="Exception" /> to log
        /// </param>
        public void Fatal(object message, Exception exception)
        {
            if (IsFatalEnabled)
            {
                // The message is added before the exception, as two entries at Fatal level.
                LogManager.AddLog(this, () => message, LogType.Fatal);
                LogManager.AddLog(this, () => exception, LogType.Fatal);
            }
        }

        /// <summary>
        ///     Logs a message at the specified <see cref="LogType.Fatal" />.
        ///     The message will be logged only if the log level is matched.
        /// </summary>
        /// <param name="message">
        ///     <see cref="Delegate" /> returns string to log
        /// </param>
        public void Fatal(Func<string> message)
        {
            if (IsFatalEnabled)
            {
                LogManager.AddLog(this, message, LogType.Fatal);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Fatal" /> level log message to all appenders.
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="args">Object to serialize to json and format</param>
        public void FatalFormat(IFormatProvider provider, string format, params object[] args)
        {
            if (IsFatalEnabled)
            {
                // The arguments are turned into JSON first, so the provider affects only the
                // surrounding format.
                LogManager.AddLog(this, () => (string.Format(provider, format, args.Select(i => JsonConvert.SerializeObject(i)).ToArray())), LogType.Fatal);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Fatal" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="args">Object to serialize to json and format</param>
        public void FatalFormat(string format, params object[] args)
        {
            if (IsFatalEnabled)
            {
                // Args are passed as they are, without JSON serialization.
                LogManager.AddLog(this, () => string.Format(format, args), LogType.Fatal);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Fatal" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="arg0">Object to serialize to json and format</param>
        public void FatalFormat(string format, object arg0)
        {
            if (IsFatalEnabled)

            {
                LogManager.AddLog(this, () => string.Format(format, JsonConvert.SerializeObject(arg0)), LogType.Fatal);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Fatal" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="arg0">First object to serialize to json and format</param>
        /// <param name="arg1">Second object to serialize to json and format</param>
        /// <param name="arg2">Third object to serialize to json and format</param>
        public void FatalFormat(string format, object arg0, object arg1, object arg2)
        {
            if (IsFatalEnabled)
            {
                // Nothing is serialized unless Fatal is enabled, because the work sits inside the
                // delegate.
                LogManager.AddLog(this,
                    () =>
                        string.Format(format, JsonConvert.SerializeObject(arg0), JsonConvert.SerializeObject(arg1),
                            JsonConvert.SerializeObject(arg2)),
                    LogType.Fatal);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Fatal" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="arg0">First object to serialize to json and format</param>
        /// <param name="arg1">Second object to serialize to json and format</param>
        public void FatalFormat(string format, object arg0, object arg1)
        {
            if (IsFatalEnabled)
            {
                LogManager.AddLog(this, () => string.Format(format, JsonConvert.SerializeObject(arg0), JsonConvert.SerializeObject(arg1)), LogType.Fatal);
            }
        }

        /// <summary>
        ///     This method appends <see cref="LogType.Info" /> level log message to all appenders.
        /// </summary>
        /// <param name="message">
        ///     <see cref="object" /> to log
        /// </param>
        public void Info(object message)
        {
            if (IsInfoEnabled)
            {
                LogManager.AddLog(this, () => message, LogType.Info);
            }
        }

        /// <summary>
        ///     This method logs a message at the specified <see cref="LogType.Info" />
        ///     with associated <paramref name="exception" />.
        /// </summary>
        /// <param name="message">
        ///     <see cref="object" /> to log
        /// </param>
        /// <param name="exception">
        ///     <see cref="Exception" /> to log
        /// </param>
        public void Info(object message, Exception exception)
        {
            if (IsInfoEnabled)
            {
                // The message is added before the exception, as two entries at Info level.
                LogManager.AddLog(this, () => message, LogType.Info);
                LogManager.AddLog(this, () => exception, LogType.Info);
            }
        }

        /// <summary>
        ///     Logs a message at the specified <see cref="LogType.Info" />.
        ///     The message will be logged only if the log level is matched.
        /// </summary>
        /// <param name="message">
        ///     <see cref="Delegate" /> returns <see cref="string" /> to log
        /// </param>
        public void Info(Func<string> message)
        {
            if (IsInfoEnabled)
            {
                LogManager.AddLog(this, message, LogType.Info);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Info" /> level log message to all appenders.
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="args">Object to serialize to json and format</param>
        public void InfoFormat(IFormatProvider provider, string format, params object[] args)
        {
            if (IsInfoEnabled)
            {
                // The arguments are turned into JSON first, so the provider affects only the
                // surrounding format.
                LogManager.AddLog(this, () => (string.Format(provider, format, args.Select(i => JsonConvert.SerializeObject(i)).ToArray())), LogType.Info);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Info" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="args">Object to serialize to json and format</param>
        public void InfoFormat(string format, params object[] args)
        {
            if (IsInfoEnabled)
            {
                // Args are passed as they are, without JSON serialization.
                LogManager.AddLog(this, () => string.Format(format, args), LogType.Info);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Info" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="arg0">Object to serialize to json and format</param>
        public void InfoFormat(string format, object arg0)
        {
            if (IsInfoEnabled)

            {
                LogManager.AddLog(this, () => string.Format(format, JsonConvert.SerializeObject(arg0)), LogType.Info);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Info" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="arg0">First object to serialize to json and format</param>
        /// <param name="arg1">Second object to serialize to json and format</param>
        /// <param name="arg2">Third object to serialize to json and format</param>
        public void InfoFormat(string format, object arg0, object arg1, object arg2)
        {
            if (IsInfoEnabled)
            {
                LogManager.AddLog(this,
                    () =>
                        string.Format(format, JsonConvert.SerializeObject(arg0), JsonConvert.SerializeObject(arg1),
                            JsonConvert.SerializeObject(arg2)),
                    LogType.Info);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Info" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="arg0">First object to serialize to json and format</param>
        /// <param name="arg1">Second object to serialize to json and format</param>
        public void InfoFormat(string format, object arg0, object arg1)
        {
            if (IsInfoEnabled)
            {
                LogManager.AddLog(this, () => string.Format(format, JsonConvert.SerializeObject(arg0), JsonConvert.SerializeObject(arg1)), LogType.Info);
            }
        }

        /// <summary>
        ///     This method appends <see cref="LogType.Warn" /> level log message to all appenders.
        /// </summary>
        /// <param name="message">
        ///     <see cref="object" /> to log
        /// </param>
        public void Warn(object message)
        {
            if (IsWarnEnabled)
            {
                LogManager.AddLog(this, () => message, LogType.Warn);
            }
        }

        /// <summary>
        ///     This method logs a message at the specified <see cref="LogType.Warn" />
        ///     with associated <paramref name="exception" />.
        /// </summary>
        /// <param name="message">
        ///     <see cref="object" /> to log
        /// </param>
        /// <param name="exception">
        ///     <see cref="Exception" /> to log
        /// </param>
        public void Warn(object message, Exception exception)
        {
            if (IsWarnEnabled)
            {
                // The message is added before the exception, as two entries at Warn level.
                LogManager.AddLog(this, () => message, LogType.Warn);
                LogManager.AddLog(this, () => exception, LogType.Warn);
            }
        }

        /// <summary>
        ///     Logs a message at the specified <see cref="LogType.Warn" />.
        ///     The message will be logged only if the log level is matched.
        /// </summary>
        /// <param name="message">
        ///     <see cref="Delegate" /> returns string to log
        /// </param>
        public void Warn(Func<string> message)
        {
            if (IsWarnEnabled)
            {
                LogManager.AddLog(this, message, LogType.Warn);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Warn" /> level log message to all appenders.
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="args">Object to serialize to json and format</param>
        public void WarnFormat(IFormatProvider provider, string format, params object[] args)
        {
            if (IsWarnEnabled)
            {
                // The arguments are turned into JSON first, so the provider affects only the
                // surrounding format.
                LogManager.AddLog(this, () => (string.Format(provider, format, args.Select(i => JsonConvert.SerializeObject(i)).ToArray())), LogType.Warn);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Warn" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="args">Object to serialize to json and format</param>
        public void WarnFormat(string format, params object[] args)
        {
            if (IsWarnEnabled)
            {
                // Args are passed as they are, without JSON serialization.
                LogManager.AddLog(this, () => string.Format(format, args), LogType.Warn);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Warn" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="arg0">Object to serialize to json and format</param>
        public void WarnFormat(string format, object arg0)
        {
            if (IsWarnEnabled)

            {
                LogManager.AddLog(this, () => string.Format(format, JsonConvert.SerializeObject(arg0)), LogType.Warn);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Warn" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="arg0">First object to serialize to json and format</param>
        /// <param name="arg1">Second object to serialize to json and format</param>
        /// <param name="arg2">Third object to serialize to json and format</param>
        public void WarnFormat(string format, object arg0, object arg1, object arg2)
        {
            if (IsWarnEnabled)
            {
                LogManager.AddLog(this,
                    () =>
                        string.Format(format, JsonConvert.SerializeObject(arg0), JsonConvert.SerializeObject(arg1),
                            JsonConvert.SerializeObject(arg2)),
                    LogType.Warn);
            }
        }

        /// <summary>
        ///     This method appends all <see cref="LogType.Warn" /> level log message to all appenders.
        /// </summary>
        /// <param name="format">String composite format string which can contain {N} placeholders with N as the 0 based index of args to apply argument serialization to</param>
        /// <param name="arg0">First object to serialize to json and format</param>
        /// <param name="arg1">Second object to serialize to json and format</param>
        public void WarnFormat(string format, object arg0, object arg1)
        {
            if (IsWarnEnabled)
            {
                // Placeholders are limited to {0} and {1}; a higher index throws a FormatException
                // when the delegate runs.
                LogManager.AddLog(this, () => string.Format(format, JsonConvert.SerializeObject(arg0), JsonConvert.SerializeObject(arg1)), LogType.Warn);
            }
        }


        #region private method

        /// <summary>
        /// True only when every bit of logType2 is set in logType1. For example, Error|Warn passed
        /// as logType1 gives true for Error and for Warn, but false for Info. If logType2 has no
        /// bits set, the result is always true.
        /// </summary>
        private static bool IsBinPower(LogType logType1, LogType logType2)
        {
            return (logType1 & logType2) == logType2;
        }

        #endregion
    }
}
