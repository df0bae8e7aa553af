using GALRETRA.UI.Utility.Log;

namespace GALRETRA.UI.Utility
{
    /// <summary>
    /// The program's loggers, one log file per area. All are made once, when AppLog is first used.
    /// </summary>
    public static class AppLog
    {
        public static ILogger ShellLogger { get; } = LogManager.GetLogger("Shell");

        public static ILogger TradeLogger { get; } = LogManager.GetLogger("Trade");

        public static ILogger ManageLogger { get; } = LogManager.GetLogger("Manage");

        public static ILogger MarketDataLogger { get; } = LogManager.GetLogger("MarketData");

        public static ILogger AppointLogger { get; } = LogManager.GetLogger("Appoint");

        public static ILogger SqlLogger { get; } = LogManager.GetLogger("Sql");

        public static ILogger ArbLogger { get; } = LogManager.GetLogger("Arb");

        public static ILogger LancherLogger { get; } = LogManager.GetLogger("Lancher");

        /// <summary>
        /// A debug line in the Shell log, headed by the type of the object that writes it.
        /// </summary>
        public static void Debug(this object obj, string message)
        {
            ShellLogger.Debug($"[{obj.GetType().Name}] {message}");
        }
    }
}
