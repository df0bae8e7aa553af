using System;

namespace GALRETRA.UI.Controls.Models.ExportModels
{
    /// <summary>
    /// On an export class: the export's name; on a property: its column title and, optionally, the
    /// IExportConverter type that turns the value into the cell.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = true)]
    public class ExportAttribute : Attribute
    {
        public ExportAttribute(string header, Type converter = null)
        {
            Header = header;
            Converter = converter;
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Header { get; }

        /// <summary>
        /// 转换器类型
        /// </summary>
        public Type Converter { get; }
    }
}
