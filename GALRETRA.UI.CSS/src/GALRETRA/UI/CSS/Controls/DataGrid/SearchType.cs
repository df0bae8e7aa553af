namespace GALRETRA.UI.CSS.Controls.DataGrid
{
    /// <summary>
    /// Members have implicit values 0 to 15 in declaration order, so inserting or reordering
    /// renumbers every later one. Each attribute pairs a display label with a string equal to the
    /// member name; keep that string in step when renaming. From Contains on, each negated form is
    /// the even positive value plus one, e.g. Like 8, NotLike 9.
    /// </summary>
    public enum SearchType
    {
        /// <summary>
        /// 等于
        /// </summary>
        [SearchType("等于", "Equals")]
        Equals,

        /// <summary>
        /// 不等于
        /// </summary>
        [SearchType("不等于", "NotEquals")]
        NotEquals,

        /// <summary>
        /// 小于
        /// </summary>
        [SearchType("小于", "Less")]
        Less,

        /// <summary>
        /// 小于等于
        /// </summary>
        [SearchType("小于等于", "LessEquals")]
        LessEquals,

        /// <summary>
        /// 大于
        /// </summary>
        [SearchType("大于", "Greater")]
        Greater,

        /// <summary>
        /// 大于等于
        /// </summary>
        [SearchType("大于等于", "GreaterEquals")]
        GreaterEquals,

        /// <summary>
        /// 包含
        /// </summary>
        [SearchType("包含", "Contains")]
        Contains,

        /// <summary>
        /// 不包含
        /// </summary>
        [SearchType("不包含", "NotContains")]
        NotContains,

        /// <summary>
        /// 像(通配符)
        /// </summary>
        [SearchType("像(通配符)", "Like")]
        Like,

        /// <summary>
        /// 不像(通配符)
        /// </summary>
        [SearchType("不像(通配符)", "NotLike")]
        NotLike,

        /// <summary>
        /// 匹配(正则表达式)
        /// </summary>
        [SearchType("匹配(正则表达式)", "Match")]
        Match,

        /// <summary>
        /// 不匹配(正则表达式)
        /// </summary>
        [SearchType("不匹配(正则表达式)", "NotMatch")]
        NotMatch,

        /// <summary>
        /// 开始
        /// </summary>
        [SearchType("开始于", "StartsWith")]
        StartsWith,

        /// <summary>
        /// 非开始
        /// </summary>
        [SearchType("非开始于", "NotStartsWith")]
        NotStartsWith,

        /// <summary>
        /// 结束
        /// </summary>
        [SearchType("结束于", "EndsWith")]
        EndsWith,

        /// <summary>
        /// 非结束
        /// </summary>
        [SearchType("非结束于", "NotEndsWith")]
        NotEndsWith,
    }
}
