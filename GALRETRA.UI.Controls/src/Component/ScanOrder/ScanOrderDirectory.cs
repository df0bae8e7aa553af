/*
 * Scan directories by purpose: log files, error files and completed files.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls.Component.ScanOrder
{
    /// <summary>
    /// 扫描目录类型
    /// </summary>
    public enum ScanOrderDirectory
    {
        [Description("日志")]
        Log,
        [Description("错误")]
        ErrorFiles,
        [Description("已完成")]
        Completed
    }
}
