namespace GALRETRA.UI.Structs.APIStructs
{
    /// <summary>
    /// 网页访问的柜台型
    /// </summary>
    public enum WebDeskType
    {
        /// <summary>
        /// 极速柜台
        /// </summary>
        [System.ComponentModel.Description("极速柜台")]
        UFT,
        /// <summary>
        /// 普通柜台
        /// </summary>
        [System.ComponentModel.Description("普通柜台")]
        UF20
    }
}
