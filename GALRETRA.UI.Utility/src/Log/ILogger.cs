/*
 * Declares the contract for a named logger with five levels: Debug, Info, Warn, Error and Fatal.
 * Each level has the same eight overloads: a plain object message, a message with an exception, a
 * Func<string> that yields the text, and composite-format calls. The format calls come with an
 * IFormatProvider, with a params array, or with one, two or three fixed arguments. Callers get
 * instances from LogManager and use them only through this interface.
 */
using System;

namespace GALRETRA.UI.Utility.Log
{
    /// <summary>
    /// A named logger made by <see cref="LogManager.GetLogger(string, LogType)" />. Each level is
    /// written only while its Is...Enabled flag is set.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// The five level flags have setters as well as getters, so a caller can switch a level on
        /// or off for this one logger while the program runs.
        /// </summary>
        bool IsDebugEnabled { get; set; }
        bool IsErrorEnabled { get; set; }
        bool IsFatalEnabled { get; set; }
        bool IsInfoEnabled { get; set; }
        bool IsWarnEnabled { get; set; }
        string LoggerName { get; }

        void Debug(object message);
        void Debug(object message, Exception exception);
        /// <summary>
        /// This overload takes the message as a delegate, so the caller hands over code that
        /// produces the text instead of the text itself.
        /// </summary>
        void Debug(Func<string> message);
        /// <summary>
        /// The provider chooses the culture used to format the arguments, for example the decimal
        /// separator of a number.
        /// </summary>
        void DebugFormat(IFormatProvider provider, string format, params object[] args);
        void DebugFormat(string format, params object[] args);
        /// <summary>
        /// With the one-, two- and three-argument forms, a call site passes its arguments without
        /// building the array that a params call creates.
        /// </summary>
        void DebugFormat(string format, object arg0);
        void DebugFormat(string format, object arg0, object arg1, object arg2);
        void DebugFormat(string format, object arg0, object arg1);

        void Error(object message);
        void Error(object message, Exception exception);
        void Error(Func<string> message);
        void ErrorFormat(IFormatProvider provider, string format, params object[] args);
        void ErrorFormat(string format, params object[] args);
        void ErrorFormat(string format, object arg0);
        void ErrorFormat(string format, object arg0, object arg1, object arg2);
        void ErrorFormat(string format, object arg0, object arg1);

        void Fatal(object message);
        void Fatal(object message, Exception exception);
        void Fatal(Func<string> message);
        void FatalFormat(IFormatProvider provider, string format, params object[] args);
        void FatalFormat(string format, params object[] args);
        void FatalFormat(string format, object arg0);
        void FatalFormat(string format, object arg0, object arg1, object arg2);
        void FatalFormat(string format, object arg0, object arg1);

        void Info(object message);
        void Info(object message, Exception exception);
        void Info(Func<string> message);
        void InfoFormat(IFormatProvider provider, string format, params object[] args);
        void InfoFormat(string format, params object[] args);
        void InfoFormat(string format, object arg0);
        void InfoFormat(string format, object arg0, object arg1, object arg2);
        void InfoFormat(string format, object arg0, object arg1);

        void Warn(object message);
        void Warn(object message, Exception exception);
        void Warn(Func<string> message);
        void WarnFormat(IFormatProvider provider, string format, params object[] args);
        void WarnFormat(string format, params object[] args);
        void WarnFormat(string format, object arg0);
        void WarnFormat(string format, object arg0, object arg1, object arg2);
        void WarnFormat(string format, object arg0, object arg1);
    }
}
