namespace GALRETRA.UI.Utility.Log
{
    /// <summary>
    /// 日志打印类型
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// 不写
        /// </summary>
        None = 0,
        /// <summary>
        /// 调试信息
        /// </summary>
        Debug = 1,
        /// <summary>
        /// 错误信息
        /// </summary>
        Error = 2,
        /// <summary>
        /// 异常信息
        /// </summary>
        Fatal = 4,
        /// <summary>
        /// 提示信息
        /// </summary>
        Info = 8,
        /// <summary>
        /// 警告信息
        /// </summary>
        Warn = 0x10,
        /// <summary>
        /// All is the bitwise union of every level above it, 1 + 2 + 4 + 8 + 16 = 31, and must be
        /// updated if a level is added.
        /// </summary>
        All = 0x1F
    }
    /// <summary>
    /// 打印类型
    /// </summary>
    public enum PrintType
    {
        /// <summary>
        /// 不打印
        /// </summary>
        None = 0x0,
        /// <summary>
        /// 打印到调试通道
        /// </summary>
        DebugPrint = 0x1,
        /// <summary>
        /// 打印到Console通道
        /// </summary>
        ConsolePrint = 0x2,
        /// <summary>
        /// 都打印
        /// </summary>
        All = 3
    }
}
