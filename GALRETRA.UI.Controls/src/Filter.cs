namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 订单状态历史 筛选项
    /// </summary>
    public class Filter
    {
        /// <summary>
        /// 筛选项名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 属性名
        /// </summary>
        public string PropertyName { get; set; }
        /// <summary>
        /// 水印
        /// </summary>
        public string WaterName => "请输入" + Name;
        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; } = string.Empty;
    }
}
