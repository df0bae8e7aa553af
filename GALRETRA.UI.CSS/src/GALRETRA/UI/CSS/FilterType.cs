using System;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// 列筛选方式，可组合
    /// </summary>
    [Flags]
    public enum FilterType
    {
        None = 0,

        /// <summary>
        /// 文本搜索
        /// </summary>
        EnableSearch = 1,

        /// <summary>
        /// 勾选值
        /// </summary>
        EnableCheck = 2,

        /// <summary>
        /// 范围
        /// </summary>
        EnableRang = 4,

        Auto = 8
    }
}
