namespace GALRETRA.UI.Controls.Models.ExportModels.Converters
{
    /// <summary>
    /// Turns a cell value into the text written to the export file.
    /// </summary>
    interface IExportConverter
    {
        /// <summary>
        /// 将值转化为文本格式
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        object Converter(object value);
    }
}
