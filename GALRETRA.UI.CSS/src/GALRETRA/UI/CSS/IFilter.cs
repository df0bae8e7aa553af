using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// A filter tied to one DataGrid column that holds both text and checked-value criteria.
    /// </summary>
    public interface IFilter
    {
        /// <summary>
        /// 筛选完成事件
        /// </summary>
        event Action OnFilter;

        /// <summary>
        /// 绑定属性
        /// </summary>
        Binding Binding { get; }

        /// <summary>
        /// 复选内容
        /// </summary>
        string CheckedText { get; set; }

        List<CheckFilter> CheckFilters { get; }

        /// <summary>
        /// 列
        /// </summary>
        DataGridColumn DataGridColumn { get; }

        /// <summary>
        /// 描述
        /// </summary>
        string Description { get; }

        /// <summary>
        /// 文本
        /// </summary>
        string FilterText { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        FilterType FilterType { get; set; }

        /// <summary>
        /// 是否有筛选
        /// </summary>
        bool IsFilte { get; }

        /// <summary>
        /// 清理
        /// </summary>
        void Clear();
        void ClearFilteResult();

        /// <summary>
        /// Takes any object, so implementations must cope with null and non-string values.
        /// </summary>
        string Converter(object content);

        /// <summary>
        /// 筛选
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        bool Filt(object value);

        /// <summary>
        /// Carries the new filtered state, so subscribers need not read IsFilte.
        /// </summary>
        event Action<bool> IsFilteChanged;

        /// <summary>
        /// Receives the candidate values offered as check options. The sequence may be empty.
        /// </summary>
        void SetCheckContents(IEnumerable<object> items);
    }
}
