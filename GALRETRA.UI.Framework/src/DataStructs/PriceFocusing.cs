/*
 * Two price-focusing modes, after the decimal point (0) or one digit before it (1), each labelled
 * by a Description attribute.
 */
using System.ComponentModel;


namespace GALRETRA.UI.Framework.DataStructs
{
    /// <summary>
    /// 价格聚焦类型
    /// </summary>
    public enum PriceFocusing
    {
        [Description("小数点后")]
        PointBehind = 0,       //小数点后
        [Description("小数点前一位")]
        PointFront = 1,        //小数点前一位
    }
}
