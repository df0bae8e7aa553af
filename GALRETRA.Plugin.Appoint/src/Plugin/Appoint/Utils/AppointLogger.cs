/*
 * Adapts the network library's ILog interface to the appointment logger, forwarding each level
 * unchanged; Warm forwards to Warn.
 */
using DotNetty.ProCli;
using AppLog = GALRETRA.UI.Utility.AppLog;

namespace GALRETRA.Plugin.Appoint.Utils
{
    public class AppointLogger : ILog
    {
        public void Debug(string ex)
        {
            AppLog.AppointLogger.Debug(ex);
        }

        public void Error(string ex)
        {
            AppLog.AppointLogger.Error(ex);
        }

        public void Info(string ex)
        {
            AppLog.AppointLogger.Info(ex);
        }

        public void Warm(string ex)
        {
            AppLog.AppointLogger.Warn(ex);
        }
    }
}
