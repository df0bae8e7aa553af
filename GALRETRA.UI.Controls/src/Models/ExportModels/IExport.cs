using System.Collections;
using System.Collections.Generic;


namespace GALRETRA.UI.Controls.Models.ExportModels
{
    /// <summary>
    /// Implemented by views that export data that can be split into trade units.
    /// </summary>
    interface IExport
    {
        /// <summary>
        /// true，分单元导出 false 忽略单元
        /// </summary>
        bool EnableGroupByUnit { get; }

        /// <summary>
        /// 单元列表 索引存储单个单元的列合计区间,根据视图不同拆分值不同，如OptionTradeView，每个期权为一个单元
        /// </summary>
        List<int> TradeUnits { get; set; }

        /// <summary>
        /// 导出数据，键为交易单元
        /// </summary>
        IDictionary Export(bool isGroupbyUnit);

    }
}
