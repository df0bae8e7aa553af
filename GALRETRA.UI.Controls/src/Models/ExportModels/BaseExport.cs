using System.Collections;
using System.Collections.Generic;

namespace GALRETRA.UI.Controls.Models.ExportModels
{
    /// <summary>
    /// Base of the exports: rows of T keyed by trade unit, or all under one key when not grouped.
    /// </summary>
    abstract class BaseExport<T> : IExport
    {
        /// <summary>
        /// true，分单元导出 false 忽略单元
        /// </summary>
        public virtual bool EnableGroupByUnit => true;

        /// <summary>
        /// 单元列表
        /// </summary>
        public List<int> TradeUnits { get; set; }

        /// <summary>
        /// 导出数据，按交易单元分组
        /// </summary>
        public abstract Dictionary<int, List<T>> Export(bool isGroupbyUnit);

        IDictionary IExport.Export(bool isGroupbyUnit)
        {
            return Export(isGroupbyUnit);
        }
    }
}
