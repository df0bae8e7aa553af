/*
 * Declares export file formats (Xlsx, Csv, CsvWithoutBom) and export modes (TimeList,
 * TimeInterval), numbered from zero in declaration order; each member's Description holds its
 * extension or label text.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls.Models.ExportModels
{
    public enum ExportType
    {
        [Description("xlsx")]
        Xlsx,
        [Description("csv")]
        Csv,
        [Description("csv无Bom格式,在Excel中中文显示乱码")]
        CsvWithoutBom
    }

    /// <summary>
    /// 导出模式
    /// </summary>
    public enum ExportModel
    {
        /// <summary>
        /// 时间列表
        /// </summary>
        [Description("时间列表")]
        TimeList,
        /// <summary>
        /// 时间间隔
        /// </summary>
        [Description("时间间隔")]
        TimeInterval
    }
}
